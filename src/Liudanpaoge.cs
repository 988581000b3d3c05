/*
 * Runs a unit that opens with a ranged shot and then fights in melee; nothing in this class sets
 * isfar back to true. While isfar holds, Attack scans EnemyMove's targets, ranks them and starts
 * WaitInstantiate, which fires a LiudanpaoBullet at the top one for twice currentATK. That shot
 * switches the unit to melee, shrinks BASEATDS and adds a move-speed buff. Afterwards Attack
 * starts WaitDamage, which spawns a slash effect part way through the swing and then deals
 * physical damage to the captured closest target. Timers are mirrored into EnemyAttack each frame,
 * and stun or freeze cancels all running coroutines.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Unity.VisualScripting;
using UnityEngine;
using UnityEngine.PlayerLoop;

public class Liudanpaoge : MonoBehaviour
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
    [Range(0, 1)]
    public float atkeffectrate;
    public GameObject aeffect;
    public GameObject daoguang;
    /// <summary>
    /// Selects the ranged opener in Attack; cleared once the ranged shot fires.
    /// </summary>
    public bool isfar;
    /// <summary>
    /// Wind-up before the ranged shot, scaled by currentATI / BASEATI just like attackdamagetime.
    /// </summary>
    public float farattackdamagetime;
    public List<GameObject> enemies;
    public GameObject Bullet;
    public GameObject inspoint;
    public AudioSource audioSource;
    public AudioSource audioSource2;
    public AudioClip audioClip;
    void Start()
    {
        AudioManager.Instance.AddAudioSource(audioSource);
        AudioManager.Instance.AddAudioSource(audioSource2);
        enemyBUFF = this.gameObject.GetComponent<EnemyBUFF>();
        enemyAttack = this.gameObject.GetComponent<EnemyAttack>();
        enemy = this.gameObject.GetComponent<Enemy>();
        spine = enemy.spine;
        animator = spine.GetComponent<Animator>();
        enemyMove = this.gameObject.GetComponent<EnemyMove>();
        alive = true;
        atkmotivationtime = enemyAttack.atkmotivationtime;
        attackdamagetime = enemyAttack.attackdamagetime;
        if (enemy.faction == FACTION.BLUE)
        {
            target = EnemyManager.Instance.RedEnemies;
        }
        if (enemy.faction == FACTION.RED)
        {
            target = EnemyManager.Instance.BlueEnemies;
        }
        isfar = true;

    }

    // Update is called once per frame
    void Update()
    {
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0;
            atkmotivationtimer = 0;
        }

        if (attackTimer > 0)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                if (attackcoroutine != null)
                {
                    StopCoroutine(attackcoroutine);
                }
                animator.SetTrigger("Xuanyun");
            }
        }
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f)
        {
            //同时必须距离最近目标够近
            if (attackTimer <= 0 && isfar == true && !enemy.isxuanyun && !enemy.isdongjie)
            {
                if (enemy.iszhanli && enemyMove.BlockUnit != null)
                {
                    return;
                }

                Attack();
                // These assignments run after Attack returns, so on the ranged path they replace
                // the 1.7 values Attack sets.
                attackTimer = enemy.currentATI;
                atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
            }
            if (attackTimer <= 0 && isfar == false && !enemy.isxuanyun && !enemy.isdongjie)
            {
                if (enemy.iszhanli && enemyMove.BlockUnit != null)
                {
                    return;
                }
                Attack();
                attackTimer = enemy.currentATI;
                atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
            }

        }
        if (attackTimer > 0)
        {
            attackTimer -= Time.deltaTime;
        }
        if (atkmotivationtimer > 0)
        {
            atkmotivationtimer -= Time.deltaTime;
        }
        //为了EnemyMove脚本能获取动画剪辑相关信息
        enemyAttack.attackTimer = attackTimer;
        enemyAttack.atkmotivationtimer = atkmotivationtimer;


        if (!enemy.alive && alive)
        {
            alive = false;
            StopAllCoroutines();
        }
        // Re-sets the Skill trigger every frame while the unit is in melee mode.
        if (!isfar)
        {
            animator.SetTrigger("Skill");

        }



        if (enemy.isxuanyun || enemy.isdongjie)
        {
            animator.speed = 0;
        }
    }

    void Attack()
    {

        enemyMove.SetClip();






        if (isfar)
        {

            attackTimer = 1.7f;
            atkmotivationtimer = 1.7f;
            animator.speed = enemy.BASEATI / enemy.currentATI;


            enemies.Clear();
            // Keeps only live entries within currentATDS + 0.4 that are neither untargetable nor
            // isYinni; an empty result zeroes all timers so Update can retry.
            foreach (GameObject item in enemyMove.target)
            {
                if (item == null)
                {
                    continue;
                }
                if (Vector3.Distance(item.transform.position, this.transform.position) > enemy.currentATDS + 0.4f)
                {
                    continue;
                }
                if (item.GetComponent<Enemy>().isUntargetable || item.GetComponent<Enemy>().isYinni)
                {
                    continue;
                }
                enemies.Add(item);
            }
            if (enemies.Count == 0)
            {
                attackTimer = 0;
                atkmotivationtimer = 0;
                enemyAttack.atkmotivationtimer = 0;
                enemyAttack.attackTimer = 0;
                return;
            }
            animator.SetBool("IsMoving", false);
            animator.SetTrigger("Attack");
            // Ranks units blocked by this one first, then taunting units, then the nearest, so
            // index 0 is the one shot at.
            enemies = enemies
    .Select(enemyGameObject => new { GameObject = enemyGameObject, EnemyComponent = enemyGameObject.GetComponent<Enemy>(), EnemyMoveComponent = enemyGameObject.GetComponent<EnemyMove>() })
    .Where(x => x.EnemyComponent != null)
    .OrderByDescending(x => x.EnemyMoveComponent != null && x.EnemyMoveComponent.BlockUnit == this.gameObject)
    .ThenByDescending(x => x.EnemyComponent.isTaunt)
    .ThenBy(x => Vector3.Distance(x.GameObject.transform.position, this.transform.position))
    .Select(x => x.GameObject)
    .ToList();



            // Both counts fire at the top-ranked unit only.
            if (enemies.Count == 1)
            {
                attackcoroutine = StartCoroutine(WaitInstantiate(farattackdamagetime, enemies[0]));

            }
            else if (enemies.Count >= 2)
            {
                attackcoroutine = StartCoroutine(WaitInstantiate(farattackdamagetime, enemies[0]));

            }




        }
        else
        {

            animator.SetBool("IsMoving", false);
            // The melee hit targets the closest target as captured now, even if EnemyMove picks
            // another one before the damage lands.
            attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));

        }






    }


    /// <summary>
    /// The slash spawns at this unit's position. When a closest target exists, it is mirrored on x
    /// to match the sign of the spine's x scale; otherwise it keeps the prefab's scale.
    /// </summary>
    void InsDaoguang()
    {
        GameObject slash = Instantiate(daoguang, this.gameObject.transform.position, Quaternion.identity);
        if (enemyMove.closestTarget != null)
        {
            if (spine.transform.localScale.x > 0)
            {
                slash.transform.localScale = new Vector3(1, 1, 1);
            }
            else
            {
                slash.transform.localScale = new Vector3(-1, 1, 1);
            }
        }

    }


    /// <summary>
    /// Only a null target skips the shot, and then isfar stays true, so the next attack takes the
    /// ranged path again.
    /// </summary>
    IEnumerator WaitInstantiate(float time, GameObject target)
    {

        yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI);
        if (enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            yield break;
        }




        if (enemy.mabitimes == 0)
        {
            if (target != null)
            {
                aeffect.SetActive(true);
                audioSource.Play();
                GameObject ldpb = Instantiate(Bullet, inspoint.transform.position, Quaternion.identity);
                ldpb.GetComponent<LiudanpaoBullet>().audioClip=audioClip;
                ldpb.GetComponent<LiudanpaoBullet>().enemy = enemy;
                ldpb.GetComponent<LiudanpaoBullet>().target = target.transform.position;
                // Twice currentATK, read when the shot fires rather than when Attack ran.
                ldpb.GetComponent<LiudanpaoBullet>().atk = enemy.currentATK * 2;

                // From here on, Attack takes the melee path; enemy.isFar and BASEATDS are changed
                // alongside so other components see the new mode and a range of 0.6.
                isfar = false;
                enemy.isFar = false;
                enemy.BASEATDS = 0.6f;
                // The buff is given a duration of float.MaxValue.
                enemyBUFF.AddBUFF(2, float.MaxValue, BUFFTYPE.MOVESPEEDAD);
                animator.SetBool("IsMoving", false);
                animator.SetTrigger("Skill");
            }
        }

        if (enemy.mabitimes > 0)
        {
            enemy.TriggerShockEffect();
            enemy.mabitimes--;
            yield return null;
        }
    }

    /// <summary>
    /// The two waits after the 0.01 s delay add up to time × currentATI / BASEATI. Example:
    /// attackdamagetime 1.0, atkeffectrate 0.4, currentATI 2 and BASEATI 1 put the slash at 0.81 s
    /// and the damage at 2.01 s.
    /// </summary>
    IEnumerator WaitDamage(float time, GameObject target)
    {

        yield return new WaitForSeconds(0.01f);
        animator.SetTrigger("Attack");
        attackTimer = enemy.currentATI;
        atkmotivationtimer =atkmotivationtime* enemy.currentATI / enemy.BASEATI;
        animator.speed = enemy.BASEATI / enemy.currentATI;

        yield return new WaitForSeconds(time*atkeffectrate * enemy.currentATI / enemy.BASEATI);

        InsDaoguang();


        yield return new WaitForSeconds(time * (1-atkeffectrate) * enemy.currentATI / enemy.BASEATI);


        // Checked only after the full delay; a gone or dead target abandons the swing and clears
        // the timers here and in EnemyAttack.
        if (target != null && target.GetComponent<Enemy>().alive)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                yield break;
            }
            Enemy enemyAcomponet = target.GetComponent<Enemy>();
            if (enemy.mabitimes == 0)
            {
                audioSource2.Play();
                Instantiate(EnemyManager.Instance.damageeffectknife, target.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                enemyAcomponet.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
            }
            if (enemy.mabitimes > 0)
            {
                // A pending shock charge replaces the damage and is spent.
                enemy.TriggerShockEffect();
                enemy.mabitimes--;
                yield return null;
            }

        }
        else
        {
            animator.SetTrigger("Xuanyun");
            attackTimer = 0;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
        }


    }
}
