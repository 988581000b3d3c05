/*
 * Holds the betting state: chosen faction, stake fraction, current money, win streak and a payout
 * multiplier table. CaculateMoney turns a result into winMoney for callers to apply. Update caps
 * money at 999999999 every frame and raises maxMoney to match, and SaveMaxMoney persists that
 * record to PlayerPrefs.
 */
using Spine;
using Spine.Unity;
using TMPro;
using UnityEngine;
using Random = UnityEngine.Random;

public class DouququManager : MonoBehaviour
{
    public static DouququManager Instance;

    // 最高金额的存储键
    private const string MAX_MONEY_KEY = "MaxMoney";

    public int maxMoney;

    public int round;//轮次

    public double currentMoney; //当前金额

    public float[] losspct;

    public FACTION currentSelectFaction; //当前选择阵营
    public FACTION WinFaction;//胜利阵营

    public float currentInvestRate;//投资比例

    public int winningstreak;   // 连胜次数

    public int maxwinstreak;

    public int wintimes;

    public double winMoney; //金额变动

    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
            LoadMaxMoney();
            DontDestroyOnLoad(this.gameObject);
        }

        if (Instance != null)
        {
            if (Instance != this)
            {
                Destroy(this.gameObject);
                return;
            }
        }

        // Only the surviving instance reaches here, so Instance keeps the first manager.
        Instance = this;
    }

    private void Start()
    {
        // Win multipliers indexed by the current win streak, so entries 0–9 cover streaks 0 to 9.
        losspct = new float[10];
        losspct[0] = 2;
        losspct[1] = 2.03f;
        losspct[2] = 2.22f;
        losspct[3] = 2.33f;
        losspct[4] = 3.14f;
        losspct[5] = 3.14f;
        losspct[6] = 5.55f;
        losspct[7] = 5.55f;
        losspct[8] = 6.18f;
        losspct[9] = 8.88f;
    }

    private void Update()
    {
        if (currentMoney > 999999999)
        {
            currentMoney = 999999999;
        }

        // 当当前金额超过最高金额时更新
        if (maxMoney < (int)currentMoney)
        {
            // The cap applied just above keeps money within int range, so this cast only drops the
            // fraction.
            maxMoney = (int)currentMoney;
        }
    }

    private void OnEnable()
    {
        // Reloading on each enable replaces any higher maxMoney reached since the last
        // SaveMaxMoney.
        LoadMaxMoney();
    }

    private void LoadMaxMoney()
    {
        maxMoney = PlayerPrefs.GetInt(MAX_MONEY_KEY, 0);
    }

    public void SaveMaxMoney()
    {
        PlayerPrefs.SetInt(MAX_MONEY_KEY, maxMoney);
        PlayerPrefs.Save();
    }

    public void CaculateMoney(FACTION selectfaction, FACTION winfaction, double currentmoney, double investrate,int winstreak)
    {
        // A winning faction of BOTH pays regardless of the choice. Example: money 1000, rate 0.3,
        // streak 2 gives 1000 × 0.3 × 2.22 = 666, while a loss gives −300; currentMoney itself is
        // not changed here.
        if (selectfaction == winfaction || winfaction==FACTION.BOTH)
        {
            winMoney = currentmoney * investrate * losspct[winstreak];
        }
        else
        {
            winMoney = currentmoney * investrate * -1;
        }
    }

    #region  选择阵营

    public void SetCurrentFactionLeft() => currentSelectFaction = FACTION.RED;

    public void SetCurrentFactionRight() => currentSelectFaction = FACTION.BLUE;

    #endregion

    #region  设置投资盈亏比例

    public void SetInvest10() => currentInvestRate = 0.1f;

    public void SetInvest30() => currentInvestRate = 0.3f;

    public void SetInvest60() => currentInvestRate = 0.6f;

    public void SetInvest100() => currentInvestRate = 1;

    #endregion
}
