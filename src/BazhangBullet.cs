/*
 * Moves a projectile in a straight line from its spawn point to a fixed aim point at
 * bulletFlySpeed, then deals one physical hit to targetenemy and removes itself. Start fixes both
 * endpoints and the flight time. Update advances bulletTimer and places the projectile by the
 * fraction of flight time used. On arrival it damages the target once, plays the hit sound and
 * hides the sprite before a delayed destroy.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BazhangBullet : MonoBehaviour
{
    public Enemy enemy;
    public Vector3 target;
    public Enemy targetenemy;
    public float atk;
    public float speed;
    public float flyTime; // 飞行时间
    public float timer;
    public float bulletTimer;
    public bool isFlying;

    public GameObject texture;
    private Vector3 startPosition; // 起始位置
    private Vector3 targetPosition; // 目标位置
    private Vector3 lastPosition;

    private bool isEffected;

    public AudioSource audioSource;
    private void Start()
    {
        AudioManager.Instance.AddAudioSource(audioSource);
        isFlying = false;
        isEffected = false;
        bulletTimer = 0;

        // 记录起始位置和目标位置
        targetPosition = target;
        startPosition = transform.gameObject.transform.position;
        // 计算飞行时间
        flyTime = CalculateFlightTime();
        isFlying = true;
        bulletTimer = 0f;
    }

    private void Update()
    {
        // 目标不存在时销毁
        if(targetenemy == null)
        {
            Destroy(this.gameObject);
        }

        if (isFlying)
        {
            // 计算当前飞行时间进度
            float elapsedTime = bulletTimer;
            // Example: a distance of 5 at speed 10 gives flyTime 0.5, so after 0.25 seconds t is
            // 0.5 and the projectile sits halfway. If start equals target, 0/0 is NaN, the t < 1
            // test fails and the hit lands on the first frame.
            float t = elapsedTime / flyTime;

            // 插值计算当前位置
            if (t < 1f)
            {

                Vector3 currentPosition = CalculateParabolaPosition(startPosition, targetPosition, t);
                transform.position = currentPosition;

                bulletTimer += Time.deltaTime;
            }
            else
            {
                if (!isEffected)
                {
                    if (targetenemy != null)
                    {
                        // The damage is the owner's currentATK at the moment of arrival, not at
                        // launch. isEffected keeps it to a single hit.
                        targetenemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
                        isEffected = true;
                        audioSource.Play();
                        StartCoroutine(WaitDestroy());
                    }
                }
                else
                {
                    StartCoroutine(WaitDestroy());
                }
            }
        }
    }

    /// <summary>
    /// 计算飞行时间，单位：秒
    /// </summary>
    /// <returns></returns>
    private float CalculateFlightTime()
    {
        float distance = Vector3.Distance(transform.position, targetPosition);
        return distance / bulletFlySpeed; // 飞行时间 = 距离 / 飞行速度
    }

    // 计算当前位置
    private Vector3 CalculateParabolaPosition(Vector3 start, Vector3 end, float t)
    {
        Vector3 direction = end - start; // 方向向量
        float distance = Vector3.Distance(end, start); // 起点到终点的距离

        // 返回沿直线的坐标
        return start + direction * t;
    }

    private IEnumerator WaitDestroy()
    {
        // The sprite is hidden at once while the object lives 0.8 more seconds, which leaves time
        // for the hit sound to play.
        texture.SetActive(false);
        yield return new WaitForSeconds(0.8f);
        Destroy(gameObject);
    }
    public float bulletFlySpeed = 10f;
}
