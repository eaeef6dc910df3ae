/*
 * Passes a button action on to the linked Balken, so each call advances its animation by one step.
 */
using UnityEngine;


public class BalkenXYKnopp : MonoBehaviour
{
    [SerializeField]
    private Balken objektx;
    bool cliced;

    public void BlöderBalken()
    {
        objektx.AnimBalken();
    }
    public void WhatDoIKnow()
    {
        print("FUCK YOU");
        Debug.Log(cliced);
    }
}
