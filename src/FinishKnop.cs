/*
 * Forwards a button action to BalkenSw.AnimBalken and logs a counter that prints 99 first and
 * rises by one per call.
 */
using UnityEngine;
using UnityEngine.UI;

public class FinishKnop : MonoBehaviour
{
    [SerializeField] private BalkenSw objekt;
    bool cliced;
    int i = 99;
    public void BlöderBalken()
    {
        print(i++);
        objekt.AnimBalken();
    }

    public void WhatDoIKnow()
    {
        print("FUCK YOU");
        Debug.Log(cliced);
    }
}
