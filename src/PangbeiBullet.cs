/*
 * Lobs a high-arcing magic shot that hits its assigned enemy for the shooter's currentATK and
 * applies or refreshes a PangbeiDot damage-over-time effect on it. Update moves the shot along the
 * arc and hits once at the end of the flight. It then stops the particle trail and destroys the
 * object 0.8 s later. A missing target destroys the shot at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PangbeiBullet : MonoBehaviour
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
    public ParticleSystem system;
    public GameObject doteffect;

    void Start()
    {
        isFlying = false;
        isEffected = false;
        bulletTimer = 0;
        targetPosition = target;
        startPosition = gameObject.transform.position;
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
                        {
                            targetenemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.MAGIC);
                            // Each enemy gets one PangbeiDot. The first hit adds and initializes
                            // it, and later hits only reset duration to 10 s, so effects never
                            // stack and the tick timer keeps its phase.
                            if (targetenemy.gameObject.GetComponent<PangbeiDot>() == null)
                            {
                                targetenemy.gameObject.AddComponent<PangbeiDot>();
                                // doteffect must be set before PangbeiDot's first Update, which
                                // toggles it every frame.
                                targetenemy.gameObject.GetComponent<PangbeiDot>().Initialized(doteffect);
                            }
                            else
                            {
                                targetenemy.gameObject.GetComponent<PangbeiDot>().duration = 10f;
                            }
                            isEffected = true;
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
    }

    float CalculateFlightTime()
    {
        return Vector3.Distance(transform.position, targetPosition) / bulletFlySpeed;
    }

    /// <summary>
    /// Height 6·t·(1−t) peaks at 1.5 units at t = 0.5 and is zero at both ends.
    /// </summary>
    Vector3 CalculateParabolaPosition(Vector3 start, Vector3 end, float t)
    {
        Vector3 direction = end - start;
        float distance = Vector3.Distance(end, start);
        float height = 6 * t * (1 - t);
        Vector3 currentPosition = start + direction * t + Vector3.up * height;
        return currentPosition;
    }

    IEnumerator WaitDestroy()
    {
        // StopEmitting halts new particles but lets existing ones finish during the 0.8 s wait.
        system.Stop(true, ParticleSystemStopBehavior.StopEmitting);
        yield return new WaitForSeconds(0.8f);
        Destroy(gameObject);
    }
}
