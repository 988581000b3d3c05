/*
 * Drives the menu and round flow of a betting-style match through one persistent singleton.
 * ZhujiemianToBattle resets DouququManager's counters, rerolls map obstacles and starts a
 * coroutine chain that opens each round. Each round runs in this order: faction choice, stake
 * ratio, the next panel, then StartBattle. SettleRound plays the result panels, and StartNewRound
 * opens the next round. Each round start also clears and reseeds the red and blue student rows
 * through XueyuanManager.
 */
using UnityEngine;
using TMPro;
using System.Collections;
using System;
using UnityEngine.UI;

public class UIManager : MonoBehaviour
{
    public static UIManager Instance;
    public GameObject zantingjixu, Zhujiemian, maxnum, max999;
    public TextMeshProUGUI maxmoneynum;
    public Canvas parentCanvas; // 引用父级Canvas

    public GameObject Shangkeqili, Wuxuruchang;
    /// <summary>
    /// Guards WaitStartNewRound so that a second request made while a round is still opening is
    /// ignored.
    /// </summary>
    public bool isSpawning = false;
    public GameObject textWuxuruchang, Biaoti, Kannuote, textKannuote, Dubo, Xuanzeduiwu, touzixueyuanzuo,
    touzixueyuanyou, Blue1, Blue2, Blue3, Blue4, Red1, Red2, Red3, Red4;
    public Image BlueImage1, BlueImage2, BlueImage3, BlueImage4, RedImage1, RedImage2, RedImage3, RedImage4;
    public TextMeshProUGUI BlueText1, BlueText2, BlueText3, BlueText4, RedText1, RedText2, RedText3, RedText4;
    public GameObject Red4Slot, Blue4Slot;
    public GameObject Xueyuan, selectbutton31, selectbutton32, selectbutton41, selectbutton42, Benjinbili, noall, all,
    Jingqingjianzheng, Zuobianlan, xzdw, bjbl, jqjz, Kaizhan;
    public TextMeshProUGUI zhandoulunci;
    public GameObject Shuying, Juneijiesuan, Zuizhongjiesuan, Specification, introduction, disclaimer;
    public GameObject hongdanwei, landanwei;

    /// <summary>
    /// Mode code written by the setters at the bottom of this class, from 0 to 4.
    /// </summary>
    public int Model = 0;

    public bool isselectshow = true;
    /// <summary>
    /// True only between the selection panel appearing and StartBattle; it gates the hide and show
    /// toggles.
    /// </summary>
    public bool isabletohide;

    public Animator selectanimator, kannuoteanimator;

