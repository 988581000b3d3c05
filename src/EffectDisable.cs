/*
 * Deactivates its GameObject disableTime seconds after it becomes active, and restarts the
 * countdown on every enable so the object can be shown again.
 */
using UnityEngine;

public class EffectDisable : MonoBehaviour
{
    /// <summary>
    /// 禁用前的持续时间（秒）
    /// </summary>
    [Tooltip("禁用前的持续时间（秒）")]
    public float disableTime = 5f;

    private float disableTimer;

    private void Start()
    {
        disableTimer = disableTime;
    }

    private void OnEnable()
    {
        disableTimer = disableTime;
    }

    private void Update()
    {
        if (disableTimer > 0)
        {
            disableTimer -= Time.deltaTime;
            // Nested inside the positive check, so a disableTime of zero or less never deactivates
            // anything.
            if (disableTimer <=0)
            {
                gameObject.SetActive(false);
            }
        }
    }
}
