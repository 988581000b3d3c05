/*
 * Flies a shell in a straight line from its spawn point to a fixed ground point and explodes there
 * once. The explosion damages every opposing-faction unit within 1.9 with physical damage equal to
 * atk. No target unit is tracked, so the flight ends at the stored point even if the intended
 * victim moved or died. After the explosion the sprite is swapped for the bomb object, and the
 * whole object is destroyed 0.8 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DachouBullet : MonoBehaviour
{
    public Enemy enemy;
    public Vector3 target;
    public float atk;
    public float speed;
    public float flyTime; // 飞行时间
    public float timer;
    public float bulletTimer;
    public bool isFlying;

    public GameObject texture;
    public GameObject bomb;
    private Vector3 startPosition; // 起始位置
    private Vector3 targetPosition; // 目标位置

    private bool isEffected;
    private void Start()
    {
        isFlying = false;
        isEffected = false;
        bulletTimer = 0;

        // 记录起始位置和目标位置
        targetPosition = target;
        startPosition = transform.gameObject.transform.position;

        //计算旋转角度
        Vector3 direction = targetPosition - startPosition;
        Vector3 horizontalDirection = new Vector3(direction.x, 0, direction.z);

        // 计算目标与起始点的偏航角度
        float yaw = Mathf.Atan2(horizontalDirection.z, horizontalDirection.x) * Mathf.Rad2Deg;

        // 设置 texture 的旋转
        Quaternion finalRotation = Quaternion.Euler(0, 0, yaw);
        texture.transform.rotation = finalRotation;

        // 计算飞行时间
        flyTime = CalculateFlightTime();

        isFlying = true;
        bulletTimer = 0f;
    }

    /// <summary>
    /// Movement runs in FixedUpdate, where Time.deltaTime returns the fixed step, so progress
    /// advances by a constant amount per physics tick regardless of frame rate.
    /// </summary>
    void FixedUpdate()
    {
        if (isFlying)
        {
            // 计算当前飞行进度
            float elapsedTime = bulletTimer;
            // Example: distance 4 at speed 10 gives flyTime 0.4. With a 0.02 step, t reaches 1
            // after 20 physics ticks.
            float t = elapsedTime / flyTime;

            if (t < 1f)
            {
                // 计算当前子弹位置
                Vector3 currentPosition = CalculateParabolaPosition(startPosition, targetPosition, t);
                transform.position = currentPosition;

                bulletTimer += Time.deltaTime;
            }
            else
            {
                // 进入爆炸阶段
                if (!isEffected)
                {
                    TriggerExplosion();
                    isEffected = true;
                }

            }
        }
    }

    private float CalculateFlightTime()
    {
        float distance = Vector3.Distance(transform.position, targetPosition);
        return distance / bulletFlySpeed; // 飞行时间 = 距离 / 飞行速度
    }

    /// <summary>
    /// 计算沿直线的位置
    /// </summary>
    private Vector3 CalculateParabolaPosition(Vector3 start, Vector3 end, float t)
    {
        Vector3 direction = end - start; // 方向向量
        float distance = Vector3.Distance(end, start); // 起点到终点的距离

        return start + direction * t;
    }

    /// <summary>
    /// 爆炸触发逻辑
    /// </summary>
    private void TriggerExplosion()
    {
        // Damage is checked before visuals change. It is centered on the shell's last placed
        // position, which is the last point reached before t hit 1.
        CheckInRange();
        bomb.SetActive(true);
        texture.SetActive(false);
        // 延迟销毁
        StartCoroutine(WaitDestroy());

    }
    /// <summary>
    /// Inside the loops, the loop variable enemy shadows the field, so this.enemy is the attacker.
    /// Candidates that are isUntargetable or isYinni are skipped, and atk must be set by the
    /// spawner because it is used as-is.
    /// </summary>
    private void CheckInRange()
    {
        if(enemy.faction == FACTION.RED)
        {
            foreach(var enemy in EnemyManager.Instance.BlueEnemies)
            {
                if (Vector3.Distance(transform.position, enemy.transform.position) <= 1.9f && !enemy.GetComponent<Enemy>().isUntargetable && !enemy.GetComponent<Enemy>().isYinni)
                {
                    enemy.GetComponent<Enemy>().TakeDamage(this.enemy, this.atk, DAMAGETYPE.PHYSICAL);
                }
            }
        }
        if (enemy.faction == FACTION.BLUE)
        {
            foreach (var enemy in EnemyManager.Instance.RedEnemies)
            {
                if (Vector3.Distance(transform.position, enemy.transform.position) <= 1.9f && !enemy.GetComponent<Enemy>().isUntargetable && !enemy.GetComponent<Enemy>().isYinni)
                {
                    enemy.GetComponent<Enemy>().TakeDamage(this.enemy, this.atk, DAMAGETYPE.PHYSICAL);
                }
            }
        }
    }
    private IEnumerator WaitDestroy()
    {
        // 爆炸后保留一小段时间再销毁
        yield return new WaitForSeconds(0.8f);
        Destroy(gameObject);
    }
    public float bulletFlySpeed = 10f;




}
