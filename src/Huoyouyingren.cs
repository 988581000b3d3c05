/*
 * Runs one unit's stealth, its attack-interval buff and its magic melee attack. Each frame Update
 * collects same-faction units that carry Huoyouweidui or Huoyouheti. While any of them is within
 * 1.7, it lowers enemyBUFF.ATIADNUM by 1.2, and it undoes that once none is in range. Stealth
 * (enemy.isYinni) starts on, drops whenever EnemyMove reports a blocking unit, and returns after 3
 * s unblocked. The attack cycle works like Huoyouweidui's: Update starts WaitDamage when the
 * target is in range and the cooldown is over, and the coroutine shows a slash and then deals
 * magic damage after the scaled delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Huoyouyingren : MonoBehaviour
{
    public Enemy enemy;
    public EnemyBUFF enemyBUFF;
    public EnemyAttack enemyAttack;
    public GameObject spine;
    public Animator animator;
    public EnemyMove enemyMove;

    public List<GameObject> target;
    public bool alive = false;

    private Coroutine attackcoroutine;
    public float attackdamagetime;
    public float atkmotivationtime;
    public float attackTimer;
    public float atkmotivationtimer;

    public List<GameObject> weidui;
    public bool iseffect;
    /// <summary>
    /// Records whether the 1.2 change is applied, so the change is made once when a unit comes into
    /// range and reversed once when none is left, not on every frame.
    /// </summary>
    public bool isjiagongsu;
    public GameObject yinni;
    public GameObject jiagongsu;
    /// <summary>
    /// Seconds spent unblocked while out of stealth. It is only reset when stealth returns, so time
    /// counted before a new block carries over.
    /// </summary>
    public float huifuyinnitimer;

    public GameObject daoguang;
    [Range(0f, 1.0f)]
    public float atkeffectrate;

    public AudioSource audioSource;

    void Start()
    {
        AudioManager.Instance.AddAudioSource(audioSource);
        enemyBUFF = gameObject.GetComponent<EnemyBUFF>();
        enemyAttack = gameObject.GetComponent<EnemyAttack>();
        enemy = gameObject.GetComponent<Enemy>();
        spine = enemy.spine;
        animator = spine.GetComponent<Animator>();
        enemyMove = gameObject.GetComponent<EnemyMove>();

        atkmotivationtime = enemyAttack.atkmotivationtime;
        attackdamagetime = enemyAttack.attackdamagetime;
        alive = true;
        if (enemy.faction == FACTION.BLUE)
        {
            target = EnemyManager.Instance.RedEnemies;
        }

        if (enemy.faction == FACTION.RED)
        {
            target = EnemyManager.Instance.BlueEnemies;
        }

        enemy.isYinni = true;
    }

    void Update()
    {
        CheckWeidui();
        CheckRange();
        if(iseffect)
        {
            if(!isjiagongsu)
            {
                enemyBUFF.ATIADNUM -= 1.2f;
                isjiagongsu = true;
                jiagongsu.SetActive(true);
            }

        }else
        {
            if(isjiagongsu)
            {
                enemyBUFF.ATIADNUM += 1.2f;
                isjiagongsu = false;
                jiagongsu.SetActive(false);
            }
        }

        // Any block breaks stealth at once, and because this check runs every frame, the unit
        // stays visible for the whole time it is blocked.
        if(enemyMove.BlockUnit != null)
        {
            enemy.isYinni = false;
        }

        if(enemyMove.BlockUnit == null && !enemy.isYinni)
        {
            huifuyinnitimer += Time.deltaTime;
            // For example, at 60 fps the timer passes 3 after about 180 unblocked frames; stealth
            // then returns and the count starts again from zero.
            if(huifuyinnitimer >= 3f)
            {
                enemy.isYinni = true;
                huifuyinnitimer = 0;
            }
        }

        // Checked after the restore step, so a dead unit never ends the frame in stealth even if
        // its timer has just passed 3.
        if(!enemy.alive)
        {
            enemy.isYinni = false;
        }

        if(enemy.isYinni)
        {
            yinni.SetActive(true);
        }else
        {
            yinni.SetActive(false);
        }

        // StopAllCoroutines also ends a pending WaitDamage, so a swing that was started never
        // lands while the unit is stunned or frozen.
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0;
            atkmotivationtimer = 0;
        }

        if (attackTimer > 0 && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            if (attackcoroutine != null)
            {
                StopCoroutine(attackcoroutine);
            }
            animator.SetTrigger("Xuanyun");
        }

        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0f && !enemy.isxuanyun && !enemy.isdongjie)
        {
            // Returning here skips the countdown, the copy into EnemyAttack and the death check
            // below for as long as the unit stays iszhanli and blocked.
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                return;
            }
            Attack();
            attackTimer = enemy.currentATI;
            atkmotivationtimer = atkmotivationtime;
        }
        if (attackTimer > 0)
        {
            attackTimer -= Time.deltaTime;
        }

        if (atkmotivationtimer > 0)
        {
            atkmotivationtimer -= Time.deltaTime;
        }
        enemyAttack.attackTimer = attackTimer;
        enemyAttack.atkmotivationtimer = atkmotivationtimer;

        if (enemy.alive == false && alive == true)
        {
            alive = false;
            StopAllCoroutines();
        }

        if (enemy.isxuanyun || enemy.isdongjie)
        {
            animator.speed = 0;
        }
    }

    void Attack()
    {
        animator.SetBool("IsMoving", false);
        enemyMove.SetClip();
        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));
    }

    /// <summary>
    /// The waits scale by currentATI / BASEATI and the animator plays at the inverse rate. For
    /// example, with BASEATI 1 and currentATI 2, the speed is 0.5 and a 0.6 s delay becomes 1.2 s;
    /// with atkeffectrate 0.5 the slash appears at 0.6 s.
    /// </summary>
    IEnumerator WaitDamage(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        animator.SetTrigger("Attack");
        animator.speed = enemy.BASEATI / enemy.currentATI;
        yield return new WaitForSeconds(time * atkeffectrate * enemy.currentATI / enemy.BASEATI);
        // No sound plays when the slash appears; audioSource plays only when the hit lands.
        InsDaoguang();
        yield return new WaitForSeconds(time * (1 - atkeffectrate) * enemy.currentATI / enemy.BASEATI);
        if (target != null && target.GetComponent<Enemy>().alive)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                yield break;
            }

            Enemy enemyComponent = target.GetComponent<Enemy>();
            // A positive mabitimes spends one charge on TriggerShockEffect instead of this magic
            // hit.
            if(enemy.mabitimes == 0)
            {
                Instantiate(EnemyManager.Instance.damageeffectpurple, target.transform.position + new Vector3(0,0.3f,0.3f), Quaternion.identity);
                audioSource.Play();
                enemyComponent.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.MAGIC);
            }
            if(enemy.mabitimes > 0)
            {
                enemy.TriggerShockEffect();
                enemy.mabitimes--;
                yield return null;
            }
        }
        else
        {
            // The target was lost during the wind-up, so every timer, including the ones in
            // EnemyAttack, is zeroed so the next target can be attacked at once.
            animator.SetTrigger("Xuanyun");
            attackTimer = 0;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
        }
    }

    void CheckWeidui()
    {
        weidui.Clear();
        if(enemy.faction == FACTION.RED)
        {
            foreach(GameObject o in EnemyManager.Instance.RedEnemies)
            {
                if(o.GetComponent<Huoyouweidui>() != null || o.GetComponent<Huoyouheti>() != null)
                {
                    weidui.Add(o);
                }
            }
        }else
        {
            foreach (GameObject o in EnemyManager.Instance.BlueEnemies)
            {
                if (o.GetComponent<Huoyouweidui>() != null || o.GetComponent<Huoyouheti>() != null)
                {
                    weidui.Add(o);
                }
            }
        }
    }

    /// <summary>
    /// Huoyouweidui uses the same 1.7 radius to look for this unit, so the two come into each
    /// other's range at the same distance.
    /// </summary>
    void CheckRange()
    {
        iseffect = false;
        if(weidui.Count > 0)
        {
            foreach(GameObject o in weidui)
            {
                if(Vector3.Distance(o.transform.position , gameObject.transform.position) <= 1.7f)
                {
                    iseffect = true;
                }
            }
        }
    }

    void InsDaoguang()
    {
        GameObject o = Instantiate(daoguang, gameObject.transform.position, Quaternion.identity);
        // The slash is mirrored to match the sign of the spine's x scale, and only while a target
        // exists.
        if(enemyMove.closestTarget != null)
        {
            if(spine.transform.localScale.x > 0)
            {
                o.transform.localScale = new Vector3(1, 1, 1);
            }else
            {
                o.transform.localScale = new Vector3(-1, 1, 1);
            }
        }
    }
}
