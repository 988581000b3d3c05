/*
 * Moves a projectile straight from its spawn point to a target point at a fixed speed, with its
 * sprite rotated toward the target. On arrival it deals one magic hit equal to the shooter's
 * current attack and plays a sound. The bullet removes itself at once if its target is destroyed;
 * otherwise it hides its sprite and is removed 0.8 s after arrival.
 */
using Spine.Unity;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using Unity.VisualScripting;
using UnityEngine;
using UnityEngine.UI;

public class ZizaiBullet : MonoBehaviour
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
    public AudioSource audioSource;

    // Start is called before the first frame update
    void Start()
    {
        AudioManager.Instance.AddAudioSource(audioSource);
        isFlying = false;
        isEffected = false;
        bulletTimer = 0f;
        targetPosition = target; // 目标位置（水平坐标）
        startPosition = gameObject.transform.position;
        // 计算飞行时间
        flyTime = CalculateFlightTime();
        // 开始飞行
        isFlying = true;
        bulletTimer = 0f;
        // The heading ignores height and uses only the x and z offsets; Atan2(z, x) becomes a z
        // rotation, e.g. an offset of (1, y, 1) gives 45 degrees and (-1, y, 0) gives 180.
        Vector3 directiona = targetPosition - startPosition;
        Vector3 direction = new Vector3(directiona.x, 0, directiona.z);

        // 计算朝向角度
        float angle = Mathf.Atan2(direction.z, direction.x) * Mathf.Rad2Deg;

        // 设置子弹 z 轴朝向
        Quaternion rotation = Quaternion.Euler(0, 0, angle);

        // 应用朝向到子弹
        texture.transform.rotation = rotation;
    }


    // Update is called once per frame
    void Update()
    {
        // Destroyed targets read as null, so the bullet removes itself.
        if (targetenemy == null)
        {
            Destroy(gameObject);
        }
        if (isFlying)
        {
            // t is elapsed time over flyTime; movement continues while it is below 1.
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
                        targetenemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.MAGIC);
                        isEffected = true;
                        audioSource.Play();
                        StartCoroutine(WaitDestroy());
                        // The return keeps the no-target fallback below from also starting a
                        // destroy.
                        return;
                    }

                    // When the target is gone at arrival, no damage is dealt; the sprite is hidden
                    // and the object removed.
                    StartCoroutine(WaitDestroy());
                }
            }
        }
    }
    /// <summary>
    /// Flight time is distance over bulletFlySpeed.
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
        texture.SetActive(false);
        yield return new WaitForSeconds(0.8f);
        Destroy(gameObject);
    }
}
