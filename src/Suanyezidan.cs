/*
 * Lobs a shot along an arc to a fixed point and, on arrival, hits its assigned enemy for the
 * shooter's currentATK as physical damage and spawns a hit effect. It also lowers the target's
 * EnemyBUFF DEFADNUM by 15. Update moves the shot each frame and destroys it on the hit. A missing
 * target destroys it at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Suanyezidan : MonoBehaviour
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
    public GameObject texture;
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
        // Flight time is distance over bulletFlySpeed. The aim point is not updated if the enemy
        // moves.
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
                        targetenemy.TakeDamage(enemy,enemy.currentATK, DAMAGETYPE.PHYSICAL);
                        Instantiate(EnemyManager.Instance.damageeffectblack, targetenemy.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                        // Each hit subtracts another 15, so repeated hits stack the reduction. The
                        // target must carry an EnemyBUFF component.
                        targetenemy.gameObject.GetComponent<EnemyBUFF>().DEFADNUM -= 15;
                        Destroy(gameObject);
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
        // Height 3·t·(1−t) peaks at 0.75 units at t = 0.5 and is zero at both ends.
        float height = 3 * t * (1 - t);
        Vector3 currentPosition = start + direction * t + Vector3.up * height;
        return currentPosition;
    }
    IEnumerator WaitDestroy()
    {
        yield return new WaitForSeconds(0.8f);
        Destroy(gameObject);
    }
}
