/*
 * Sends a projectile in a straight line to a fixed point, and on arrival deals magic damage to
 * every opposing unit within 1.8 units. Start records the path and derives the flight time.
 * FixedUpdate advances the projectile by fixed steps until normalised time reaches 1.
 * TriggerExplosion then runs once, guarded by isEffected. Start does not register the AudioSource
 * with AudioManager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TaBullet : MonoBehaviour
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
    void Start()
    {
        isFlying = false;
        isEffected = false;
        bulletTimer = 0;
        targetPosition = target;
        startPosition = gameObject.transform.position;
        flyTime = CalculateFlightTime();
        isFlying = true;
        bulletTimer = 0;
    }
    void FixedUpdate()
    {
        if (isFlying)
        {
            // Time.deltaTime here is the fixed step. A zero flyTime makes t NaN, so the explosion
            // fires on the first step.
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
        Vector3 direction = end - start;
        // This is a plain linear path with no arc; t = 0.5 is the midpoint.
        return start + direction * t;
    }
    void TriggerExplosion()
    {
        // 触发爆炸效果
        CheckInRange();
        bomb.SetActive(true);
        audioSource.Play();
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
                // Range is measured in 3D from the last sampled position, within 1.8 units, and
                // units flagged isUntargetable or isYinni are passed over.
                if (Vector3.Distance(transform.position, item.transform.position) <= 1.8f && !item.GetComponent<Enemy>().isUntargetable && !item.GetComponent<Enemy>().isYinni)
                {
                    // Each unit in range takes the full atk as magic damage.
                    item.GetComponent<Enemy>().TakeDamage(enemy, atk, DAMAGETYPE.MAGIC);
                }
            }
        }
        if (enemy.faction == FACTION.BLUE)
        {
            foreach (var item in EnemyManager.Instance.RedEnemies)
            {
                if (Vector3.Distance(transform.position, item.transform.position) <= 1.8f && !item.GetComponent<Enemy>().isUntargetable && !item.GetComponent<Enemy>().isYinni)
                {
                    item.GetComponent<Enemy>().TakeDamage(enemy, atk, DAMAGETYPE.MAGIC);
                }
            }
        }
    }
    IEnumerator WaitDestroy()
    {
        // The sprite hides right away, while the object survives 0.8 seconds for the blast and
        // sound.
        texture.SetActive(false);
        yield return new WaitForSeconds(0.8f);
        Destroy(gameObject);
    }
}
