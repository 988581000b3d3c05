/*
 * Lobs a projectile in a low arc from its spawn point to a target point, turning its sprite to
 * follow the path, then hits the target enemy once for the shooter's current attack. isMagic
 * selects either magic damage with a purple effect or physical damage with a small effect, and an
 * assigned clip is loaded into the audio source and played on impact. Start fixes the endpoints,
 * the initial tilt and the flight time. Update advances the timer, places and rotates the sprite,
 * and resolves the hit once. If the target is gone on arrival, no damage is dealt and the object
 * is still removed.
 */
using Spine.Unity;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using Unity.VisualScripting;
using UnityEngine;
using UnityEngine.UI;

public class YijiaBullet : MonoBehaviour
{
    public float bulletFlySpeed = 10f;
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
    private bool isEffected;
    public AudioClip audioClip;
    public AudioSource audioSource;
    public bool isMagic;


    // Start is called before the first frame update
    void Start()
    {
        AudioManager.Instance.AddAudioSource(audioSource);
        isFlying = false;
        isEffected = false;
        bulletTimer = 0f;
        targetPosition = target; // 目标位置（水平坐标）
        startPosition = gameObject.transform.position;
        // Initial tilt before the first move is 150 degrees when heading toward lower x and 30
        // degrees when heading toward higher x; with equal x the prefab rotation stays.
        if (targetPosition.x-startPosition.x <0)
        {
            texture.transform.rotation = Quaternion.Euler(0, 0, 150);
        }
        if (targetPosition.x - startPosition.x >0)
        {
            texture.transform.rotation = Quaternion.Euler(0, 0, 30);
        }
        // 计算飞行时间
        flyTime = CalculateFlightTime();
        // 开始飞行

        isFlying = true;
        bulletTimer = 0f;
    }


    // Update is called once per frame
    void Update()
    {
        if (isFlying)
        {
            float t = bulletTimer / flyTime;
            if (t < 1.0f)
            {
                // 计算抛物线上的当前位置
                Vector3 currentPos = CalculateParabolaPosition(startPosition, targetPosition, t);

                transform.position = currentPos;
                // The direction is this frame's displacement, and Atan2 turns its x and y into a z
                // rotation so the sprite points along the arc, e.g. moving at (1, 1) gives 45
                // degrees; zero movement leaves the last heading.
                Vector3 moveDirection = currentPos - lastPosition;
                lastPosition = currentPos;

                // 将Z方向设为0
                Vector3 adjustedDirection = new Vector3(moveDirection.x, moveDirection.y, 0);

                // 根据移动方向调整子弹的朝向
                if (adjustedDirection.magnitude > 0)
                {
                    Vector3 normalizedDirection = adjustedDirection.normalized;
                    float angle = Mathf.Atan2(normalizedDirection.y, normalizedDirection.x) * Mathf.Rad2Deg;
                    Quaternion newRotation = Quaternion.Euler(0, 0, angle);
                    texture.transform.rotation = newRotation;
                }

                // 前进
                bulletTimer += Time.deltaTime;
            }
            else
            {
                if (!isEffected)
                {
                    if (targetenemy != null)
                    {
                        // isMagic decides both the effect prefab and the damage type; the amount
                        // is the same in both branches.
                        if (isMagic)
                        {
                            Instantiate(EnemyManager.Instance.damageeffectpurple, targetenemy.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                            targetenemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.MAGIC);
                            if (audioClip != null)
                            {
                                audioSource.clip = audioClip;
                                audioSource.Play();
                            }
                           
                        }
                        else
                        {
                            Instantiate(EnemyManager.Instance.damageeffectlittle, targetenemy.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                            targetenemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
                            if (audioClip != null)
                            {
                                audioSource.clip = audioClip;
                                audioSource.Play();
                            }
                        }

                        isEffected = true;
                        StartCoroutine(WaitDestroy());
                        // Returning here keeps the fallback below from also running; later frames
                        // skip this block because isEffected is set.
                        return;
                    }

                    // Reached when the target is gone on arrival: the bullet is hidden and removed
                    // without dealing damage.
                    StartCoroutine(WaitDestroy());
                }
            }
        }
    }
    private float CalculateFlightTime()
    {
        float distance = Vector3.Distance(transform.position, targetPosition);

        // 根据速度计算总飞行时间
        return distance / bulletFlySpeed;
    }

    private Vector3 CalculateParabolaPosition(Vector3 start, Vector3 end, float t)
    {
        // 计算当前位置的方向向量
        Vector3 horizontalDirection = end - start;
        // The height term 2t(1-t) is 0 at both ends and peaks at 0.5 units when t = 0.5; e.g. t =
        // 0.25 adds 0.375 upward to the straight-line point.
        float horizontalDistance = Vector3.Distance(end, start);
        // 计算抛物线的高度
        float height = 2 * t * (1 - t);

        return start + horizontalDirection * t + Vector3.up * height;
    }
    /// <summary>
    /// Hides the sprite immediately, then removes the object 0.8 s later so the hit effect and
    /// sound can finish.
    /// </summary>
    private IEnumerator WaitDestroy()
    {texture.SetActive(false);
        yield return new WaitForSeconds(0.8f);
        Destroy(gameObject);
    }
}
