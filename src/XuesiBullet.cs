/*
 * Fires a projectile that flies straight to a target point and, on arrival, chains from the struck
 * unit to up to three more nearby units, drawing the chain with a line renderer. The isenemy flag
 * picks the mode: hostile shots deal magic damage and apply the HANLENG control, while the other
 * mode deals a tenth of the shooter's attack and adds or refreshes a XuesiBuff. On arrival Update
 * hits the primary target and then builds targetenemies through repeated Jump calls.
 * ApplyDamageToTargets and UpdateLineRendererPositions both read that list, so it must be complete
 * before either runs.
 */
using Spine.Unity;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using Unity.VisualScripting;
using UnityEngine;
using UnityEngine.UI;

public class XuesiBullet : MonoBehaviour
{
    public float bulletFlySpeed = 10f;
    public Enemy enemy;
    public Vector3 target;
    public Enemy targetenemy;
    /// <summary>
    /// Chain of struck units in hit order: index 0 is the primary target and later entries are
    /// bounces; Jump reads it so that no unit is picked twice.
    /// </summary>
    public List<GameObject> targetenemies = new List<GameObject>();
    /// <summary>
    /// Scratch list that Jump refills with bounce candidates on each call.
    /// </summary>
    public List<GameObject> enemies = new List<GameObject>();
    public float atk;
    public float speed;
    public float flyTime;
    public float timer;
    public float bulletTimer;

    public bool isFlying;

    private Vector3 startPosition;
    private Vector3 targetPosition;
    private Vector3 lastPosition;
    private bool isEffected; 


    public GameObject texture;

    /// <summary>
    /// True for shots aimed at the opposing side; false switches every branch to the low-damage,
    /// buff-applying mode and makes Jump search ourteam instead.
    /// </summary>
    public bool isenemy;

    public GameObject damageeffect;

    public LineRenderer lineRenderer;
    public AudioSource audioSource;
    public AudioSource audioSource2;
    // Start is called before the first frame update

    private void Start()
    {
        // Both sources are registered with AudioManager; which one plays depends on isenemy.
        AudioManager.Instance.AddAudioSource(audioSource);
        AudioManager.Instance.AddAudioSource(audioSource2);
        isFlying = false;
        isEffected = false;
        bulletTimer = 0f;
        targetPosition = target; // 目标位置（水平坐标）
        startPosition = gameObject.transform.position;

        flyTime = CalculateFlightTime();

        isFlying = true;
        bulletTimer = 0f;
        // Before the hit, the line renderer shows a short stub from the spawn point, offset 0.3 up
        // and 0.3 along z; it is replaced by the chain on arrival.
        lineRenderer.SetPosition(0,gameObject.transform.position);
        lineRenderer.SetPosition(1,gameObject.transform.position+new Vector3(0,0.3f,0.3f));



    }

    // Update is called once per frame

