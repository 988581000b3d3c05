/*
 * Carries a single-target hit in a straight line to a point fixed at launch, then applies magic
 * and dark element damage to the tracked unit. Start derives the flight time as distance over
 * bulletFlySpeed. Update moves the object linearly and removes it if the tracked unit is gone. On
 * arrival, Update spawns damageeffect, deals the damage, plays the sound and schedules
 * destruction.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WangBullet : MonoBehaviour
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
    public float bulletFlySpeed = 10f; // 子弹的飞行速度
    public GameObject texture;
    private Vector3 startPosition;
    private Vector3 targetPosition;
    private Vector3 lastPosition;
    private bool isEffected;
    public GameObject damageeffect;
    public AudioSource audioSource;
    private void Start()
    {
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
        if (targetenemy == null)
        {
            Destroy(gameObject);
        }
        if (isFlying)
        {
            // t is elapsed time over total flight time; for example, 5 units at 10 per second
            // gives a flyTime of 0.5, so t is 0.4 after 0.2 seconds.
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
                    if (targetenemy != null)
                    {
                        Instantiate(damageeffect, targetenemy.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                        // Both amounts read the owner's currentATK at impact: a currentATK of 200
                        // gives 200 magic plus 50 dark element damage.
                        targetenemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.MAGIC);
                        targetenemy.ElementDamage(enemy.currentATK * 0.25f, ELEMENTTYPE.DARK);
                        isEffected = true;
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
    float CalculateFlightTime()
    {
        return Vector3.Distance(transform.position, targetPosition) / bulletFlySpeed;
    }
    Vector3 CalculateParabolaPosition(Vector3 start, Vector3 end, float t)
    {
        Vector3 direction = end - start;
        float totalDistance = Vector3.Distance(end, start);
        return start + direction * t;
    }
    IEnumerator WaitDestroy()
    {
        // The sprite hides at once, and the object with its AudioSource lingers 0.8 seconds.
        texture.SetActive(false);
        yield return new WaitForSeconds(0.8f);
        Destroy(gameObject);
    }

}
