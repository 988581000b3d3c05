/*
 * Lobs a shell on an arc to a point fixed at launch, and on landing deals magic damage to opposing
 * units within 1.3 units. Start records the path, the flight time and a one-time facing chosen by
 * horizontal direction. FixedUpdate steps along the arc without turning the sprite. Once
 * normalised time reaches 1, TriggerExplosion runs once, guarded by isEffected.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class XueqiuBullet : MonoBehaviour
{
    public Enemy enemy;
    public Vector3 target;
    public float atk;
    public float speed;
    public float flyTime;
    public float timer;
    public float bulletTimer;
    public bool isFlying;
    public float bulletFlySpeed = 10f; // 子弹的飞行速度
    public GameObject texture;
    public GameObject bomb;
    private Vector3 startPosition;
    private Vector3 targetPosition;
    private Vector3 lastPosition;
    private bool isEffected;
    public AudioSource audioSource;
    private void Start()
    {
        AudioManager.Instance.AddAudioSource(audioSource);
        isFlying = false;
        isEffected = false;
        bulletTimer = 0;
        targetPosition = target;
        startPosition = gameObject.transform.position;
        // The facing is fixed for the whole flight: a negative x offset gives a 130 degree roll, a
        // positive one gives 60, and a zero x offset keeps the prefab rotation.
        if ((targetPosition - startPosition).x < 0)
        {
            texture.transform.rotation = Quaternion.Euler(60, 0, 130);
        }
        if ((targetPosition - startPosition).x > 0)
        {
            texture.transform.rotation = Quaternion.Euler(60, 0, 60);
        }
        flyTime = CalculateFlightTime();
        isFlying = true;
        bulletTimer = 0;
    }
    void FixedUpdate()
    {
        if (isFlying)
        {
            // Time.deltaTime here is the fixed step. A zero flyTime makes t NaN, so the shell
            // explodes on the first step.
            float t = bulletTimer / flyTime;
            if (t < 1)
            {
                Vector3 currentPos = CalculateParabolaPosition(startPosition, targetPosition, t);
                transform.position = currentPos;
                bulletTimer += Time.deltaTime;
            }
            else
            {
                if (!isEffected)
                {
                    TriggerExplosion();
                    isEffected = true;
                }
            }
        }
    }
    float CalculateFlightTime()
    {
        return Vector3.Distance(transform.position, targetPosition) / bulletFlySpeed;
    }
    Vector3 CalculateParabolaPosition(Vector3 start, Vector3 end, float t)
    {
        // 计算子弹飞行的抛物线轨迹
        Vector3 direction = end - start;
        float totalDistance = Vector3.Distance(end, start);
        // The arc is zero at both ends and peaks at t = 0.5, at 6 × 0.25 = 1.5 units above the
        // straight line.
        float parabolaHeight = 6f * t * (1 - t);
        return start + direction * t + Vector3.up * parabolaHeight;
    }
    void TriggerExplosion()
    {
        // 触发爆炸效果
        audioSource.Play();
        CheckInRange();
        bomb.SetActive(true);
        texture.SetActive(false);
        StartCoroutine(WaitDestroy());
    }
    void CheckInRange()
    {
        // A RED owner hits BlueEnemies and a BLUE owner hits RedEnemies. Range uses the last
        // sampled point in 3D, and isUntargetable or isYinni units are skipped.
        if (enemy.faction == FACTION.RED)
        {
            foreach (var item in EnemyManager.Instance.BlueEnemies)
            {
                if (Vector3.Distance(transform.position, item.transform.position) <= 1.3f && !item.GetComponent<Enemy>().isUntargetable && !item.GetComponent<Enemy>().isYinni)
                {
                    // Damage is 1.5 times atk; for example, atk 80 deals 120 magic.
                    item.GetComponent<Enemy>().TakeDamage(enemy, 1.5f * atk, DAMAGETYPE.MAGIC);
                }
            }
        }
        if (enemy.faction == FACTION.BLUE)
        {
            foreach (var item in EnemyManager.Instance.RedEnemies)
            {
                if (Vector3.Distance(transform.position, item.transform.position) <= 1.3f && !item.GetComponent<Enemy>().isUntargetable && !item.GetComponent<Enemy>().isYinni)
                {
                    item.GetComponent<Enemy>().TakeDamage(enemy, 1.5f * atk, DAMAGETYPE.MAGIC);
                }
            }
        }
    }
    IEnumerator WaitDestroy()
    {
        // The object stays 0.8 seconds so the blast and sound can play.
        yield return new WaitForSeconds(0.8f);
        Destroy(gameObject);
    }

}
