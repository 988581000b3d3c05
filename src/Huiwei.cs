/*
 * Runs a melee unit that starts with a 10002-point magic shield and a 1750 DEFADNUM bonus. It
 * shows one of three effects by how much shield remains. Once the shield is gone, it gives up the
 * defense bonus and adds a MOVESPEEDAD buff, a single time. Its attack loop works like the other
 * unit scripts: Update checks target state, range and the attack timer, starts WaitDamage, counts
 * both timers down and copies them to EnemyAttack. WaitDamage scales animation speed and hit delay
 * by currentATI over BASEATI and deals physical damage when the swing completes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Huiwei : MonoBehaviour
{
    //组件
    public Enemy enemy;
    public EnemyBUFF enemyBUFF;
    public EnemyAttack enemyAttack;
    public GameObject spine;
    public Animator animator;
    public EnemyMove enemyMove;

    public List<GameObject> target;
    public bool alive;

    // 攻击相关
    Coroutine attackcoroutine;
    public float attackdamagetime;
    public float atkmotivationtime;
    public float attackTimer = 0f;
    public float atkmotivationtimer = 0f;

    //技能相关
    public GameObject effect1;
    public GameObject effect2;
    public GameObject effect3;
    /// <summary>
    /// Tracks whether the 1750 DEFADNUM bonus is still applied, so its removal in Update runs only
    /// once.
    /// </summary>
    private bool isadddef;
    public AudioSource audioSource;

    private void Start()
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

        //targetlist
        if (enemy.faction == FACTION.BLUE)
        {
            target = EnemyManager.Instance.RedEnemies;
        }
        if (enemy.faction == FACTION.RED)
        {
            target = EnemyManager.Instance.BlueEnemies;
        }

        //技能相关
        enemy.currentMagicShield = 10002;
        // The shield and the defense bonus are set together; the removal in Update subtracts the
        // same 1750.
        enemyBUFF.DEFADNUM += 1750;
        isadddef = true;
    }


    void Update()
    {
        //护盾特效
        if (enemy.currentMagicShield > 6668)
        {
            // The shield is shown in thirds of its 10002 start: above 6668 shows effect1, above
            // 3334 effect2, above 0 effect3. For example, 5000 shows effect2 and 0 hides all
            // three.
            effect1.SetActive(true);
            effect2.SetActive(false);
            effect3.SetActive(false);
        }
        else if (enemy.currentMagicShield > 3334)
        {
            effect2.SetActive(true);
            effect1.SetActive(false);
            effect3.SetActive(false);
        }
        else if (enemy.currentMagicShield > 0)
        {
            effect3.SetActive(true);
            effect2.SetActive(false);
            effect1.SetActive(false);
        }
        else
        {
            effect1.SetActive(false);
            effect2.SetActive(false);
            effect3.SetActive(false);
        }

        if (enemy.currentMagicShield <= 0 && isadddef == true)
        {
            isadddef = false;
            enemyBUFF.DEFADNUM -= 1750f;
            // The buff is passed float.MaxValue as its second argument and is added once, on the
            // first frame the shield is at or below zero.
            enemyBUFF.AddBUFF(2,float.MaxValue, BUFFTYPE.MOVESPEEDAD);
        }


        //检查硬直
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            // While isxuanyun or isdongjie is set, any running swing is cancelled and both timers
            // are zeroed.
            StopAllCoroutines();
            attackTimer = 0f;
            atkmotivationtimer = 0f;
        }
        if (attackTimer > 0 && enemy.iszhanli == true && enemyMove.BlockUnit != null)
        {
            attackTimer = 0f;
            if (attackcoroutine != null)
            {
                StopCoroutine(attackcoroutine);
            }
            animator.SetTrigger("Xuanyun");
        }
        // 攻击
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable &&
            !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) &&
            Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0f && !enemy.isxuanyun && !enemy.isdongjie)
        {
            // Returning here skips the timer countdown and the EnemyAttack sync for this frame.
            if (enemy.iszhanli == true && enemyMove.BlockUnit != null)
            {
                return;
            }
            Attack();
            // WaitDamage sets these timers again after 0.01 s, rescaling the motivation time by
            // currentATI over BASEATI.
            attackTimer = enemy.currentATI;
            atkmotivationtimer = atkmotivationtime;
        }

        // 更新攻击计时器
        if (attackTimer > 0)
        {
            attackTimer -= Time.deltaTime;
        }

        //更新激励计时器
        if (atkmotivationtimer > 0)
        {
            atkmotivationtimer -= Time.deltaTime;
        }

        enemyAttack.attackTimer = attackTimer;
        enemyAttack.atkmotivationtimer = atkmotivationtimer;

        // 检查是否死亡
        if (!enemy.alive && alive)
        {
            alive = false;
            StopAllCoroutines();
        }

        //检查是否眩晕
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            animator.speed = 0f;
        }
    }



    // 具体攻击
    void Attack()
    {
        animator.SetBool("IsMoving", false);
        enemyMove.SetClip();
        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));

    }

    //增加动画资源不符时加速和减速
    IEnumerator WaitDamage(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
        atkmotivationtimer = (atkmotivationtime * enemy.currentATI) / enemy.BASEATI;
        animator.SetTrigger("Attack");
        animator.speed = enemy.BASEATI / enemy.currentATI;
        // The hit comes after a single wait. With time 0.5, currentATI 2 and BASEATI 1, it waits 1
        // s while the animator plays at 0.5 speed.
        yield return new WaitForSeconds((time) * enemy.currentATI / enemy.BASEATI);


        //检查目标是否存活
        if (target != null && target.GetComponent<Enemy>().alive)
        {
            if (enemy.iszhanli == true && enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                // The swing is cancelled and no hit lands.
                yield break;
            }
            Enemy targetenemy = target.GetComponent<Enemy>();
            
            // Sound, hit effect and damage occur only when mabitimes is zero; a positive count
            // triggers the shock effect and uses one charge instead.
            if (enemy.mabitimes == 0)
            {
                audioSource.Play();
                Instantiate(EnemyManager.Instance.damageeffectyellow, target.transform.position + new Vector3(0f, 0.3f, 0.3f), Quaternion.identity);
                targetenemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
                
            }
            if (enemy.mabitimes > 0)
            {
                enemy.TriggerShockEffect();
                enemy.mabitimes--;
                yield return null;
            }

        }
        else
        {
            // If the target died or was destroyed mid-swing, all four timer values are zeroed so a
            // new attack can start on the next frame.
            animator.SetTrigger("Xuanyun");
            attackTimer = 0;
            atkmotivationtimer = 0;
            //如果第一个激励计时器判断错误，则重置第二个激励计时器
            enemyAttack.atkmotivationtimer = 0f;
            enemyAttack.attackTimer = 0f;
        }
    }


}
