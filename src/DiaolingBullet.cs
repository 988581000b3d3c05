/*
 * Moves a projectile in a straight line from its spawn point to a fixed target point at
 * bulletFlySpeed. On arrival it either hits targetenemy at once or, when isskill is set, clings to
 * it and sets off a delayed area blast. Start fixes the path and flight time, Update advances it
 * by elapsed time, and WaitBomb or WaitDestroy removes the object afterwards. enemy is the
 * shooter: it is passed as the attacker, and its EnemyMove.target list supplies the blast's
 * candidates.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DiaolingBullet : MonoBehaviour
{
    public Enemy enemy;
    public Vector3 target;
    public float atk;
    public float speed;
    public Enemy targetenemy;
    public float flyTime;
    public float timer;
    public float bulletTimer;
    public bool isFlying;
    public GameObject texture;

    private Vector3 startPosition;
    private Vector3 targetPosition;
    private Vector3 lastPosition;
    public float bulletFlySpeed = 10f;
    private bool isEffected;
    public bool isskill;
    public GameObject skilleffect;
    private bool isskillshot;
    public GameObject enemyeffect;
    public GameObject damageeffect;
    public AudioSource audioSource;
    public AudioSource audioSource2;
    public AudioSource audioSource3;

    void Start()
    {
        AudioManager.Instance.AddAudioSource(audioSource);
        AudioManager.Instance.AddAudioSource(audioSource2);
        AudioManager.Instance.AddAudioSource(audioSource3);
        isFlying = false;
        isEffected = false;
        bulletTimer = 0;
        targetPosition = target;
        startPosition = gameObject.transform.position;
        flyTime = CalculateFlightTime();
        isFlying = true;
        bulletTimer = 0;

        Vector3 direction = targetPosition - startPosition;
        Vector3 direction2 = new Vector3(direction.x, 0, direction.z);
        // This is the heading in the XZ plane, applied as a Z rotation to the sprite; a direction
        // of (1, 0, 1) gives Atan2(1, 1) = 45 degrees.
        float angle = Mathf.Atan2(direction2.z, direction2.x) * Mathf.Rad2Deg;
        Quaternion rotation = Quaternion.Euler(0, 0, angle);
        texture.transform.rotation = rotation;
    }

    void Update()
    {
        // Destroy takes effect at the end of the frame, so the rest of this Update still runs. It
        // also means a skill blast only happens if the target object still exists after WaitBomb's
        // 2.5 s wait.
        if (targetenemy == null)
        {
            Destroy(gameObject);
        }

        if (isFlying)
        {
            float t = bulletTimer / flyTime;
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
                        // Skill shots clear isFlying instead of setting isEffected, and that is
                        // what keeps this arrival branch from running again on later frames.
                        if (isskill) {
                            audioSource2.Play();
                            isFlying = false;
                            StartCoroutine(WaitBomb());
                            isskillshot = true;
                        } else {
                            targetenemy.TakeDamage(enemy,atk, DAMAGETYPE.MAGIC);
                            Instantiate(damageeffect, targetenemy.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                            audioSource.Play();
                            isEffected = true;
                            texture.SetActive(false);
                            StartCoroutine(WaitDestroy());
                        }
                    }
                    else
                    {
                        StartCoroutine(WaitDestroy());
                        isFlying = false;
                    }
                }
            }
        }

        // After a skill hit the bullet is snapped to the target every frame, so the delayed blast
        // is centred on wherever the target has moved.
        if(isskillshot && targetenemy != null)
        {
            gameObject.transform.position = targetenemy.gameObject.GetComponent<Transform>().position;
        }
        
    }

    IEnumerator WaitBomb(){
        enemyeffect.SetActive(true);
        texture.SetActive(false);
        yield return new WaitForSeconds(2.5f);
        enemyeffect.SetActive(false);
        skilleffect.SetActive(true);
        audioSource3.Play();
        // Hits every alive Enemy in the shooter's target list within 1.3 of the bullet for 1.6
        // times atk, e.g. 160 for an atk of 100.
        foreach (GameObject target in enemy.gameObject.GetComponent<EnemyMove>().target)
        {
            if(Vector3.Distance(this.gameObject.transform.position,target.GetComponent<Transform>().position) <= 1.3f && target.GetComponent<Enemy>() != null && target.GetComponent<Enemy>().alive)
            {
                target.GetComponent<Enemy>().TakeDamage(enemy,atk*1.6f, DAMAGETYPE.MAGIC);
            }
        }
        yield return new WaitForSeconds(0.8f);
        Destroy(gameObject);
    }

    /// <summary>
    /// Example: a bullet 5 units from its target at the default speed of 10 gets a 0.5 s flight.
    /// </summary>
    float CalculateFlightTime()
    {
        return Vector3.Distance(transform.position, targetPosition) / bulletFlySpeed;
    }

    /// <summary>
    /// Linear interpolation from start to end; t = 0.5 returns the midpoint.
    /// </summary>
    Vector3 CalculateParabolaPosition(Vector3 start, Vector3 end, float t)
    {
        Vector3 travelDirection = end - start;
        float travelDistance = Vector3.Distance(end, start);
        return start + travelDirection * t;
    }

    IEnumerator WaitDestroy()
    {
        yield return new WaitForSeconds(0.8f);
        Destroy(gameObject);
    }
}
