/*
 * Drives the final settlement screen: each time it is enabled it fills in the win count, best win
 * streak and money total from DouququManager, animating the total and a character line through
 * TextShow components. Money at or above 999999999 takes a separate path that rolls the counter to
 * that cap and then swaps to a fixed display. ReturnToZhujiemian leaves the screen by stopping
 * battle and UI coroutines, hiding the game panels, storing and refreshing the best money,
 * clearing the battlefield and switching to menu music.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class Zuizhongjiesuan : MonoBehaviour//最终结算界面的功能控制。
{
    public GameObject settingUI; //设置UI主界面
    public GameObject pauseUI;    //暂停界面
    public GameObject zantingjixu; //暂停/继续按钮
    public GameObject zhujiemian; //主界面
    public GameObject wuxuruchang; //无须入场
    public GameObject juneijiesuan; //局内结算
    public GameObject kaizhan; //开战按钮
    public GameObject shuying; //战斗结果

    public GameObject shangkeqili;
    public TextMeshProUGUI zhanjinum; //胜利场数
    public TextMeshProUGUI liansheng; //连胜场数

    public GameObject max999; //资产显示为原版ui
    public GameObject no999;//资产显示为可变ui 正常只显示这个 资产达到999999999时会显示为最大

    public GameObject kannuotehua; //人物台词
    public GameObject zichan; //资产数值

    void OnEnable()
    {
        // Wins are shown out of a fixed 10, e.g. 7 gives "7/10".
        zhanjinum.text = DouququManager.Instance.wintimes.ToString() + "/10";

        // Only streaks 0 to 10 have a label; any other value leaves the label as it was.
        switch (DouququManager.Instance.maxwinstreak)
        {
            case 0:
                liansheng.text = "零连胜!";
                break;
            case 1:
                liansheng.text = "一连胜!";
                break;
            case 2:
                liansheng.text = "两连胜!";
                break;
            case 3:
                liansheng.text = "三连胜!";
                break;
            case 4:
                liansheng.text = "四连胜!";
                break;
            case 5:
                liansheng.text = "五连胜!";
                break;
            case 6:
                liansheng.text = "六连胜!";
                break;
            case 7:
                liansheng.text = "七连胜!";
                break;
            case 8:
                liansheng.text = "八连胜!";
                break;
            case 9:
                liansheng.text = "九连胜!";
                break;
            case 10:
                liansheng.text = "十连胜!";
                break;
            default:
                break;
        }

        // At or above the cap, Wait999 and a special sound run; anything lower plays the
        // settlement sound and rolls from 0 to the amount in one second on the variable display.
        if (DouququManager.Instance.currentMoney >= 999999999)
        {
            StartCoroutine(Wait999()); //等待资产显示为原版UI
            AudioManager.Instance.MoneyExplode(); //极限点比较特殊，有个源石锭爆炸细节
        }
        else
        {
            AudioManager.Instance.Fundsettlement(); //资金结算音效
            max999.SetActive(false);
            no999.SetActive(true);
            zichan.GetComponent<TextShow>().StartShowingNumberRange(0, (long)DouququManager.Instance.currentMoney, "", 1f); //资产动画
            
        }
        // Character lines by money tier, bounds inclusive: the cap and above, exactly 0, 1 to
        // 9999, 10000 to 9999999, and any value the earlier tests miss in the last branch.
        if (DouququManager.Instance.currentMoney >= 999999999)
        {
            kannuotehua.GetComponent<TextShow>().StartShowingText("看见那伟大前景了吗？看不见？也是，你才刚戴上铁桶，看不见是正常的。");
        }
        else if (DouququManager.Instance.currentMoney == 0)
        {
            kannuotehua.GetComponent<TextShow>().StartShowingText("挥一挥衣袖，不带走一枚源石锭......你的无私令我感动。朋友，要再来啊。");
        }
        else if (DouququManager.Instance.currentMoney > 0 && DouququManager.Instance.currentMoney <= 9999)
        {
            kannuotehua.GetComponent<TextShow>().StartShowingText("虽然钱来得不够快，但你充分享受了选择的自由。这种自由别人可给不了。");
        }
        else if (DouququManager.Instance.currentMoney > 9999 && DouququManager.Instance.currentMoney <= 9999999)
        {
            kannuotehua.GetComponent<TextShow>().StartShowingText("一旦你听过源石锭叮当作响，莱塔尼亚最宏伟的交响乐都显得像是噪音了。");
        }
        else
        {
            kannuotehua.GetComponent<TextShow>().StartShowingText("成功的滋味尝过一次，就会想尝第二次。我这儿还有更刺激的，体验一下?");
        }

    }
    /// <summary>
    /// 返回主界面
    /// </summary>
    public void ReturnToZhujiemian()
    {
        //杀死战场上的其他协程
        EnemyManager.Instance.StopAllCoroutines();
        EnemyManager.Instance.Battletimer = 0;

        //杀死Ui管理其下的计时器协程
        UIManager.Instance.StopAllCoroutines();


        //关闭所有界面
        pauseUI.SetActive(false);
        settingUI.SetActive(false);
        zantingjixu.SetActive(false);
        wuxuruchang.SetActive(false);
        shangkeqili.SetActive(false);
        juneijiesuan.SetActive(false);
        kaizhan.SetActive(false);
        shuying.SetActive(false);
        // Deactivating this GameObject also stops its own coroutines, so leaving within two
        // seconds cancels Wait999 before the swap to max999; the rest of this method still runs.
        gameObject.SetActive(false);
        zhujiemian.SetActive(true);



        DouququManager.Instance.SaveMaxMoney(); //保存当前最高资产
        UIManager.Instance.UpdateMaxMoney(); //更新最高资产UI
        
        //杀死子弹防止穿图
        EnemyManager.Instance.SetTimeScale(1f);
        EnemyManager.Instance.isFighting = false;
        EnemyManager.Instance.ClearBattlefield();
        UIManager.Instance.Wuxuruchang.SetActive(false);

        //换成主界面BGM
        AudioManager.Instance.PlayUIMusic();

        //播放进门音效
        AudioManager.Instance.Enter();
    }
    IEnumerator Wait999()
    {
        //先用可变数字UI滚动显示资产，2秒后切换为原版UI
        max999.SetActive(false);
        no999.SetActive(true);
        zichan.GetComponent<TextShow>().StartShowingNumberRange(0, 999999999, "", 1f); //资产动画滚动到999999999
        // Scaled time, unlike TextShow's real-time waits: the two seconds leave a pause after the
        // one-second roll ends, and they stop advancing while Time.timeScale is 0.
        yield return new WaitForSeconds(2f);
        max999.SetActive(true);
        no999.SetActive(false);

    }
}
