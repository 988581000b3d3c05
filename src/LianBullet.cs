/*
 * Fires a straight-line magic shot that hits its assigned enemy on arrival and then chains to up
 * to three more nearby enemies, with damage that drops at each link. Start fixes the start and aim
 * points and works out the flight time. Update moves the shot by elapsed time and runs the hit
 * once when the flight ends. The chain list is built by calling Jump on each newest entry in turn,
 * and ApplyDamageToTargets then damages every entry after the first. After the hit the sprite is
 * hidden and the object is destroyed 0.8 s later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class LianBullet : MonoBehaviour
{
    public Enemy enemy;
    public Vector3 target;
    public Enemy targetenemy;
    public float atk;
    public float speed;
    public GameObject texture;
    public float flyTime;
    public float timer;
    public float bulletTimer;
    public bool isFlying;
    public GameObject shouji;
    public float bulletFlySpeed = 10f;

    public List<GameObject> targetenemies = new List<GameObject>();
    public List<GameObject> enemies = new List<GameObject>();
    private Vector3 startPosition;
    private Vector3 targetPosition;
    private Vector3 lastPosition;
    private bool isEffected = false;
    public AudioSource audioSource;

    void Start()
    {
        AudioManager.Instance.AddAudioSource(audioSource);
        isFlying = false;
        isEffected = false;
        bulletTimer = 0;
        targetPosition = target;
        startPosition = gameObject.transform.position;
        // The flight time is fixed here from the stored aim point. For example, a target 5 units
        // away at the default speed of 10 takes 0.5 s.
        flyTime = CalculateFlightTime();
        isFlying = true;
        bulletTimer = 0f;
    }

    void Update()
    {
        // Losing the target ends the shot at any point, even mid-flight. Destroy takes effect at
        // the end of the frame, so the rest of this Update still runs.
        if (targetenemy == null)
        {
            Destroy(gameObject);
        }

        if (isFlying)
        {
            // t is flight progress from 0 to 1. With a zero flight time, 0/0 gives NaN, which
            // fails t < 1, so the shot lands at once.
            float t = bulletTimer / flyTime;

            if (t < 1)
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
                        // The primary target takes the full currentATK as magic damage plus 30% of
                        // it as dark element damage, so 100 ATK gives 100 and 30.
                        Instantiate(shouji, targetenemy.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                        targetenemy.GetComponent<Enemy>()?.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.MAGIC);
                        targetenemy.GetComponent<Enemy>()?.ElementDamage(enemy.currentATK * 0.3f, ELEMENTTYPE.DARK);
                        // The list is reset to hold only the primary target, so the jumps that
                        // follow skip it as a candidate.
                        targetenemies.Clear();
                        targetenemies.Add(targetenemy.gameObject);
                        // Each Jump adds at most one enemy, so these guarded calls grow the chain
                        // one link at a time. Index 0 may add index 1, which may add index 2,
                        // which may add index 3, for at most four entries.
                        if (targetenemies.Count > 0)
                        {
                            Jump(targetenemies[0]);
                        }
                        if (targetenemies.Count > 1)
                        {
                            Jump(targetenemies[1]);
                        }
                        if (targetenemies.Count > 2)
                        {
                            Jump(targetenemies[2]);
                        }
                        isEffected = true;
                        ApplyDamageToTargets();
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

    void Jump(GameObject lastjump)
    {
        // Finds the next chain link. Candidates come from the shooter's EnemyMove target list and
        // must be within 2 units of the previous link, targetable, not isYinni and not already in
        // the chain.
        if (lastjump == null) return;
        enemies.Clear();
        if (this.enemy.gameObject.GetComponent<EnemyMove>() != null)
        {
            var enemyMove = this.enemy.gameObject.GetComponent<EnemyMove>();
            if (enemyMove != null)
            {
                foreach (var target in enemyMove.target)
                {
                    if (target == null || target.GetComponent<Enemy>() == null) continue;
                    if (Vector3.Distance(target.transform.position, lastjump.transform.position) <= 2f && !target.GetComponent<Enemy>().isUntargetable && !target.GetComponent<Enemy>().isYinni && !targetenemies.Contains(target))
                    {
                        enemies.Add(target);
                    }
                }

                // Taunting enemies sort first, then nearer ones. Distance is measured from this
                // bullet rather than from the previous link, and only the first result is added.
                enemies = enemies.Select(enemy => new { GameObject = enemy, EnemyComponent = enemy.GetComponent<Enemy>() })
                    .OrderByDescending(x => x.EnemyComponent.isTaunt)
                    .ThenBy(x => Vector3.Distance(x.GameObject.transform.position, transform.position))
                    .Select(x => x.GameObject).ToList();

                if (enemies.Count == 0) return;

                if (enemies.Count > 0)
                {
                    targetenemies.Add(enemies[0]);
                }
            }
        }
    }
    void ApplyDamageToTargets()
    {
        // Index 0 was already damaged on impact, so bounces start at 1 with multiplier 0.85^i.
        // With 100 ATK the three bounces deal 85, 72.25 and about 61.41 magic damage, each plus
        // 30% of that as dark damage.
        for (int i = 1; i < targetenemies.Count; i++)
        {
            if (targetenemies[i] != null)
            {
                float multiplier = Mathf.Pow(0.85f, i);
                Enemy enemyComponent = targetenemies[i].GetComponent<Enemy>();
                if (enemyComponent != null)
                {
                    Instantiate(shouji, targetenemies[i].transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                    enemyComponent.TakeDamage(enemy, enemy.currentATK * multiplier, DAMAGETYPE.MAGIC);
                    enemyComponent.ElementDamage(enemy.currentATK * multiplier * 0.3f, ELEMENTTYPE.DARK);
                }
            }
        }
    }

    float CalculateFlightTime()
    {
        return Vector3.Distance(transform.position, targetPosition) / bulletFlySpeed;
    }

    /// <summary>
    /// Linear interpolation with no added height, so t = 0.5 returns the midpoint.
    /// </summary>
    Vector3 CalculateParabolaPosition(Vector3 start, Vector3 end, float t)
    {
        Vector3 direction = end - start;
        float distance = Vector3.Distance(end, start);
        Vector3 currentPosition = start + direction * t;
        return currentPosition;
    }

    /// <summary>
    /// Hides the shot at once but keeps the object, and the AudioSource played on impact, in the
    /// scene for 0.8 s longer.
    /// </summary>
    IEnumerator WaitDestroy()
    {
        texture.SetActive(false);
        yield return new WaitForSeconds(0.8f);
        Destroy(gameObject);
    }
}
