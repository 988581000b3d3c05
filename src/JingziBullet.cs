/*
 * Flies a projectile in a straight line to target at bulletFlySpeed. On arrival it deals the
 * shooter's currentATK as magic damage to targetenemy, doubled when isdouble is set, and adds the
 * shared yellow hit effect from EnemyManager and a sound. WaitDestroy then hides the sprite and
 * removes the object 0.8 s later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class JingziBullet : MonoBehaviour
{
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
    public float bulletFlySpeed = 10f;
    private bool isEffected;
    public GameObject texture;
    public bool isdouble;
    public bool isHanleng;
    public AudioSource audioSource;

    void Start()
    {
        // The source is registered with AudioManager before use; it plays on impact.
        AudioManager.Instance.AddAudioSource(audioSource);
        isFlying = false;
        isEffected = false;
        bulletTimer = 0;
        targetPosition = target;
        startPosition = gameObject.transform.position;
        flyTime = CalculateFlightTime();
        isFlying = true;
        bulletTimer = 0;
    }

    void Update()
    {
        // A missing target removes the bullet at the end of this frame; the rest of Update still
        // runs first.
        if (targetenemy == null)
        {
            Destroy(gameObject);
        }

        if (isFlying)
        {
            // Example: 5 units at speed 10 gives a flyTime of 0.5, so after 0.2 s t is 0.4.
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
                        // With a currentATK of 50, isdouble deals 100; otherwise the hit deals 50.
                        if (isdouble)
                        {
                            targetenemy.TakeDamage(enemy,enemy.currentATK*2,DAMAGETYPE.MAGIC);
                            Instantiate(EnemyManager.Instance.damageeffectyellow, targetenemy.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                        }
                        else
                        {
                            targetenemy.TakeDamage(enemy,enemy.currentATK, DAMAGETYPE.MAGIC);
                            Instantiate(EnemyManager.Instance.damageeffectyellow, targetenemy.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                        }
                        // isEffected stops the hit from repeating while WaitDestroy runs, since t
                        // stays at or above 1 on every later frame.
                        isEffected = true;
                        audioSource.Play();
                        StartCoroutine(WaitDestroy());
                    }
                    else
                    {
                        StartCoroutine(WaitDestroy());
                    }
                        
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
        Vector3 travelDirection = end - start;
        float travelDistance = Vector3.Distance(end, start);
        return start + travelDirection * t;
    }

    /// <summary>
    /// Hides the sprite at once, then removes the object 0.8 s later.
    /// </summary>
    IEnumerator WaitDestroy()
    {
        texture.SetActive(false);
        yield return new WaitForSeconds(0.8f);
        Destroy(gameObject);
    }
}
