/*
 * When enabled, shows exactly one of three objects from DouququManager.WinFaction: zuoying for
 * RED, youying for BLUE, and shuangying for any other value.
 */
using UnityEngine;

public class Shuying : MonoBehaviour
{
    [SerializeField] public GameObject zuoying;
    [SerializeField] public GameObject youying;
    [SerializeField] public GameObject shuangying;

    private void OnEnable()
    {
        if (DouququManager.Instance.WinFaction == FACTION.RED)
        {
            zuoying.SetActive(true);
            youying.SetActive(false);
            shuangying.SetActive(false);
        }
        else if (DouququManager.Instance.WinFaction == FACTION.BLUE)
        {
            zuoying.SetActive(false);
            youying.SetActive(true);
            shuangying.SetActive(false);
        }
        else
        {
            // Any WinFaction other than RED or BLUE lands here.
            zuoying.SetActive(false);
            youying.SetActive(false);
            shuangying.SetActive(true);
        }
    }
    
}
