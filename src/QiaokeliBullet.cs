/*
 * Lobs a shot along an arc to a fixed point and, on arrival, hits its assigned enemy with magic
 * damage equal to the shooter's currentATK. It also deals fire element damage equal to the atk
 * field. Update moves the shot each frame and destroys it on the hit. A missing target ends the
 * shot without damage.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class QiaokeliBullet : MonoBehaviour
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
    public float bulletFlySpeed = 10f;
    private Vector3 startPosition;
    private Vector3 targetPosition;
    private Vector3 lastPosition;
    private bool isEffected = false;

    void Start()
    {
        isFlying = false;
        isEffected = false;
        bulletTimer = 0;
        targetPosition = target;
        startPosition = gameObject.transform.position;
        // Flight time is fixed from the stored aim point, so 8 units at speed 10 takes 0.8 s. The
        // aim point does not follow the enemy.
        flyTime = CalculateFlightTime();
        isFlying = true;
        bulletTimer = 0f;
    }

    void Update()
    {
        if (targetenemy == null)
        {
            Destroy(gameObject);
        }

        if (isFlying)
        {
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
                        targetenemy.TakeDamage(enemy,enemy.currentATK, DAMAGETYPE.MAGIC);
                        // The fire amount is the atk field as set by the caller, not a value
                        // derived from currentATK.
                        targetenemy.ElementDamage(atk, ELEMENTTYPE.FIRE);
                        Instantiate(EnemyManager.Instance.damageeffectfire, targetenemy.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                        // The object is destroyed right after the hit, with no delay, since this
                        // bullet has no sprite to hide first.
                        Destroy(gameObject);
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
        Vector3 direction = end - start;
        float distance = Vector3.Distance(end, start);
        // Height 4·t·(1−t) peaks at 1 unit at t = 0.5 and is zero at both ends.
        float height = 4 * t * (1 - t);
        Vector3 currentPosition = start + direction * t + Vector3.up * height;
        return currentPosition;
    }
    IEnumerator WaitDestroy()
    {
        yield return new WaitForSeconds(0.8f);
        Destroy(gameObject);
    }
}
