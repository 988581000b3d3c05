/*
 * Moves a projectile straight from its spawn point to a target point at a fixed speed, then deals
 * one magic hit to the target enemy. The hit effect, sound and sprite are each used only when
 * assigned. Damage comes from the atk field rather than the shooter's current attack, so the
 * spawner must set atk along with target, targetenemy and enemy before the first frame.
 */
using Spine.Unity;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using Unity.VisualScripting;
using UnityEngine;
using UnityEngine.UI;

public class YangBullet : MonoBehaviour
{
    public float bulletFlySpeed = 10f;
    public Enemy enemy;
    public Vector3 target;
    public Enemy targetenemy;
    public float atk;
    public float speed;
    public float flyTime;
    public float timer;
    public float bulletTimer;

    public bool isFlying;
    public GameObject texture;

    private Vector3 startPosition;
    private Vector3 targetPosition;
    private Vector3 lastPosition;
    private bool isEffected;

    public GameObject damageeffect;
    public AudioSource audioSource;
    // Start is called before the first frame update

    private void Start()
    {
        // The audio source is optional; it is registered here and later played only when assigned.
        if (audioSource!= null)
            {
            AudioManager.Instance.AddAudioSource(audioSource);
        }
       
        isFlying = false;
        isEffected = false;
        bulletTimer = 0f;
        targetPosition = target; // 目标位置（水平坐标）
        startPosition = gameObject.transform.position;

        flyTime = CalculateFlightTime();

        isFlying = true;
        bulletTimer = 0f;



    }

    // Update is called once per frame

    private void Update()
    {
        // A destroyed target reads as null, so the bullet removes itself; the hit branch still
        // checks targetenemy because Destroy completes at the end of the frame.
        if (targetenemy == null)
        {
          
                Destroy(gameObject);
            
        }
        if (isFlying)
        {
            // t is the fraction of flight done, e.g. 0.2 s into a 0.8 s flight gives t = 0.25, and
            // the bullet sits a quarter of the way along.
            float t = bulletTimer / flyTime;
            if (t < 1.0f)
            {
                // 计算抛物线上的当前位置
                Vector3 currentPos = CalculateParabolaPosition(startPosition, targetPosition, t);

                transform.position = currentPos;

                // 前进
                bulletTimer += Time.deltaTime;
            }
            else
            {
                if (!isEffected)
                {                    
                    if (targetenemy != null)
                    {
                        if (damageeffect != null)
                        {
                            Instantiate(damageeffect, targetenemy.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                        }
                        // Damage is the preset atk value, not the shooter's attack at the moment
                        // of impact.
                        targetenemy.TakeDamage(enemy, atk, DAMAGETYPE.MAGIC);
                        if (audioSource != null)
                        {
                            audioSource.Play();
                        }
                        if (texture != null)
                        {
                            texture.SetActive(false);
                        }

                        // isEffected makes the hit happen once; the object lingers 0.8 s for the
                        // effect and sound.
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
    
    /// <summary>
    /// Flight time is distance over bulletFlySpeed, so 4 units at 10 per second flies for 0.4 s.
    /// </summary>
    private float CalculateFlightTime()
    {
        float distance = Vector3.Distance(transform.position, targetPosition);

        // 根据速度计算总飞行时间
        return distance / bulletFlySpeed;
    }

    private Vector3 CalculateParabolaPosition(Vector3 start, Vector3 end, float t)
    {
        Vector3 horizontalDirection = end - start;
        float horizontalDistance = Vector3.Distance(end, start);

        return start + horizontalDirection * t;
    }
    IEnumerator WaitDestroy()
    {
        yield return new WaitForSeconds(0.8f);
        Destroy(gameObject);
    }
}
