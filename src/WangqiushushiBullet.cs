/*
 * Fires a straight-line magic shot at a point fixed at launch, and on arrival hits the tracked
 * unit and adds a stack of WangqiushushiBUFF. Update moves the bullet linearly and removes it if
 * the target is gone. On impact it deals atk as magic damage and spawns the yellow hit effect. It
 * also manages stacks: up to five, all sharing one visual object attached to the target.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WangqiushushiBullet : MonoBehaviour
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
    public GameObject dueffect;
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
                        // This uses the atk field, not the owner's currentATK.
                        targetenemy.TakeDamage(enemy, atk, DAMAGETYPE.MAGIC);
                        Instantiate(EnemyManager.Instance.damageeffectyellow, targetenemy.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                        // The count is taken before adding, so the fifth stack is the last one
                        // added, and later hits deal damage only.
                        if (targetenemy.gameObject.GetComponents<WangqiushushiBUFF>().Length < 5)
                        {
                            // An atk set after AddComponent survives, because the buff's Start
                            // only assigns timer and damagetimer.
                            var victimbuff = targetenemy.gameObject.AddComponent<WangqiushushiBUFF>();
                            victimbuff.atk = atk;
                            // A count of 1 after adding means this is the first stack. It creates
                            // the visual, parents it to the target so it follows, and stores the
                            // reference.
                            if (targetenemy.gameObject.GetComponents<WangqiushushiBUFF>().Length == 1)
                            {
                                GameObject efff = Instantiate(dueffect, targetenemy.transform.position + new Vector3(0, 0.35f, 0.35f), Quaternion.Euler(new Vector3(60, 0, 0)));
                                efff.transform.SetParent(targetenemy.transform);
                                efff.SetActive(true);
                                victimbuff.dueffect = efff;
                            }
                            else
                            {
                                // Later stacks copy the reference from the first buff GetComponent
                                // finds, so every stack points at the same visual.
                                victimbuff.dueffect = targetenemy.gameObject.GetComponent<WangqiushushiBUFF>().dueffect;
                            }

                        }
                        isEffected = true;
                        texture.SetActive(false);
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
        // The sprite was already hidden on impact; the object stays 0.8 seconds before removal.
        yield return new WaitForSeconds(0.8f);
        Destroy(gameObject);
    }

}
