/*
 * Flies a magic projectile in a straight line to a fixed aim point, then hits targetenemy once. On
 * a hit it spawns the blue hit effect, deals magic damage equal to the owner's currentATK, and
 * optionally applies HANLENG. Start fixes the endpoints and flight time and turns the sprite to
 * face the travel direction. Update moves the projectile by elapsed time, and after the hit the
 * sprite is hidden before a 0.8 second delayed destroy.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BingfaBullet : MonoBehaviour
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

    public bool isHanleng;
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
        //计算角度
        isFlying = true;
        bulletTimer = 0f;
        Vector3 direction = targetPosition - startPosition;
        Vector3 horizontalDirection = new Vector3(direction.x, 0, direction.z);

        // 计算目标与起始点的偏航角度
        float yaw = Mathf.Atan2(horizontalDirection.z, horizontalDirection.x) * Mathf.Rad2Deg;

        // 设置 texture 的旋转：累积偏航角和俯仰角
        Quaternion finalRotation = Quaternion.Euler(60, 0, yaw + 90);
        texture.transform.rotation = finalRotation;
    }

    private void Update()
    {
        // 目标不存在时销毁
        if (targetenemy == null)
        {
            Destroy(this.gameObject);
        }

        if (isFlying)
        {
            // 计算当前飞行时间进度
            float elapsedTime = bulletTimer;
            // The progress fraction works as in the other projectiles: distance 3 at speed 10
            // gives flyTime 0.3, and t reaches 1 after 0.3 seconds of bulletTimer.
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
                    // 实例化冰法子弹命中特效
                    if (targetenemy != null)
                    {
                        // The effect is placed 0.3 up and 0.3 along z from the target's position,
                        // the same offset callers use for aim points.
                        Instantiate(EnemyManager.Instance.damageeffectblue, targetenemy.transform.position + new Vector3(0f, 0.3f, 0.3f), Quaternion.identity);
                        // 造成伤害
                        targetenemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.MAGIC);
                        // isHanleng is set by the spawner. When it is true, the hit also applies a
                        // HANLENG control with value 5, and without it the shot is damage only.
                        if (isHanleng)
                        {
                            targetenemy.GetControlled(CONTROLTYPE.HANLENG, 5);
                        }
                        // Setting isEffected before any later frame stops a second hit. Later
                        // frames fall through to the else branch.
                        isEffected = true;
                        audioSource.Play();
                        // 触发 WaitDestroy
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
        // The sprite is hidden at once, and the object stays alive 0.8 seconds so audioSource can
        // finish the hit sound.
        texture.SetActive(false);
        yield return new WaitForSeconds(0.8f);
        Destroy(gameObject);
    }
    public float bulletFlySpeed = 10f;
}
