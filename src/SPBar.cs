/*
 * Shows one of two fill images each frame. While currentDurationtime is above zero, the Duration
 * image shows the remaining fraction of DurationTime; otherwise the SP image shows currentSP over
 * MaxSP. Nothing in this class changes those four values; it only reads them.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// SP 管理器：负责显示SP状态条
/// 支持SP状态和倒计时状态的动态切换显示
/// </summary>
public class SPBar : MonoBehaviour
{
    [Header("SP Settings")]
    public float MaxSP;                    // 最大SP值
    public float currentSP;                // 当前SP值
    
    [Header("Duration Settings")]
    public float DurationTime;             // 倒计时总时间
    public float currentDurationtime;       // 当前倒计时剩余时间

    [Header("UI References")]
    [SerializeField] public Image Duration;  // 倒计时状态显示
    [SerializeField] public Image SP;      // SP状态显示
    
    /// <summary>
    /// Recomputed from currentDurationtime at the start of every Update.
    /// </summary>
    private bool isDurationActive = false; // 是否处于倒计时状态
    
    /// <summary>
    /// 初始化函数：设置SP条的初始显示状态
    /// </summary>
    private void Start()
    {
        // 默认显示SP状态
        SP.gameObject.SetActive(true);
        Duration.gameObject.SetActive(false);
        
        // 初始化SP值
        SP.fillAmount = currentSP / MaxSP;
        Duration.fillAmount = 0;
    }

    /// <summary>
    /// 每帧更新：根据状态动态切换显示模式并更新数值
    /// </summary>
    private void Update()
    {
        // 判断倒计时状态：只有当 currentDurationtime > 0 时才显示倒计时
        if (currentDurationtime > 0)
        {
            isDurationActive = true;
        }
        else
        {
            isDurationActive = false;
        }
        
        // 根据状态动态切换显示模式
        if (isDurationActive)
        {
            UpdateDurationBar(); // 倒计时状态显示
        }
        else
        {
            UpdateSPBar();       // SP状态显示
        }
    }

    /// <summary>
    /// SP状态显示逻辑
    /// 显示当前SP值，隐藏倒计时显示
    /// </summary>
    private void UpdateSPBar()
    {
        // 切换显示模式
        SP.gameObject.SetActive(true);
        // Setting both images every frame keeps exactly one visible; e.g. currentSP 30 of MaxSP 60
        // fills half.
        Duration.gameObject.SetActive(false);
        
        // 更新SP显示
        SP.fillAmount = Mathf.Clamp01(currentSP / MaxSP);
    }

    /// <summary>
    /// 倒计时状态显示逻辑
    /// 显示倒计时进度，隐藏SP显示
    /// </summary>
    private void UpdateDurationBar()
    {
        // 切换显示模式
        SP.gameObject.SetActive(false);
        // e.g. 3 of 10 seconds left fills 0.3; at 0 or below, Update switches back to the SP
        // image.
        Duration.gameObject.SetActive(true);
        
        // 更新倒计时显示
        Duration.fillAmount = Mathf.Clamp01(currentDurationtime / DurationTime);
    }
}
