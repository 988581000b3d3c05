/*
 * Refreshes on every enable: writes DouququManager's balance and the losspct entry for the current
 * winningstreak, and shows lianshengjiacheng only for a streak above zero.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class Benjinbili : MonoBehaviour
{
    [SerializeField] public TextMeshProUGUI yu_e;
    [SerializeField] public TextMeshProUGUI peilv;
    [SerializeField] public GameObject lianshengjiacheng;


    

    private void Start()
    {

    }

    private void Update()
    {
    }

    private void OnEnable()
    {
        yu_e.text = System.Math.Round( DouququManager.Instance.currentMoney).ToString("F0"); 
        // losspct is indexed by the streak itself, so streak 0 reads the first entry; F2 gives two
        // decimals, e.g. 1.5 becomes 1.50.
        peilv.text = string.Format("{0:F2}",DouququManager.Instance.losspct[DouququManager.Instance.winningstreak]);
        if (DouququManager.Instance.winningstreak > 0)
        {
            lianshengjiacheng.SetActive(true);
        }
        else
        {
            lianshengjiacheng.SetActive(false);
        }
    }
}
