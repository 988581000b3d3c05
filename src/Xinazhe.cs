/*
 * Runs a melee unit whose first attack is special. While isfirst is true, Update calls Skill;
 * WaitSkill then sets the target's currentHP to zero unless it is invincible, gives this unit +700
 * DEFADNUM and -0.3 MOVESPEEDAD, and clears isfirst. From then on, Update calls Attack, and
 * WaitDamage deals normal physical damage with a slash effect. Both timers are set in Update and
 * again inside the coroutines, and copied to EnemyAttack every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Xinazhe : MonoBehaviour
{
    public Enemy enemy;
    public EnemyBUFF enemyBUFF;
    public EnemyAttack enemyAttack;
    public GameObject spine;
    public Animator animator;
    public EnemyMove enemyMove;
    public List<GameObject> target;
    public bool alive;
    Coroutine attackcoroutine;
    public float attackdamagetime;
    public float atkmotivationtime;
    public float attackTimer;
    public float atkmotivationtimer;
    /// <summary>
    /// Stays true until WaitSkill reaches a target that is alive and not invincible; until then,
    /// every attack tries the skill again.
    /// </summary>
    public bool isfirst;
    [Range(0f, 1f)]
    public float atkeffectrate;
    public GameObject daoguang;
    public GameObject skilleffect;
    public AudioSource audioSource;
    public AudioSource audioSource2;

    void Start()
    {
        //添加音频源
        AudioManager.Instance.AddAudioSource(audioSource);
        AudioManager.Instance.AddAudioSource(audioSource2);
        enemyBUFF = this.gameObject.GetComponent<EnemyBUFF>();
        enemyAttack = this.gameObject.GetComponent<EnemyAttack>();
        enemy = this.gameObject.GetComponent<Enemy>();
        spine = enemy.spine;
        animator = spine.GetComponent<Animator>();
        enemyMove = this.gameObject.GetComponent<EnemyMove>();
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
        isfirst = true;
    }

    void Update()
    {
        #region Debuff
        if (enemy.isxuanyun == true  || enemy.isdongjie == true)
        {
            this.StopAllCoroutines();
            attackTimer = 0;
            atkmotivationtimer = 0;
        }

        if (attackTimer > 0 && enemy.iszhanli == true && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            if (attackcoroutine != null)
            {
                StopCoroutine(attackcoroutine);
            }
            animator.SetTrigger("Xuanyun");
        }
        #endregion

        #region Attack
        if (enemy.alive == true && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive == true &&
            PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(this.gameObject.transform.position)) == false  &&
            enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable == false &&
            Vector3.Distance(enemyMove.closestTarget.transform.position, this.gameObject.transform.position) < enemy.currentATDS + 0.4f &&
            attackTimer <= 0 && enemy.isxuanyun == false && enemy.isdongjie == false)
        {
            if (enemy.iszhanli == true  && enemyMove.BlockUnit != null)
            {
                return;
            }
            // Picks the attack that fits isfirst; both coroutines overwrite the timers set just
            // below after 0.01s.
            if (isfirst == true)
            {
                Skill();
            }
            else
            {
                Attack();
            }

            attackTimer = enemy.currentATI;
            atkmotivationtimer = atkmotivationtime;
        }
        #endregion

        #region 计时器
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
        #endregion

        if (enemy.alive == false && alive == true)
        {
            alive = false;
            StopAllCoroutines();
        }
        if (enemy.isxuanyun == true  || enemy.isdongjie == true)
        {
            animator.speed = 0;
        }
    }

    void Attack()
    {
        animator.SetBool("IsMoving", false);
        enemyMove.SetClip();
        // Attack is only reached from Update when isfirst is false, so the sound plays on every
        // normal attack.
        if (isfirst == false)
        {
            audioSource.Play();
        }
        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));
    }

    void Skill()
    {
        animator.SetBool("IsMoving", false);
        enemyMove.SetClip();

        StartCoroutine(WaitSkill(attackdamagetime, enemyMove.closestTarget));
    }

    IEnumerator WaitDamage(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
        // Scaled by interval: atkmotivationtime 0.6 with currentATI 2 and BASEATI 1 gives 1.2, and
        // the animator speed becomes 0.5.
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        animator.SetTrigger("Attack");
        animator.speed = enemy.BASEATI / enemy.currentATI;

        // The slash appears after the atkeffectrate share of the scaled delay, and damage follows
        // after the rest.
        yield return new WaitForSeconds(time * atkeffectrate * enemy.currentATI / enemy.BASEATI);
        InsDaoguang();

        yield return new WaitForSeconds(time * (1 - atkeffectrate) * enemy.currentATI / enemy.BASEATI);

        //造成伤害
        if (target != null && target.GetComponent<Enemy>().alive == true)
        {
            Enemy targetenemy = target.GetComponent<Enemy>();
            #region 如果晕眩
            if (enemy.iszhanli == true && enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                yield break;
            }
            #endregion

            if (enemy.mabitimes == 0)
            {
                // Unlike the combo unit, these hits build no SP.
                targetenemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
                GameObject left = Instantiate(EnemyManager.Instance.damageeffectred, target.transform.position + new Vector3(0f, 0.3f, 0.3f), Quaternion.identity);
            }
            #region 麻痹状态
            if (enemy.mabitimes > 0)
            {
                enemy.TriggerShockEffect();
                enemy.mabitimes--;
                yield return null;
            }
            #endregion
        }
        else
        {
            //重新索敌
            animator.SetTrigger("Xuanyun");
            attackTimer = 0;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
        }
    }

    IEnumerator WaitSkill(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);
        // The skill uses the unscaled BASEATI cooldown and plays at speed 1, then waits the full
        // attackdamagetime with no effect split.
        attackTimer = enemy.BASEATI;
        atkmotivationtimer = atkmotivationtime;
        animator.speed = 1;
        animator.SetTrigger("Attack");
        yield return new WaitForSeconds(time);


        // If the target is gone by now, nothing happens and isfirst stays true.
        if (target != null && target.GetComponent<Enemy>().alive == true)
        {
            Enemy targetenemy = target.GetComponent<Enemy>();
            #region 天敌
            if (isfirst == true)
            {
                // An invincible target makes the skill fail: the timers are cleared so Update
                // retries on the next frame, and isfirst stays true.
                if (targetenemy.isinvincible == true)
                {
                    animator.SetTrigger("Xuanyun");
                    attackTimer = 0;
                    atkmotivationtimer = 0;
                    enemyAttack.atkmotivationtimer = 0;
                    enemyAttack.attackTimer = 0;
                    yield return null;
                }
                else
                {
                    skilleffect.SetActive(true);
                    audioSource2.Play();
                    // Sets currentHP straight to zero instead of calling TakeDamage.
                    targetenemy.currentHP = 0f;
                    animator.SetTrigger("Skill");

                    // These bonuses are applied only once, because isfirst is cleared just after.
                    enemyBUFF.DEFADNUM += 700;
                    enemyBUFF.MOVESPEEDAD -= 0.3f;

                    isfirst = false;
                }
            }
            #endregion
        }
    }

    void InsDaoguang()
    {
        // Spawns the slash at the unit's position and mirrors it on x to match the spine's facing.
        // With no closestTarget, the prefab keeps its own scale.
        if (daoguang != null)
        {
            GameObject daoguang1 = Instantiate(daoguang, this.gameObject.transform.position, Quaternion.identity);
            if (enemyMove.closestTarget != null)
            {
                if (spine.transform.localScale.x > 0)
                {
                    daoguang1.transform.localScale = new Vector3(1, 1, 1);
                }
                else
                {
                    daoguang1.transform.localScale = new Vector3(-1, 1, 1);
                }

            }
        }
    }
}
