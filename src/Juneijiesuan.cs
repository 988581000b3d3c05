/*
 * Settles one round when enabled. The sign of DouququManager.winMoney picks the win or loss
 * branch, which updates the streak counters, chooses the result graphics and reports a faction to
 * XueyuanManager.CheckIsWin. Then the winning-side banner is shown and winMoney is added to the
 * balance. A coroutine plays the win or loss sound, reveals the amount after one second and, two
 * seconds later, shows either jieke or xiayilun. The balance is changed before the coroutine's
 * check, so that check sees the settled amount.
 */
using System;
using System.Collections;
using TMPro;
using Unity.VisualScripting;
using UnityEngine;

public class Juneijiesuan : MonoBehaviour
{
    

    /// <summary>
    /// The run's current streak, taken from the manager's winningstreak on a win and reset to 0
    /// on a loss, then folded into the manager's best streak.
    /// </summary>
    [SerializeField] public int maxwinstr = 0;
    
    [SerializeField] public GameObject yu_e;
    [SerializeField] public GameObject jiaqian;
    [SerializeField] public GameObject jianqian;
    [SerializeField] public GameObject ying;
    [SerializeField] public GameObject shu;
    [SerializeField] public GameObject xiayilun;
    [SerializeField] public GameObject jieke;


    
    [SerializeField] public GameObject leftwin;
    [SerializeField] public GameObject rightwin;
    [SerializeField] public GameObject bothwin;

    private void OnEnable()
    {      
        // All four are hidden first so that WinOrLose can reveal them on its own schedule.
        jieke.SetActive(false);
        xiayilun.SetActive(false);
        jiaqian.SetActive(false);
        jianqian.SetActive(false);
        // A winMoney of exactly 0 enters neither branch: streaks stay, no sound plays, and the
        // jieke or xiayilun choice is never made.
        if (DouququManager.Instance.winMoney > 0)
        {

            
            DouququManager.Instance.winningstreak++;
            DouququManager.Instance.wintimes++;
            // The streak is increased before being recorded, so a first win gives maxwinstr 1.
            maxwinstr = DouququManager.Instance.winningstreak;
            DouququManager.Instance.maxwinstreak =
                Mathf.Max(maxwinstr, DouququManager.Instance.maxwinstreak);
            ying.SetActive(true);
            shu.SetActive(false);
            var abc = DouququManager.Instance.winMoney;
            // Only this label value is capped here; the balance gets its own cap below.
            if (abc > 999999999)
            {
                abc = 999999999;
            }
            jiaqian.GetComponent<TextMeshProUGUI>().text = $"+{abc:F0}";
            StartCoroutine(WinOrLose(true));
            XueyuanManager.Instance.CheckIsWin(DouququManager.Instance.currentSelectFaction);
        }
        if (DouququManager.Instance.winMoney < 0)
        {
            DouququManager.Instance.winningstreak = 0;
            maxwinstr  = 0;
            DouququManager.Instance.maxwinstreak =
                Mathf.Max(maxwinstr, DouququManager.Instance.maxwinstreak);
            ying.SetActive(false);
            shu.SetActive(true);
            // winMoney is negative here, so the rounded value already carries its minus sign, e.g.
            // -250.4 shows -250.
            jianqian.GetComponent<TextMeshProUGUI>().text =
                Math.Round(DouququManager.Instance.winMoney ).ToString("F0");
            StartCoroutine(WinOrLose(false));
            // A loss reports the opposing faction; a selection other than RED or BLUE reports
            // nothing.
            if (DouququManager.Instance.currentSelectFaction ==FACTION.RED )
            {
                XueyuanManager.Instance.CheckIsWin(FACTION.BLUE);
            }
            else if (DouququManager.Instance.currentSelectFaction ==FACTION.BLUE )
            {
                XueyuanManager.Instance.CheckIsWin(FACTION.RED);
            }
        }



        if (DouququManager.Instance.WinFaction == FACTION.RED)
        {
            leftwin.SetActive(true);
            rightwin.SetActive(false);
            bothwin.SetActive(false);
        }
        else if (DouququManager.Instance.WinFaction == FACTION.BLUE)
        {
            leftwin.SetActive(false);
            rightwin.SetActive(true);
            bothwin.SetActive(false);
        }
        else
        {
            leftwin.SetActive(false);
            rightwin.SetActive(false);
            bothwin.SetActive(true);
        }

        // temm keeps the old balance so TextShow can count from it to the new one over one second.
        var temm = DouququManager.Instance.currentMoney;
        DouququManager.Instance.currentMoney  += DouququManager.Instance.winMoney;
        if (DouququManager.Instance.currentMoney > 999999999)
        {
            DouququManager.Instance.currentMoney = 999999999;
        }
        yu_e.GetComponent<TextShow>()
            .StartShowingNumberRange((long)temm,
            (long)DouququManager.Instance.currentMoney, "", 1f);

    }

    IEnumerator WinOrLose(bool win)
    {
        if (win)
        {
            AudioManager.Instance.Win();
        }
        else
        {
            AudioManager.Instance.Lose();
        }
        yield return new WaitForSeconds(1f);
        jiaqian.SetActive(win);
        jianqian.SetActive(!win);
        yield return new WaitForSeconds(2f);
        // The run ends at ten or more rounds or at a balance of exactly 0.
        if (DouququManager.Instance.round >=10 || DouququManager.Instance.currentMoney == 0)
        {
            jieke.SetActive(true);
            xiayilun.SetActive(false);
        }
        else
        {
            jieke.SetActive(false);
            xiayilun.SetActive(true);
        }
    }
}
