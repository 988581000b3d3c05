/*
 * Shows an enemy's HP as a faction-coloured two-layer bar, plus an optional bar fed from an
 * EnemySP component. Start registers this bar on the enemy and fills everything. After that,
 * Update copies HP and SP into the bars each frame, with the first layer jumping to the new ratio
 * and the second easing toward it. AnimateHPBar runs a coroutine that sets isAnimating, which
 * makes Update skip all refreshing, including the SP bar, until the bars have grown from empty to
 * the requested ratio.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 血量条管理器：负责在游戏中显示敌人的血量状态条
/// 支持蓝色和红色两种阵营的血量条显示，以及血量变化的动态动画
/// </summary>
public class HPBar : MonoBehaviour
{
    [SerializeField] public Enemy enemy;               // 关联的敌人对象（包含faction阵营信息）
    
    [SerializeField] public GameObject BlueBar;       // 蓝色阵营血量条容器
    [SerializeField] public Image bluefirst;          // 蓝色血量条第一层（主要显示）
    [SerializeField] public Image bluesecond;         // 蓝色血量条第二层（延迟跟随）
    
    [SerializeField] public GameObject RedBar;        // 红色阵营血量条容器
    [SerializeField] public Image redfirst;           // 红色血量条第一层（主要显示）
    [SerializeField] public Image redsecond;          // 红色血量条第二层（延迟跟随）
    [SerializeField] public EnemySP enemyBullet;
    
    [SerializeField] public GameObject BulletBar;  // 蓝量条容器
    [SerializeField] public Image BulletCount;     // 蓝量条填充图像
    public float MaxBullet;                           // 最大蓝量
    public float currentBullet;                       // 当前蓝量
    public float maxHP;                                // 最大血量
    public float currentHP;                            // 当前血量
    
    private bool isAnimating = false;                  // 是否正在执行血量动画
    private Coroutine animationRoutine;               // 动画协程引用

    /// <summary>
    /// 初始化函数：在游戏开始时调用，设置血量条的初始显示状态
    /// </summary>
    private void Start()
    {
        // The enemy can reach this bar through its HPbar field once Start has run.
        enemy.HPbar = this;
        
        // 初始化红色血量条：完全显示
        redfirst.fillAmount = 1;
        redsecond.fillAmount = 1;
        
        // 初始化蓝色血量条：完全显示
        bluesecond.fillAmount = 1;
        bluefirst.fillAmount = 1;
        
        // 初始化蓝量条
        if (enemyBullet != null)
        {
            MaxBullet =enemyBullet.MaxSP;
            currentBullet = enemyBullet.SP;
            UpdateBulletBar();
        }
        else
        {
            // 没有蓝量系统时隐藏蓝量条
            if (BulletBar != null)
                BulletBar.SetActive(false);
        }
        
        // 注意：血量条的实际显示/隐藏逻辑在Update函数中
        // 这样可以根据敌人的实际状态（阵营、是否存活）来决定显示哪个血量条
    }

    private void Update()
    {
        // --- 如果正在执行动画，则忽略常规刷新 ---
        if (isAnimating) return;

        // --- 有蓝量系统 OR 有血量 → 都需要刷新 ---
        if (enemyBullet != null || enemy.currentHP < enemy.BASEHP)
        {
            fill();
        }
        else
        {
            // With no SP source, both bars are hidden whenever HP is at BASEHP, and fill shows the
            // faction's bar again as soon as HP drops below it.
            BlueBar.SetActive(false);
            RedBar.SetActive(false);
        }

        // --- 更新蓝量 ---
        if (enemyBullet != null)
        {
            currentBullet = enemyBullet.SP;
            UpdateBulletBar();
        }
    }
    
    /// <summary>
    /// 更新蓝量条显示
    /// </summary>
    private void UpdateBulletBar()
    {
        // 空值检查，防止访问已删除的对象
        if (BulletBar == null || BulletCount == null) return;

        BulletBar.SetActive(true);

        // 刷新 MaxBullet 防止外部意外修改（例如技能给加）
        MaxBullet = enemyBullet.MaxSP;

        // A zero or negative maximum is treated as 1 so the division below stays finite; the ratio
        // is then clamped to 0..1.
        if (MaxBullet <= 0)
            MaxBullet = 1;

        float ratio = Mathf.Clamp01(currentBullet / MaxBullet);
        BulletCount.fillAmount = ratio;
    }
    /// <summary>
    /// 实际的血量条填充逻辑：根据敌人阵营和当前血量更新血量条显示
    /// 蓝色阵营显示蓝色血量条，红色阵营显示红色血量条
    /// </summary>
    private void fill()
    {
      currentHP = enemy.currentHP;
      maxHP = enemy.BASEHP;
    
      // A non-positive BASEHP would divide by zero, so the bar is shown as full instead.
      if (maxHP <= 0)
      {
        maxHP = 1;
        currentHP = 1;
      }
      // Clamping keeps the ratio in 0..1; e.g. currentHP 120 of 100 shows 1, and -5 shows 0.
      if (currentHP > maxHP)
        currentHP = maxHP;
      else if (currentHP < 0)
        currentHP = 0;
      float ratio = currentHP / maxHP;
    
      // 如果是蓝色阵营，显示蓝色血量条
      if (enemy.faction == FACTION.BLUE)
      {
        // Only the enemy's own faction bar is switched on here; fill does not hide the other one.
        BlueBar.SetActive(true);

        // 第一层（主显示）立即更新
        bluefirst.fillAmount = ratio;

        // 第二层（延迟跟随效果）平滑过渡
        bluesecond.fillAmount = Mathf.Lerp(
          bluesecond.fillAmount, ratio, 5f * Time.deltaTime);
      }
      // 红色阵营显示红色血量条
      else if (enemy.faction == FACTION.RED)
      {
        RedBar.SetActive(true);
        
        redfirst.fillAmount = ratio;

        // With t = 5 × deltaTime, the trailing layer closes about 8% of the gap per frame at 60
        // fps; e.g. easing from 1.0 toward 0.5 gives about 0.96 after one frame.
        redsecond.fillAmount = Mathf.Lerp(
          redsecond.fillAmount, ratio, 5f * Time.deltaTime);
      }
    }

    /// <summary>
    /// 执行血量条动画的公共方法，可从外部调用
    /// </summary>
    /// <param name="targetRatio">目标血量比例（0-1之间）</param>
    /// <param name="duration">动画持续时间</param>
    public void AnimateHPBar(float targetRatio, float duration)
    {
        // 如果已有动画在执行，先停止
        if (animationRoutine != null)
        {
            // Stopping the old coroutine leaves isAnimating as it was; the new routine sets it
            // again straight away.
            StopCoroutine(animationRoutine);
        }
        
        // 确保目标比例在有效范围内
        targetRatio = Mathf.Clamp01(targetRatio);
        
        // 根据敌人阵营确定使用哪个血量条
        if (enemy.faction == FACTION.BLUE)
        {
            // Unlike fill, this hides the other faction's bar; an enemy of neither faction gets no
            // bar change, but the routine still runs.
            BlueBar.SetActive(true);
            RedBar.SetActive(false);
        }
        else if (enemy.faction == FACTION.RED)
        {
            RedBar.SetActive(true);
            BlueBar.SetActive(false);
        }
        
        // 开始动画协程
        animationRoutine = StartCoroutine(AnimateBarRoutine(targetRatio, duration));
    }
    
    /// <summary>
    /// 血量条动画协程，实现从0到目标比例的平滑过渡
    /// </summary>
    /// <param name="targetRatio">目标血量比例</param>
    /// <param name="duration">动画持续时间</param>
    private IEnumerator AnimateBarRoutine(float targetRatio, float duration)
    {
        isAnimating = true;
        float timer = 0f;
        
        // 初始化：重置所有血量条到0
        bluefirst.fillAmount = 0;
        bluesecond.fillAmount = 0;
        redfirst.fillAmount = 0;
        redsecond.fillAmount = 0;
        
        // 动画循环
        while (timer < duration)
        {
            timer += Time.deltaTime;
            // progress runs from 0 to 1 over duration; e.g. duration 2 and targetRatio 0.8 give
            // 0.4 after one second.
            float progress = Mathf.Clamp01(timer / duration);
            
            // 计算当前填充值（从0到目标比例）
            float currentValue = Mathf.Lerp(0f, targetRatio, progress);
            
            // 根据阵营设置血量条填充值
            if (enemy.faction == FACTION.BLUE)
            {
                bluefirst.fillAmount = currentValue;
                bluesecond.fillAmount = currentValue;
            }
            else if (enemy.faction == FACTION.RED)
            {
                redfirst.fillAmount = currentValue;
                redsecond.fillAmount = currentValue;
            }
            
            // Yielding null resumes the loop on the next frame, so the timer advances by that
            // frame's deltaTime.
            yield return null;
        }
        
        // 动画结束，确保所有血量条都达到目标值
        if (enemy.faction == FACTION.BLUE)
        {
            // Writing the exact target here also covers a duration of zero or less, where the loop
            // never ran.
            bluefirst.fillAmount = targetRatio;
            bluesecond.fillAmount = targetRatio;
        }
        else if (enemy.faction == FACTION.RED)
        {
            redfirst.fillAmount = targetRatio;
            redsecond.fillAmount = targetRatio;
        }
        
        // Clearing the flag hands the bars back to Update, whose next fill overwrites the first
        // layer with the enemy's real ratio.
        isAnimating = false;
    }
}