    void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
            DontDestroyOnLoad(gameObject); // 确保场景切换时UIManager单例不会被销毁
        }

        if (Instance != null && Instance != this)
        {
            Destroy(gameObject);
            return;
        }
        Instance = this;
    }
    void OnEnable()
    {
        UpdateMaxMoney();
    }
    public void UpdateMaxMoney()
    {
        
        // Below 999999999 the exact value is shown. At or above it the max999 object stands in for
        // the number.
        if(DouququManager.Instance.maxMoney < 999999999)
        {
            max999.SetActive(false);
            maxnum.SetActive(true);
            maxmoneynum.text = DouququManager.Instance.maxMoney.ToString();
        }
        else
        {
            max999.SetActive(true);
            maxnum.SetActive(false);
        }
    }
    public void ZhujiemianToBattle()
    {
        DouququManager.Instance.round = 0;
        DouququManager.Instance.wintimes = 0;
        DouququManager.Instance.winningstreak = 0;
        DouququManager.Instance.maxwinstreak = 0;
        MapManager.Instance.UpdateNewObstacles();
        AudioManager.Instance.PlayBattleMusic();
        Zhujiemian.SetActive(false);
        StartCoroutine(WaitWuxuruchang());
        // Money is set after the coroutine is started; the coroutine's first step waits 1.5
        // seconds, so it runs later anyway.
        DouququManager.Instance.currentMoney = 8888;
    }
    private IEnumerator WaitWuxuruchang()
    {
        yield return new WaitForSeconds(1.5f);
        Shangkeqili.SetActive(true);
        AudioManager.Instance.StartSound();
        yield return new WaitForSeconds(1);
        StartCoroutine(WaitStartNewRound());
    }
    private IEnumerator WaitStartNewRound()
    {
        // When a round is already opening, the coroutine ends immediately and does nothing.
        if (!isSpawning)
        {
            isSpawning = true;
            yield return new WaitForSeconds(1);
            DouququManager.Instance.round++;
            Kannuote.SetActive(false);
            Dubo.SetActive(false);
            Kaizhan.SetActive(false);
            Shuying.SetActive(false);
            Juneijiesuan.SetActive(false);
            EnemyManager.Instance.SetTimeScale(2);
            EnemyManager.Instance.ClearBattlefield();
            EnemyManager.Instance.StartDouququ();
            EnemyManager.Instance.Battletimer = 0;
            Shangkeqili.SetActive(false);
            Wuxuruchang.SetActive(true);
            // Switching Biaoti off and back on in the same frame re-runs its enable handling, so
            // the title shows again for the new round.
            Biaoti.SetActive(false);
            Biaoti.SetActive(true);
            textWuxuruchang.SetActive(true);
            yield return new WaitForSeconds(1.5f);
            Biaoti.GetComponent<Animator>().SetTrigger("加载");
            yield return new WaitForSeconds(2);
            yield return new WaitForSeconds(1.5f);
            // The last step pauses time so the player can make their choices. WaitStartBattle
            // therefore uses real-time waits.
            EnemyManager.Instance.SetTimeScale(0);//时间暂停
            textWuxuruchang.SetActive(false);
            Kannuote.SetActive(true);
            ShowXuanzeduiwu();//显示选择阵营
            // isSpawning is cleared before the student reseeding below, which runs without further
            // yields.
            isabletohide = true;
            isSpawning = false;
            //随机加入学员
            for (int i = 0; i < XueyuanManager.Instance.xueyuans.Count; i++)
            {
                // Every slot's faction and already flag is reset. The factions and already lists
                // need at least xueyuans.Count entries.
                XueyuanManager.Instance.factions[i] = FACTION.NONE;
                XueyuanManager.Instance.already[i] = false;
            }
            // Children are destroyed from last to first, so the indices stay valid as the loop
            // walks the rows.
            for (int i = XueyuanManager.Instance.reds.transform.childCount - 1; i >= 0; i--)
            {
                Destroy(XueyuanManager.Instance.reds.transform.GetChild(i).gameObject);
            }
            for (int i = XueyuanManager.Instance.blues.transform.childCount - 1; i >= 0; i--)
            {
                Destroy(XueyuanManager.Instance.blues.transform.GetChild(i).gameObject);
            }
            // The integer Random.Range excludes its upper bound, so each round seats 5 to 12
            // students.
            int i_ = UnityEngine.Random.Range(5, 13);
            for (int i = 0; i < i_; i++)
            {
                XueyuanManager.Instance.SelectRandonXueyuan();
            }

        }

    }
    public void ShowXuanzeduiwu()//显示选择阵营
    {
        Dubo.SetActive(true);
        textKannuote.GetComponent<TextShow>().StartShowingText("冲突在泰拉并不少见，但能当教学案例的可不多。");
        Xuanzeduiwu.SetActive(true);
        Benjinbili.SetActive(false);
        Jingqingjianzheng.SetActive(false);
        Zuobianlan.SetActive(true);
        xzdw.SetActive(true);
        bjbl.SetActive(false);
        jqjz.SetActive(false);
    }
    public void ShowBenjinbili()//显示投资本金占比
    {
        Dubo.SetActive(true);
        textKannuote.GetComponent<TextShow>().StartShowingText("理财就像云兽，它去哪了不重要，能回来就行。");
        Xuanzeduiwu.SetActive(false);
        Benjinbili.SetActive(true);
        Jingqingjianzheng.SetActive(false);
        // The round is incremented when a round opens, so the first round is 1. Rounds 1 to 5 show
        // noall, and round 6 onward shows all.
        if (DouququManager.Instance.round < 6)
        {
            noall.SetActive(true);
            all.SetActive(false);
        }
        else
        {
            noall.SetActive(false);
            all.SetActive(true);
        }

        Zuobianlan.SetActive(true);
        xzdw.SetActive(false);
        bjbl.SetActive(true);
        jqjz.SetActive(false);
    }
    public void ShowJingqingjianzheng()//显示击杀监正
    {
        Dubo.SetActive(true);
        textKannuote.GetComponent<TextShow>().StartShowingText("无论你纠结与否，源石锭就在那里，不多也不少。");
        Xuanzeduiwu.SetActive(false);
        Benjinbili.SetActive(false);
        Jingqingjianzheng.SetActive(true);
        Zuobianlan.SetActive(true);
        xzdw.SetActive(false);
        bjbl.SetActive(false);
        jqjz.SetActive(true);
    }
    public void SelectLeft()
    {
        DouququManager.Instance.currentSelectFaction = FACTION.RED;
        ShowBenjinbili();
    }
    public void SelectRight()
    {
        DouququManager.Instance.currentSelectFaction = FACTION.BLUE;
        ShowBenjinbili();
    }
    public void SelectBenjinbili10()
    {
        DouququManager.Instance.currentInvestRate = 0.1f;
        ShowJingqingjianzheng();
    }
    public void SelectBenjinbili30()
    {
        DouququManager.Instance.currentInvestRate = 0.3f;
        ShowJingqingjianzheng();
    }
    public void SelectBenjinbili60()
    {
        DouququManager.Instance.currentInvestRate = 0.6f;
        ShowJingqingjianzheng();
    }
    public void SelectBenjinbili100()
    {
        DouququManager.Instance.currentInvestRate = 1f;
        ShowJingqingjianzheng();
    }
    public void StartBattle()
    {
        isabletohide = false;
        EnemyManager.Instance.isFighting = true;
        // Both panels play their exit animation; isabletohide was cleared above so the player
        // can't toggle them back.
        Kannuote.GetComponent<Animator>().SetTrigger("退出");
        Biaoti.GetComponent<Animator>().SetTrigger("退出");
        zhandoulunci.text = DouququManager.Instance.round.ToString();
        StartCoroutine(WaitStartBattle());

    }
    private IEnumerator WaitStartBattle()
    {
        // WaitForSecondsRealtime keeps counting even when Time.timeScale is zero, so the battle
        // intro still proceeds while time is paused.
        yield return new WaitForSecondsRealtime(0.6f);
        Kaizhan.SetActive(true);
        AudioManager.Instance.Round();
        yield return new WaitForSecondsRealtime(2f);
        EnemyManager.Instance.SetTimeScale(2);
        zantingjixu.SetActive(true);
        SettingPause.Instance.X2Speed();
        Kaizhan.SetActive(false);
    }
    public void SettleRound() 
    {
        zantingjixu.SetActive(false);
        StartCoroutine(WaitSettle());
    }
    private IEnumerator WaitSettle()
    {
        // Scaled waits: show the outcome panel for 2 seconds, wait 2 more, then open the round
        // summary.
        yield return new WaitForSeconds(0.1f);
        Shuying.SetActive(true);
        yield return new WaitForSeconds(2f);
        Shuying.SetActive(false);
        yield return new WaitForSeconds(2f);
        Juneijiesuan.SetActive(true);
    }
    public void StartNewRound()
    {
        StartCoroutine(WaitStartNewRound());
    }
    public void ShowZuizhongjiesuan()
    {
        Juneijiesuan.SetActive(false);
        Zuizhongjiesuan.SetActive(true);
    }
    public void OpenSpecification()
    {
        Specification.SetActive(true);
    }
    public void ShowDisclaimer()
    {
        disclaimer.SetActive(true);
        introduction.SetActive(false);
    }
    public void ShowIntroduction()
    {
        disclaimer.SetActive(false);
        introduction.SetActive(true);
    }
    public void QuitSpecification()
    {
        Specification.SetActive(false);
    }
    public void ExitGame()
    {
        Application.Quit();
    }

    /// <summary>
    /// Hides the choice panels only if they are currently shown and hiding is allowed. The flag
    /// stops the exit trigger from firing twice.
    /// </summary>
    public void Guanchazhankuang()
    {
        if (isabletohide && isselectshow)
        {
            selectanimator.SetTrigger("退出");
            kannuoteanimator.SetTrigger("退出");
            isselectshow = false;
        }
    }

    /// <summary>
    /// The reverse of Guanchazhankuang: the load triggers fire only when the panels were hidden by
    /// that method.
    /// </summary>
    public void ReturnSelect()
    {
        if (isabletohide && !isselectshow)
        {
            selectanimator.SetTrigger("加载");
            kannuoteanimator.SetTrigger("加载");
            isselectshow = true;
        }
    }


    /// <summary>
    /// Mode codes: show 0, hide 1, random 2, test 3, difficult 4.
    /// </summary>
    public void SetHideModel()
    {
        Model = 1;
    }
    public void SetShowModel()
    {
        Model = 0;
    }
    public void SetRandomModel()
    {
        Model = 2;
    }
    public void SetTestModel()
    {
        Model = 3;
    }
    public void SetDifficultModel()
    {
        Model = 4;
    }
}
