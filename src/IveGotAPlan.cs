/*
 * Wires three buttons once in Start: Arthur hides Uncle, John shows Strauss, and Charles asks the
 * ScenesManager singleton to load the main menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class IveGotAPlan : MonoBehaviour
{
    public GameObject Uncle;
    public GameObject Strauss;
    [SerializeField] private Button Arthur;
    [SerializeField] private Button John;
    [SerializeField] private Button Charles;

    /// <summary>
    /// All three buttons must be assigned before Start runs.
    /// </summary>
    void Start()
    {
        Arthur.onClick.AddListener(LoadMicah);
        John.onClick.AddListener(LoadBill);
        Charles.onClick.AddListener(LoadIavier);
    }

    void LoadMicah()
    {
        Uncle.SetActive(false);
    }

    void LoadBill()
    {
        Strauss.SetActive(true);
    }

    void LoadIavier()
    {
        ScenesManager.Instance.LoadMainMenu();
    }
}
