/*
 * Moves a projectile in a straight line from its spawn point to a fixed target point at a steady
 * speed. On arrival it spawns a fire effect and deals one magic hit, equal to the shooter's
 * current attack, to the target enemy. Start fixes the endpoints and the flight time once, and
 * Update turns elapsed time into a position. The spawner must set target, targetenemy and enemy
 * before the first frame.
 */
using Spine.Unity;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using Unity.VisualScripting;
using UnityEngine;
using UnityEngine.UI;

public class vvanBullet : MonoBehaviour
{
    public float bulletFlySpeed = 10f;
    public Enemy enemy;
    public Vector3 target;
    public Enemy targetenemy;
    public float atk;
    public float speed;
    public float flyTime;
    public float timer;
    public float bulletTimer;

    public bool isFlying;

    private Vector3 startPosition;
    private Vector3 targetPosition;
    private Vector3 lastPosition;
    private bool isEffected;


    // Start is called before the first frame update
    void Start()
    {
        isFlying = false;
        isEffected = false;
        bulletTimer = 0f;
        targetPosition = target; // 目标位置（水平坐标）
        startPosition = gameObject.transform.position;
        // 计算飞行时间
        flyTime = CalculateFlightTime();
        // 开始飞行

        isFlying = true;
        bulletTimer = 0f;
    }


    // Update is called once per frame
    void Update()
    {

        // Unity reports a destroyed Enemy as null, so the bullet removes itself once its target is
        // gone; Destroy completes at the end of the frame, which is why the hit branch checks
        // targetenemy again.
        if (targetenemy == null)
        {
            Destroy(gameObject);
        }
        if (isFlying)
        {
            // t is the fraction of the flight done, e.g. 0.3 s into a 1.2 s flight gives 0.25; if
            // start and target coincide, flyTime is 0, t is not below 1, and the hit runs on the
            // first frame.
            float t = bulletTimer / flyTime;
            if (t < 1.0f)
            {
                // 计算抛物线上的当前位置
                Vector3 currentPos = CalculateParabolaPosition(startPosition, targetPosition, t);

                transform.position = currentPos;

                // 前进
                bulletTimer += Time.deltaTime;
            }
            else
            {
                if (!isEffected)
                {
                    if (targetenemy != null)
                    {
                        Instantiate(EnemyManager.Instance.damageeffectfire, targetenemy.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                        targetenemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.MAGIC);

                        // isEffected makes the damage happen once; the object then lingers 0.8 s
                        // so the effect can play.
                        isEffected = true;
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
    /// Flight time is distance over bulletFlySpeed, e.g. 5 units at 10 per second gives 0.5 s, so
    /// every shot moves at the same speed whatever its range.
    /// </summary>
    private float CalculateFlightTime()
    {
        float distance = Vector3.Distance(transform.position, targetPosition);

        // 根据速度计算总飞行时间
        return distance / bulletFlySpeed;
    }

    /// <summary>
    /// Returns the point a fraction t along the straight segment from start to end, with no
    /// vertical offset.
    /// </summary>
    private Vector3 CalculateParabolaPosition(Vector3 start, Vector3 end, float t)
    {
        Vector3 horizontalDirection = end - start;
        float horizontalDistance = Vector3.Distance(end, start);


        return start + horizontalDirection * t;
    }

    IEnumerator WaitDestroy()
    {
        yield return new WaitForSeconds(0.8f);
        Destroy(gameObject);
    }
}
