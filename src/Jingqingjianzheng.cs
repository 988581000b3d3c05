/*
 * On each enable, fills a bet summary from DouququManager: which side was picked, the losspct rate
 * for the current winningstreak, the stake as currentMoney times currentInvestRate, a marker for
 * the chosen rate, and the capped potential return.
 */
using System;
using TMPro;
using UnityEngine;

public class Jingqingjianzheng : MonoBehaviour
{
    [SerializeField] public TextMeshProUGUI touzixiangmu;
    [SerializeField] public TextMeshProUGUI peilv;
    [SerializeField] public TextMeshProUGUI touzizijin;
    [SerializeField] public GameObject _10;
    [SerializeField] public GameObject _30;
    [SerializeField] public GameObject _60;
    [SerializeField] public GameObject all;
    [SerializeField] public TextMeshProUGUI kenenghuode;
    [SerializeField] public GameObject lianshengjiacheng;

    private void Start()
    {
    }

    private void Update()
    {
    }

    private void OnEnable()
    {
        // Any faction other than RED, not only BLUE, shows the second text.
        if (DouququManager.Instance.currentSelectFaction == FACTION.RED)
        {
            touzixiangmu.text = "左边获胜";
        }
        else
        {
            touzixiangmu.text = "右边获胜";
        }

        peilv.text = string.Format("{0:F2}",DouququManager.Instance.losspct[DouququManager.Instance.winningstreak]);

        // The stake is rounded to a whole number; e.g. 1000 at rate 0.3 shows 300.
        touzizijin.text = Math.Round(DouququManager.Instance.currentMoney * DouququManager.Instance.currentInvestRate).ToString("F0");
        
        // Only the four rates 0.1, 0.3, 0.6 and 1.0 have a case; any other value leaves all four
        // markers as they were.
        switch (DouququManager.Instance.currentInvestRate)
        {
            case 0.1f:
                _10.SetActive(true);
                _30.SetActive(false);
                _60.SetActive(false);
                all.SetActive(false);
                break;
            case 0.3f:
                _10.SetActive(false);
                _30.SetActive(true);
                _60.SetActive(false);
                all.SetActive(false);
                break;
            case 0.6f:
                _10.SetActive(false);
                _30.SetActive(false);
                _60.SetActive(true);
                all.SetActive(false);
                break;
            case 1.0f:
                _10.SetActive(false);
                _30.SetActive(false);
                _60.SetActive(false);
                all.SetActive(true);
                break;
        }

        // lianshengjiacheng follows the same streak rule as the rate lookup above.
        if (DouququManager.Instance.winningstreak > 0)
        {
            lianshengjiacheng.SetActive(true);
        }
        else
        {
            lianshengjiacheng.SetActive(false);
        }

        // Potential return is stake times rate, e.g. 1000 × 0.3 × 1.50 = 450, capped at 999999999
        // before display.
        var kenengde = DouququManager.Instance.currentMoney * DouququManager.Instance.currentInvestRate *
                       DouququManager.Instance.losspct[DouququManager.Instance.winningstreak];
        if (kenengde > 999999999)
        {
            kenengde = 999999999;
        }
        kenenghuode.text = kenengde.ToString("F0");
    }
}
