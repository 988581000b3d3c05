/*
 * Lobs a shell along an arc to a fixed point and deals area physical damage there to the opposing
 * faction. Start stores the aim point, sets an initial sprite tilt from the horizontal direction
 * and works out the flight time. FixedUpdate moves the shell, turns the sprite toward its motion
 * and explodes once when the flight ends. The explosion plays the preset clip, damages enemies
 * within 1.9 units, shows the bomb visual and destroys the object 0.8 s later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LiudanpaoBullet : MonoBehaviour
{
    public Enemy enemy;
    public Vector3 target;
    public float atk;
    public float speed;
    public float flyTime;
    public float timer;
    public float bulletTimer;
    public bool isFlying;
    public float bulletFlySpeed = 10f;
    public GameObject texture;
    public GameObject bomb;
    private Vector3 startPosition;
    private Vector3 targetPosition;
    private Vector3 lastPosition;
    private bool isEffected = false;
    public AudioClip audioClip;
    public AudioSource audioSource;

    void Start()
    {
        AudioManager.Instance.AddAudioSource(audioSource);
        isFlying = false;
        isEffected = false;
        bulletTimer = 0;
        targetPosition = target;
        startPosition = gameObject.transform.position;
        // The initial tilt depends only on the sign of the horizontal offset. A target with the
        // same x keeps the prefab's rotation.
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
        bulletTimer = 0f;
        // The clip is assigned here so that TriggerExplosion only has to call Play.
        audioSource.clip = audioClip;
    }

    void FixedUpdate()
    {
        if (isFlying)
        {
            // Inside FixedUpdate, Time.deltaTime returns the fixed timestep, so progress advances
            // by a constant step on each physics tick.
            float t = bulletTimer / flyTime;

            if (t < 1)
            {
                Vector3 currentPosition = CalculateParabolaPosition(startPosition, targetPosition, t);
                transform.position = currentPosition;

                // The heading comes from the displacement since the previous step, flattened onto
                // the XY plane. A zero displacement keeps the previous rotation.
                Vector3 direction = currentPosition - lastPosition;
                lastPosition = currentPosition;

                Vector3 flatDirection = new Vector3(direction.x, direction.y, 0);
                if (flatDirection.magnitude > 0)
                {
                    Vector3 unitDirection = flatDirection.normalized;
                    float angle = Mathf.Atan2(unitDirection.y, unitDirection.x) * Mathf.Rad2Deg;
                    Quaternion rotation = Quaternion.Euler(60, 0, angle);
                    texture.transform.rotation = rotation;
                }
                bulletTimer += Time.deltaTime;
            }
            else
            {
                if (!isEffected)
                {
                    // The shell explodes at the last position set in flight, where t was just
                    // under 1, not at targetPosition itself. isEffected stops it exploding again
                    // on later ticks while isFlying stays true.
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

    /// <summary>
    /// A linear path plus a bump of 3·t·(1−t). The bump is zero at both ends and peaks at 0.75
    /// units up at t = 0.5.
    /// </summary>
    Vector3 CalculateParabolaPosition(Vector3 start, Vector3 end, float t)
    {
        Vector3 direction = end - start;
        float distance = Vector3.Distance(end, start);
        float height = 3 * t * (1 - t);
        Vector3 currentPosition = start + direction * t + Vector3.up * height;
        return currentPosition;
    }

    void TriggerExplosion()
    {
        audioSource.Play();
        CheckInRange();
        bomb.SetActive(true);
        texture.SetActive(false);
        StartCoroutine(WaitDestroy());
    }

    void CheckInRange()
    {
        // Only the other faction's list is scanned, so a shooter that is neither RED nor BLUE
        // damages nobody. Damage uses the atk field, not currentATK.
        if (enemy.faction == FACTION.RED)
        {
            foreach (GameObject enemyObject in EnemyManager.Instance.BlueEnemies)
            {
                if (Vector3.Distance(transform.position, enemyObject.transform.position) <= 1.9f)
                {
                    // Untargetable or isYinni enemies in range are skipped. Every other enemy
                    // within 1.9 units takes the same full damage, with no falloff by distance.
                    if (enemyObject.GetComponent<Enemy>().isUntargetable || enemyObject.GetComponent<Enemy>().isYinni) continue;
                    {
                        enemyObject.GetComponent<Enemy>().TakeDamage(enemy, atk, DAMAGETYPE.PHYSICAL);
                    }
                }
            }
        }

        if (enemy.faction == FACTION.BLUE)
        {
            foreach (GameObject enemyObject in EnemyManager.Instance.RedEnemies)
            {
                if (Vector3.Distance(transform.position, enemyObject.transform.position) <= 1.9f)
                {
                    if (enemyObject.GetComponent<Enemy>().isUntargetable || enemyObject.GetComponent<Enemy>().isYinni) continue;
                    {
                        enemyObject.GetComponent<Enemy>().TakeDamage(enemy, atk, DAMAGETYPE.PHYSICAL);
                    }
                }
            }
        }
    }

    /// <summary>
    /// The delay keeps the object, with its bomb visual and playing AudioSource, alive for 0.8 s
    /// after the blast.
    /// </summary>
    IEnumerator WaitDestroy()
    {
        yield return new WaitForSeconds(0.8f); 
        Destroy(gameObject);
    }
}
