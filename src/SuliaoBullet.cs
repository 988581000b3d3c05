/*
 * Carries a single-target physical hit in a straight line to a point fixed at launch, then damages
 * the tracked unit once. Start derives the flight time and sets the sprite's facing a single time.
 * Update moves the object linearly. When normalised time reaches 1, Update plays the sound, spawns
 * a hit effect and applies the damage. The bullet removes itself if the tracked unit is gone.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SuliaoBullet : MonoBehaviour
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
        Vector3 direction = targetPosition - startPosition;
        // Facing uses only the x and z of the offset; for example, an offset of (1, 0, 1) gives a
        // 45 degree roll around z.
        Vector3 flatDirection = new Vector3(direction.x, 0, direction.z); // 忽略y轴
        float angle = Mathf.Atan2(flatDirection.z, flatDirection.x) * Mathf.Rad2Deg;
        Quaternion targetRotation = Quaternion.Euler(0, 0, angle);
        texture.transform.rotation = targetRotation;
    }
    void Update()
    {
        // Unity's null check is also true for a destroyed unit, so a killed target ends the
        // bullet; Unity removes the object at the end of the frame.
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
                        if (audioSource != null)
                        {
                            audioSource.Play();
                        }
                        Instantiate(EnemyManager.Instance.damageeffectlittle, targetenemy.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                        // Damage reads the owner's currentATK at impact, not the atk field.
                        targetenemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
                        isEffected = true;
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
        Vector3 direction = end - start;
        float totalDistance = Vector3.Distance(end, start);
        // Straight-line interpolation: t = 0.25 puts the bullet a quarter of the way along.
        return start + direction * t;
    }
    IEnumerator WaitDestroy()
    {
        // The sprite hides at once, and the object with its AudioSource lingers 0.8 seconds before
        // removal.
        texture.SetActive(false);
        yield return new WaitForSeconds(0.8f);
        Destroy(gameObject);
    }

}
