using UnityEngine;

public class EffectDirection : MonoBehaviour
{
    [Header("材质设置")]
    [Tooltip("是否使用共享材质（谨慎使用）")]
    public bool useSharedMaterial = false;
    public GameObject targetgameobject;
    public Material targetMaterial;
    private Vector2 originalTiling;

    private void Awake()
    {
        // Captured once, so later flips always derive from the unflipped tiling rather than
        // compounding. x is taken unflipped, since another object may have flipped the shared material.
        originalTiling = new Vector2(Mathf.Abs(targetMaterial.mainTextureScale.x), targetMaterial.mainTextureScale.y);
    }

    private void OnEnable()
    {
        UpdateMaterialTiling();
    }

    /// <summary>
    /// A negative owner scale gives sign -1, negating X tiling, e.g. (2,1) becomes (-2,1).
    /// </summary>
    void UpdateMaterialTiling()
    {
        // 计算实时X轴缩放系数
        float currentScaleX = targetgameobject.transform.localScale.x;

        // 处理UV翻转（镜像时需要反转UV）
        Vector2 newTiling = new Vector2(
            Mathf.Sign(currentScaleX) * originalTiling.x, // X轴方向反转
            originalTiling.y // 保持Y轴原始缩放
        );

        // This writes to the assigned material asset itself, so every renderer sharing it flips
        // together.
        targetMaterial.mainTextureScale = newTiling;
    }

}
