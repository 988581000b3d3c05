using UnityEngine;

/// <summary>
/// 眩晕效果控制脚本
/// 每帧旋转绑定的眩晕纹理
/// </summary>
public class Stun : MonoBehaviour
{
    [SerializeField] public GameObject stunTexture;   // 绑定的眩晕纹理

    private Transform stunTextureTransform;

    /// <summary>
    /// 初始化：检测 Inspector 是否绑定 StunTexture
    /// 并获取其 Transform
    /// </summary>
    void Awake()
    {
        // Without the texture, Update does nothing instead of throwing every frame.
        if (stunTexture != null)
        {
            stunTextureTransform = stunTexture.transform;
        }
        else
        {
            Debug.LogError("请将Stun Inspector中将StunTexture分配给stunTexture字段!");
        }
    }

    private void Update()
    {
        // The rotation is not scaled by deltaTime, so speed depends on frame rate. At 60 fps it is
        // 300° per second, clockwise.
        if (stunTextureTransform != null)
        {
            // 每帧绕Z轴旋转 -5 度
            stunTextureTransform.Rotate(Vector3.forward * -5f);
        }
    }
}
