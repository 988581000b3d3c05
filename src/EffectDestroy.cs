/*
 * Counts down Destroytime seconds from Start and then destroys the whole GameObject.
 */
using UnityEngine;

public class EffectDestroy : MonoBehaviour
{
    public float Destroytime;//销毁时间
    private float dstytimer;//销毁时间计时器
    private void Start()
    {
        dstytimer = Destroytime;
    }
    private void Update()
    {
        if (dstytimer > 0)
        {
            dstytimer = dstytimer - Time.deltaTime;
        }
        // Kept separate from the countdown so a Destroytime of zero or less destroys on the first
        // Update.
        if (dstytimer <= 0)
        {
            Destroy(this.gameObject);
        }
    }
}
