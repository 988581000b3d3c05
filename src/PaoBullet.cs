/*
 * Lobs a high-arcing shell to a fixed point and deals area physical damage there to the opposing
 * faction. Start stores the aim point, sets an initial sprite tilt from the horizontal direction,
 * registers the object's AudioSource and works out the flight time. FixedUpdate moves the shell,
 * turns the sprite toward its motion and explodes once when the flight ends. The explosion damages
 * enemies within 1.9 units, shows the bomb visual, plays the sound and destroys the object 0.8 s
 * later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PaoBullet : MonoBehaviour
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

    void Start()
    {
        isFlying = false;
        isEffected = false;
        bulletTimer = 0;
        // Expects an AudioSource on this same object. It is fetched again for playback on impact.
        AudioManager.Instance.AddAudioSource(gameObject.GetComponent<AudioSource>());
        targetPosition = target;
        startPosition = gameObject.transform.position;
        // The tilt uses only the horizontal sign: 130 degrees when moving left, 60 when moving
        // right, and unchanged when x is equal.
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
    }

    void FixedUpdate()
    {
        if (isFlying)
        {
            // In FixedUpdate, Time.deltaTime yields the fixed timestep, so t grows by a constant
            // step. For example, 6 units at speed 10 takes 0.6 s.
            float t = bulletTimer / flyTime;

            if (t < 1)
            {
                Vector3 currentPosition = CalculateParabolaPosition(startPosition, targetPosition, t);
                transform.position = currentPosition;

                // The direction is the displacement since the last physics step in the XY plane.
                // Atan2 turns it into a z angle while the 60-degree x tilt is kept.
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
                // isEffected stops the shell exploding again on every later tick, since isFlying
                // stays true.
                if (!isEffected)
                {
                    TriggerExplosion();
                    isEffected = true;
                    gameObject.GetComponent<AudioSource>().Play();
                }
            }
        }
    }

    float CalculateFlightTime()
    {
        return Vector3.Distance(transform.position, targetPosition) / bulletFlySpeed;
    }

    /// <summary>
    /// Height 12·t·(1−t) peaks at 3 units at t = 0.5 and is zero at both ends.
    /// </summary>
    Vector3 CalculateParabolaPosition(Vector3 start, Vector3 end, float t)
    {
        Vector3 direction = end - start;
        float distance = Vector3.Distance(end, start);
        float height = 12 * t * (1 - t);
        Vector3 currentPosition = start + direction * t + Vector3.up * height;
        return currentPosition;
    }

    void TriggerExplosion()
    {
        CheckInRange();
        bomb.SetActive(true);
        texture.SetActive(false);
        StartCoroutine(WaitDestroy());
    }

    void CheckInRange()
    {
        // The shooter's faction picks the opposite list. Every enemy within 1.9 units of the
        // shell's last position takes the same atk damage, except untargetable and isYinni ones.
        if (enemy.faction == FACTION.RED)
        {
            foreach (GameObject enemyObject in EnemyManager.Instance.BlueEnemies)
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
    /// The bomb visual and sound stay for 0.8 s before the object is removed.
    /// </summary>
    IEnumerator WaitDestroy()
    {
        yield return new WaitForSeconds(0.8f);
        Destroy(gameObject);
    }
}