    private void Update()
    {
        // A destroyed target reads as null, so the bullet removes itself; the later null check
        // guards the rest of this frame.
        if (targetenemy == null)
        {
            Destroy(gameObject);
        }
        if (isFlying)
        {
            // t is elapsed time over flyTime, the fraction of the trip done; the bullet keeps
            // moving while t is below 1.
            float t = bulletTimer / flyTime;
            if (t < 1.0f)
            {
                // 计算抛物线上的当前位置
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

                        // The primary hit in hostile mode deals full current attack plus a 4.5
                        // HANLENG control.
                        if (isenemy)
                        {
                            audioSource.Play();
                            targetenemy.GetComponent<Enemy>()?.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.MAGIC);
                            targetenemy.GetComponent<Enemy>()?.GetControlled(CONTROLTYPE.HANLENG, 4.5f);
                            Instantiate(damageeffect, targetenemy.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                        }
                        else
                        {
                            // Other mode deals 10% of current attack, then adds a XuesiBuff, or
                            // resets its timer to 10 if the unit already has one, so repeated hits
                            // refresh the component rather than stacking it.
                            audioSource2.Play();
                            targetenemy.GetComponent<Enemy>()?.TakeDamage(enemy, enemy.currentATK * 0.1f, DAMAGETYPE.MAGIC);
                            Instantiate(damageeffect, targetenemy.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                            if (targetenemy.GetComponent<XuesiBuff>() == null)
                            {
                                targetenemy.AddComponent<XuesiBuff>(); // 添加 XuesiBuff 到被攻击的敌人
                            }
                            else
                            {
                                targetenemy.GetComponent<XuesiBuff>().timer = 10f;
                            }
                        }

                        // The chain is rebuilt from scratch per hit, starting with the primary
                        // target, and each Jump may append one unit near the previous link. Each
                        // count check runs after the prior Jump, so a Jump that finds nothing ends
                        // the bouncing; at most four entries result, e.g. primary A, then B near
                        // A, C near B and D near C.
                        targetenemies.Clear();

                        targetenemies.Add(targetenemy.gameObject);
                        if (targetenemies.Count > 0)
                        {

                            Jump(targetenemies[0]);
                        }
                        if (targetenemies.Count > 1)
                        {

                            Jump(targetenemies[1]);
                        }
                        if (targetenemies.Count > 2)
                        {

                            Jump(targetenemies[2]);
                        }
                        // Bounce damage runs only once the whole chain is known; the primary
                        // target was already hit above.
                        ApplyDamageToTargets();
                        UpdateLineRendererPositions();
                        // The projectile sprite is hidden while the chain line and effects stay
                        // visible until the delayed destroy 0.6 s later.
                        texture.SetActive(false);
                        StartCoroutine(WaitDestroy());
                        isEffected = true;
                    }
                }
                else
                {
                    StartCoroutine(WaitDestroy());
                }
            }
        }
    }
    // 寻找离target最近的小于距离的三个敌人填入target里面

    private void Jump(GameObject lastjump)
    {
        // Jump appends at most one unit to targetenemies: the best candidate within 2.5 units of
        // lastjump that is not already in the chain. It returns early for a missing link or when
        // nothing qualifies.
        if (lastjump == null)
        {
            return;
        }
        enemies.Clear();

        // Candidates come from the shooter's EnemyMove lists, so a shooter without an EnemyMove
        // never bounces.
        if (this.enemy.gameObject.GetComponent<EnemyMove>() != null)
        {
            EnemyMove em = this.enemy.gameObject.GetComponent<EnemyMove>();

            if (em != null)
            {
                if (isenemy)
                {
                    // Hostile mode scans em.target and skips missing, Enemy-less, untargetable and
                    // isYinni units.
                    foreach (GameObject unit in em.target)
                    {
                        if (unit == null)
                        {
                            continue;
                        }
                        if (unit.GetComponent<Enemy>() == null)
                        {
                            continue;
                        }
                        if (Vector3.Distance(unit.transform.position, lastjump.transform.position) <= 2.5f && !unit.GetComponent<Enemy>().isUntargetable && !unit.GetComponent<Enemy>().isYinni && !targetenemies.Contains(unit))
                        {
                            enemies.Add(unit);
                        }
                    }
                }
                else
                {
                    // The other mode scans em.ourteam, excluding untargetable units and any unit
                    // that carries a Xuesi component.
                    foreach (GameObject unit in em.ourteam)
                    {

                        if (Vector3.Distance(unit.transform.position, lastjump.transform.position) <= 2.5f && !unit.GetComponent<Enemy>().isUntargetable && !(unit.GetComponent<Xuesi>() != null) && !targetenemies.Contains(unit))
                        {
                            enemies.Add(unit);
                        }
                    }
                }

                if (isenemy)
                {
                    // Taunting units come first, because true sorts above false in descending
                    // order, and ties are broken by distance from the bullet's own position rather
                    // than from lastjump; e.g. a taunting unit 2.4 away beats a non-taunting one
                    // 0.5 away.
                    var orderedEnemies = enemies
        .Select(enemy => new { GameObject = enemy, EnemyComponent = enemy.GetComponent<Enemy>() })
        .OrderByDescending(x => x.EnemyComponent.isTaunt) // 优先按isTaunt的值排序
        .ThenBy(x => Vector3.Distance(x.GameObject.transform.position, transform.position)) // 然后按与当前位置的距离排序
        .Select(x => x.GameObject)
        .ToList();

                    enemies = orderedEnemies;

                }
                else
                {
                    // This mode ignores taunt and sorts only by distance from the bullet.
                    var orderedEnemies = enemies
       .Select(enemy => new { GameObject = enemy, EnemyComponent = enemy.GetComponent<Enemy>() })
.OrderBy(x => Vector3.Distance(x.GameObject.transform.position, transform.position)) // 按与当前位置的距离排序
       .Select(x => x.GameObject)
       .ToList();

                    enemies = orderedEnemies;
                }
                if (enemies.Count == 0)
                {
                    return;
                }
                if (enemies.Count > 0)
                {
                    // Only the top-ranked candidate joins the chain.
                    targetenemies.Add(enemies[0]);
                }


            }
        }
    }
    /// <summary>
    /// Starts at index 1 because the primary target at index 0 was already damaged in Update.
    /// </summary>
    private void ApplyDamageToTargets()
    {
        if (isenemy)
        {
            // 对于第一个敌人，由于enemy已经是攻击源，从第二个敌人开始计算伤害递减
            for (int i = 1; i < targetenemies.Count; i++)
            {
                if (targetenemies[i] != null)
                {
                    // Damage falls by 15% per bounce: 0.85^i gives 0.85, 0.7225 and about 0.614 of
                    // current attack for the three bounces, e.g. 100 attack deals 85, 72.25 and
                    // 61.4.
                    float damageMultiplier = Mathf.Pow(0.85f, i);
                    Enemy targetEnemy = targetenemies[i].GetComponent<Enemy>();
                    if (targetEnemy != null)
                    {
                        Instantiate(damageeffect, targetenemies[i].transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                        targetEnemy.TakeDamage(enemy, enemy.currentATK * damageMultiplier, DAMAGETYPE.MAGIC);
                        targetEnemy.GetControlled(CONTROLTYPE.HANLENG, 4.5f);
                    }
                }
            }
        }
        else
        {
            // Bounces in the other mode use a flat 10% of attack with no falloff, and the same
            // add-or-refresh XuesiBuff rule as the primary hit.
            for (int i = 1; i < targetenemies.Count; i++)
            {
                if (targetenemies[i] != null)
                {
                    Enemy targetEnemy = targetenemies[i].GetComponent<Enemy>();
                    if (targetEnemy != null)
                    {
                        Instantiate(damageeffect, targetenemies[i].transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                        targetEnemy.TakeDamage(enemy, enemy.currentATK* 0.1f, DAMAGETYPE.MAGIC);
                        if (targetenemies[i].GetComponent<XuesiBuff>() == null)
                        {
                            targetenemies[i].AddComponent<XuesiBuff>(); // 添加 XuesiBuff 到被攻击的敌人
                        }
                        else
                        {
                            targetenemies[i].GetComponent<XuesiBuff>().timer = 10f;
                        }
                    }
                }
            }

        }


    }
    /// <summary>
    /// Flight time is distance over bulletFlySpeed, e.g. 3 units at 10 per second is 0.3 s.
    /// </summary>
    private float CalculateFlightTime()
    {
        float distance = Vector3.Distance(transform.position, targetPosition);

        // 根据速度计算总飞行时间
        return distance / bulletFlySpeed;
    }

    /// <summary>
    /// Linear interpolation from start to end by t; there is no height term.
    /// </summary>
    private Vector3 CalculateParabolaPosition(Vector3 start, Vector3 end, float t)
    {
        Vector3 horizontalDirection = end - start;
        float horizontalDistance = Vector3.Distance(end, start);
      

        return start + horizontalDirection * t;
    }

    /// <summary>
    /// Resizes the line to one vertex per chain entry in hit order, so it traces the path from the
    /// primary target to the last bounce.
    /// </summary>
    private void UpdateLineRendererPositions()
    {
        // 确保lineRenderer不为null且targetenemies不为空
        if (lineRenderer == null || targetenemies.Count == 0)
        {
            return;
        }

        // 设置lineRenderer的顶点数量为targetenemies的数量
        lineRenderer.positionCount = targetenemies.Count;

        // 遍历targetenemies列表，设置每个顶点的位置
        for (int i = 0; i < targetenemies.Count; i++)
        {
            if (targetenemies[i] != null)
            {
                // 使用每个敌人的当前位置更新lineRenderer的顶点位置
                lineRenderer.SetPosition(i, targetenemies[i].transform.position);
            }
        }
    }
    /// <summary>
    /// Waits 0.6 s so the chain line and effects stay visible before the object is removed.
    /// </summary>
    private IEnumerator WaitDestroy()
    {
        yield return new WaitForSeconds(0.6f);
        Destroy(gameObject);
    }
}
