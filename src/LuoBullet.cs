/*
 * Fires a straight-line shot at a fixed point and, on arrival, deals single-target physical damage
 * equal to the shooter's currentATK to the assigned enemy. Update moves the shot by elapsed time,
 * applies the hit once, then hides the sprite and destroys the object 0.8 s later. If the target
 * enemy disappears first, the shot is destroyed without hitting.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LuoBullet : MonoBehaviour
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
    public GameObject damageeffect;
    public AudioSource audioSource;

    void Start()
    {
        AudioManager.Instance.AddAudioSource(audioSource);
        isFlying = false;
        isEffected = false;
        bulletTimer = 0;
        targetPosition = target;
        startPosition = gameObject.transform.position;
        // Flight time is distance over bulletFlySpeed, so 4 units at 10 takes 0.4 s. The aim point
        // is not updated if the enemy moves.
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
                        // The effect spawns at the enemy's current position, not at
                        // targetPosition, raised 0.3 and shifted 0.3 in z.
                        Instantiate(damageeffect, targetenemy.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                        targetenemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
                        isEffected = true;
                        // Sound plays only when both a source and a clip are set, so a prefab
                        // without a clip still lands silently.
                        if(audioSource !=null && audioSource.clip != null)
                        {
                            audioSource.Play();
                        }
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

    /// <summary>
    /// Straight-line interpolation with no arc height.
    /// </summary>
    Vector3 CalculateParabolaPosition(Vector3 start, Vector3 end, float t)
    {
        Vector3 direction = end - start;
        float distance = Vector3.Distance(end, start);
        Vector3 currentPosition = start + direction * t;
        return currentPosition;
    }
    IEnumerator WaitDestroy()
    {

        texture.SetActive(false);
        yield return new WaitForSeconds(0.8f);
        Destroy(gameObject);
    }
}
