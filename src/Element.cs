/*
 * Drives one enemy's element gauge. Each frame, Update advances any recovery countdown and then
 * calls Fill, which, outside recovery, picks the element with the lowest remaining HP and shows
 * its icon and fill ratio. Recover, called from outside, switches the gauge to a timed refill
 * display for the enemy's last element damage type. While isrecover is set, Fill leaves the
 * display alone, so the recovery image owns the gauge until the timer runs out. The enemy must be
 * assigned in the Inspector or through Initiate before the first Update, since Fill reads it on
 * every frame.
 */
using TMPro;
using Unity.VisualScripting;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 关联敌人，实现血量显示与恢复效果的管理，根据敌人当前显示条的种类切换对应的血量颜色与素材
/// </summary>
public class Element : MonoBehaviour
{
    [SerializeField] public Enemy enemy;          
    [SerializeField] public Image tiao;          
    [SerializeField] public Image recover;         
    [SerializeField] public GameObject Water;    
    [SerializeField] public GameObject Fire;      
    [SerializeField] public GameObject Dark;       
    [SerializeField] public GameObject San;     
    /// <summary>
    /// 0 hides the gauge; 1 to 4 select the water, fire, dark and san display, as set in Fill.
    /// </summary>
    public int active;             
    public bool isrecover = false; 
    /// <summary>
    /// Seconds left of the recovery refill; counts down from maxtime.
    /// </summary>
    public float recovertimer;   
    /// <summary>
    /// Total recovery length set by Recover, 10 or 15 seconds, used as the denominator of the
    /// refill ratio.
    /// </summary>
    public float maxtime;
    
    private void Start()
    {
    }

    private void Update()
    {
        // 若处于恢复状态，进行倒计时及填充检测
        if (isrecover)
        {
            recovertimer -= Time.deltaTime;
            // The refill grows from 0 to 1 as the timer drains, e.g. maxtime 10 with 4 seconds
            // left gives 0.6.
            recover.fillAmount = (maxtime -recovertimer) / maxtime;

            if (recovertimer <= 0)
            {
                // Clearing the flag hands the gauge back to Fill on this same frame, which
                // re-evaluates the lowest element.
                isrecover = false;
            }
        }

        // 更新血量条填充显示
        Fill();
    }

    /// <summary>
    /// 关联敌人实例，供外部调用初始化
    /// </summary>
    /// <param name="enemy">需绑定的敌人对象</param>
    public void Initiate(Enemy enemy)
    {
        this.enemy = enemy;
    }

    /// <summary>
    /// 根据敌人当前各类型血量，选择优先级最高的类型显示血量条
    /// </summary>
    private void Fill()
    {
        
        if (!isrecover)
        {

            //优先级为水＞火＞暗＞散
            float temmr = 2000f;
            // Lowest HP wins; the strict < means ties keep the earlier element, so equal water and
            // fire HP show water. An element at or above 2000 is never picked.
            active = 0;

            if (enemy.currentWaterHP < temmr)
            {
                temmr =  enemy.currentWaterHP;
                active = 1;
            }

            if (enemy.currentFireHP < temmr)
            {
                temmr = enemy.currentFireHP;
                active = 2;
            }

            if (enemy.currentDarkHP < temmr)
            {
                temmr = enemy.currentDarkHP;
                active = 3;
            }

            if (enemy.currentSanHP < temmr)
            {
                temmr = enemy.currentSanHP;
                active = 4;
            }

            // If the lowest value still equals BASEELEMENTHP, no element has taken damage and the
            // gauge is hidden; e.g. all four at BASEELEMENTHP first select water, then reset to 0
            // here.
            if (temmr == enemy.BASEELEMENTHP)
            {
                active = 0;
            }


            // Each case hides the recovery image and turns on only its own icon; the fill is the
            // chosen element's HP over BASEELEMENTHP.
            switch (active)
            {
                case 0:
                    tiao.enabled = false;
                    recover.enabled = false;
                    Water.SetActive(false);
                    Fire.SetActive(false);
                    Dark.SetActive(false);
                    San.SetActive(false);
                    break;
                case 1:
                    tiao.enabled = true;
                    recover.enabled = false;
                    Water.SetActive(true);
                    Fire.SetActive(false);
                    Dark.SetActive(false);
                    San.SetActive(false);
                    tiao.fillAmount = enemy.currentWaterHP / enemy.BASEELEMENTHP;
                    break;
                case 2:
                    tiao.enabled = true;
                    recover.enabled = false;
                    Water.SetActive(false);
                    Fire.SetActive(true);
                    Dark.SetActive(false);
                    San.SetActive(false);
                    tiao.fillAmount = enemy.currentFireHP / enemy.BASEELEMENTHP;
                    break;
                case 3:
                    tiao.enabled = true;
                    recover.enabled = false;
                    Water.SetActive(false);
                    Fire.SetActive(false);
                    Dark.SetActive(true);
                    San.SetActive(false);
                    tiao.fillAmount = enemy.currentDarkHP / enemy.BASEELEMENTHP;
                    break;
                case 4:
                    tiao.enabled = true;
                    recover.enabled = false;
                    Water.SetActive(false);
                    Fire.SetActive(false);
                    Dark.SetActive(false);
                    San.SetActive(true);
                    tiao.fillAmount = enemy.currentSanHP / enemy.BASEELEMENTHP;
                    break;
            }
        }
    }

    /// <summary>
    /// 眩晕后，根据最后受到的伤害要素类型，显示对应血量条
    /// </summary>
    public void Recover()
    {

        // A call during an active recovery is ignored, so the timer is never restarted mid-refill.
        if (!isrecover)
        {
            // A damage type outside these four leaves the gauge unchanged and isrecover false.
            switch (enemy.lastelementdamagetype)
            {
                case ELEMENTTYPE.FIRE:
                    tiao.enabled = false;
                    recover.enabled = true;
                    Water.SetActive(false);
                    Fire.SetActive(true);
                    Dark.SetActive(false);
                    San.SetActive(false);
                    recovertimer = 10;
                    maxtime = 10;
                    isrecover = true;
                    break;
                case ELEMENTTYPE.WATER:
                    tiao.enabled = false;
                    recover.enabled = true;
                    Water.SetActive(true);
                    Fire.SetActive(false);
                    Dark.SetActive(false);
                    San.SetActive(false);
                    recovertimer = 10;
                    maxtime = 10;
                    isrecover = true;
                    break;
                case ELEMENTTYPE.SAN:
                    tiao.enabled = false;
                    recover.enabled = true;
                    Water.SetActive(false);
                    Fire.SetActive(false);
                    Dark.SetActive(false);
                    San.SetActive(true);
                    recovertimer = 10;
                    maxtime = 10;
                    isrecover = true;
                    break;
                case ELEMENTTYPE.DARK:
                    tiao.enabled = false;
                    recover.enabled = true;
                    Water.SetActive(false);
                    Fire.SetActive(false);
                    Dark.SetActive(true);
                    San.SetActive(false);
                    // Dark recovers over 15 seconds; the other three use 10.
                    recovertimer = 15;
                    maxtime = 15;
                    isrecover = true;
                    break;
            }
        }
    }
}
