/*
 * Flies a lobbed shell from its spawn point to a point fixed at launch, then deals area physical
 * damage and applies a defence debuff where it lands. Start records the start and target points
 * and derives the flight time. FixedUpdate then samples the arc by normalised time and turns the
 * sprite along the path. When time runs out, TriggerExplosion damages nearby opposing units, shows
 * the blast and schedules destruction. The owner, target point and atk must be set before Start
 * runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SuiguBullet : MonoBehaviour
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
        // The target is copied once, so the shell lands where the point was at launch even if a
        // unit moves.
        targetPosition = target;
        startPosition = gameObject.transform.position;
        // The first facing picks one of two tilted angles by horizontal direction. A zero x offset
        // keeps the prefab's rotation, and the first FixedUpdate step overwrites it anyway.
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
            // Inside FixedUpdate, Time.deltaTime returns the fixed step, so t grows by
            // step/flyTime per call. If flyTime is zero, t is NaN, the t < 1 test fails and the
            // explosion fires at once.
            float t = bulletTimer / flyTime;
            if (t < 1)
            {
                Vector3 currentPos = CalculateParabolaPosition(startPosition, targetPosition, t);
                transform.position = currentPos;
                Vector3 direction = currentPos - lastPosition;
                lastPosition = currentPos;
                Vector3 flatDirection = new Vector3(direction.x, direction.y, 0); // 忽略z轴
                if (flatDirection.magnitude > 0)
                {
                    Vector3 normalizedDirection = flatDirection.normalized;
                    // The sprite's roll follows this step's direction; for example, a step of (1,
                    // 1) gives 45 degrees.
                    float angle = Mathf.Atan2(normalizedDirection.y, normalizedDirection.x) * Mathf.Rad2Deg;
                    Quaternion targetRotation = Quaternion.Euler(60, 0, angle);
                    texture.transform.rotation = targetRotation;
                }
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
        // Distance over speed: 5 units at 10 per second gives 0.5 seconds.
        return Vector3.Distance(transform.position, targetPosition) / bulletFlySpeed;
    }
    Vector3 CalculateParabolaPosition(Vector3 start, Vector3 end, float t)
    {
        // 计算子弹飞行的抛物线轨迹
        Vector3 direction = end - start;
        float totalDistance = Vector3.Distance(end, start);
        // The height offset is zero at both ends and peaks at t = 0.5, at 5 × 0.25 = 1.25 units
        // above the straight line.
        float parabolaHeight = 5 * t * (1 - t);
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
        // A RED owner hits BlueEnemies and a BLUE owner hits RedEnemies; any other faction hits
        // nothing.
        if (enemy.faction == FACTION.RED)
        {
            foreach (var item in EnemyManager.Instance.BlueEnemies)
            {
                // Range is measured in 3D from the shell's last sampled position, and units
                // flagged isUntargetable or isYinni are skipped.
                if (Vector3.Distance(transform.position, item.transform.position) <= 1.9f && !item.GetComponent<Enemy>().isUntargetable && !item.GetComponent<Enemy>().isYinni)
                {
                    // Each unit in range takes 26% of atk as physical damage; for example, atk 100
                    // deals 26.
                    item.GetComponent<Enemy>().TakeDamage(enemy, atk * 0.26f, DAMAGETYPE.PHYSICAL);
                    // An existing SuiguBuff is reused, so its one-off defence drop in Start is not
                    // stacked, and a repeat hit only resets the duration to 5 seconds.
                    if (item.GetComponent<SuiguBuff>() == null)
                    {
                        item.AddComponent<SuiguBuff>();
                    }
                    item.GetComponent<SuiguBuff>().timer = 5;
                }
            }
        }
        if (enemy.faction == FACTION.BLUE)
        {
            foreach (var item in EnemyManager.Instance.RedEnemies)
            {
                if (Vector3.Distance(transform.position, item.transform.position) <= 1.9f && !item.GetComponent<Enemy>().isUntargetable && !item.GetComponent<Enemy>().isYinni)
                {
                    item.GetComponent<Enemy>().TakeDamage(enemy, atk * 0.26f, DAMAGETYPE.PHYSICAL);
                    if (item.GetComponent<SuiguBuff>() == null)
                    {
                        item.AddComponent<SuiguBuff>();
                    }
                    item.GetComponent<SuiguBuff>().timer = 5;
                }
            }
        }
    }
    IEnumerator WaitDestroy()
    {
        // The 0.8 second delay keeps the object alive while the blast and sound play.
        yield return new WaitForSeconds(0.8f);
        Destroy(gameObject);
    }

}
