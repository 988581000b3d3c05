/*
 * Flies a projectile in a straight line from its spawn point to target at bulletFlySpeed. On
 * arrival it hits targetenemy once with the shooter's currentATK as magic damage and spawns
 * shoujixiaoguo at the target. When isStun is set, it also applies a 3-second XUANYUN control.
 * Start fixes the path and flight time, and Update advances it by elapsed time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class JiesidunBullet : MonoBehaviour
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
    public GameObject shoujixiaoguo;
    public bool isStun;

    void Start()
    {
        isFlying = false;
        isEffected = false;
        bulletTimer = 0;
        targetPosition = target;
        startPosition = gameObject.transform.position;
        texture.transform.rotation = Quaternion.Euler(targetPosition - startPosition);
        flyTime = CalculateFlightTime();
        isFlying = true;
        bulletTimer = 0;
    }

    void Update()
    {
        if (isFlying)
        {
            // If the spawn point equals the target, flyTime is 0 and t is 0/0 = NaN. NaN < 1 is
            // false, so the bullet resolves on its first frame.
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
                        // Damage is read from enemy.currentATK at impact, not from the atk field.
                        targetenemy.TakeDamage(enemy,enemy.currentATK,DAMAGETYPE.MAGIC);
                        Instantiate(shoujixiaoguo, targetenemy.transform.position, Quaternion.identity);
                        if (isStun)
                        {
                            targetenemy.GetControlled(CONTROLTYPE.XUANYUN,3f);
                        }
                        // The bullet is destroyed right after the hit, so the impact runs once
                        // without needing isEffected.
                        Destroy(gameObject);
                        return;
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

    /// <summary>
    /// Linear interpolation: t = 0.25 puts the bullet a quarter of the way to the target.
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
