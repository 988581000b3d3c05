/*
 * Drives a ranged unit that alternates normal shots with a charged area skill. Start caches
 * sibling components, picks the opposing faction's list, and adds an automatic EnemySP starting at
 * 10 with max 25. Each Update does several things in turn: it fires Skill when the attack timer is
 * idle and SP has dropped to zero, cancels work under isxuanyun or isdongjie, and starts Attack
 * when the closest target is alive, targetable and in range. It also ticks the timers, mirrors
 * them into EnemyAttack, and keeps skillBullet shown at xulitarget while charging. Attack fires
 * vvanBullet after a delay scaled by attack speed, and the skill detonates through vvanSkill after
 * a fixed sequence.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Animations;
using UnityEngine.SceneManagement;

public class vvan : MonoBehaviour
{
    public Enemy enemy;
    public EnemyBUFF enemyBUFF;
    public EnemyAttack enemyAttack;
    public GameObject spine;
    public Animator animator;
    public EnemyMove enemyMove;
    public List<GameObject> target;
    public bool alive;
    private Coroutine attackcoroutine;

    public float attackdamagetime;
    public float atkmotivationtime;


    public float attackTimer;
    public float atkmotivationtimer;
    public List<GameObject> enemies;


    public GameObject Bullet;
    public GameObject inspoint;

    public EnemySP enemysp;
    public float skillduration;
    public GameObject skillBullet;
    public bool isXuli;

    public Vector3 xulitarget;
    public GameObject explodeeffect;

    public AudioSource audioSource;
    public AudioSource audioSource2;
    public AudioSource audioSource3;
    private void Start()
    {
        AudioManager.Instance.AddAudioSource(audioSource);
        AudioManager.Instance.AddAudioSource(audioSource2);
        AudioManager.Instance.AddAudioSource(audioSource3);
        enemyBUFF = gameObject.GetComponent<EnemyBUFF>();
        enemyAttack = gameObject.GetComponent<EnemyAttack>();
        enemy = this.gameObject.GetComponent<Enemy>();
        spine = enemy.spine;
        animator = spine.GetComponent<Animator>();
        enemyMove = gameObject.GetComponent<EnemyMove>();
        alive = true;


        // Animation timings are copied from EnemyAttack once. Later changes to that component's
        // values are not picked up.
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

        // Adding the SP component here means every instance builds its own. SP starts at 10 of 25,
        // so the first skill waits until SP reaches 0.
        enemysp = gameObject.AddComponent<EnemySP>();
        enemysp.sptype = SPtype.AUTO;
        enemysp.SP = 10f;
        enemysp.MaxSP = 25f;
    }
    private void Update()
    {
        if(attackTimer <= 0f&&enemysp.SP<=0)
        {
            Skill();
        }
        // StopAllCoroutines also cancels a pending WaitSkillDamage. A skill interrupted this way
        // never deals its damage, and SP stays at the MaxSP value Skill already set.
        if (enemy.isxuanyun||enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0;
            atkmotivationtimer = 0;
        }
            // If the unit is iszhanli and blocked while an attack is cooling down, the cooldown
            // and the pending shot are cancelled and the Xuanyun animation plays.
            if (attackTimer > 0 && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            if (attackcoroutine != null)
            {
                StopCoroutine(attackcoroutine);
            }
            animator.SetTrigger("Xuanyun");
        }

        // The attack range has a 0.4 margin: with currentATDS 2.5, a target at 2.85 is attacked
        // and one at 2.9 is not. The unit's own grid cell must not be an obstacle.
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0 && !enemy.isxuanyun && !enemy.isdongjie)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                // Returning here skips the rest of Update for this frame, including the timer
                // countdown and the sync to EnemyAttack.
                return;
            }
            Attack();
        }
        if (attackTimer > 0)
        {
            attackTimer -= Time.deltaTime;
        }
        if (atkmotivationtimer > 0f)
        {
            atkmotivationtimer -= Time.deltaTime;
        }
        // EnemyAttack receives the timers every frame, so other components read the current
        // cooldown from there.
        enemyAttack.attackTimer = attackTimer;
        enemyAttack.atkmotivationtimer = atkmotivationtimer;
        if (!enemy.alive && alive)
        {
            alive = false;
            StopAllCoroutines();
        }
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            // Freezing the animator halts the clip in place. Attack resets animator.speed on the
            // next shot.
            animator.speed = 0f;
            isXuli = false;
            audioSource2.Stop();

        }

        // While isXuli is true, the skill marker is shown every frame and pinned at xulitarget,
        // which is the position recorded when the skill started, not the target's current
        // position.
        if (isXuli)
        {
            skillBullet.SetActive(true);
            skillBullet.GetComponent<vvanSkill>().SetPosition(xulitarget);
        }
        else
        {
            skillBullet.SetActive(false);
        }
    }
    private void Skill()
    {
        if(enemy.isxuanyun||enemy.isdongjie || !enemy.alive)
        {
            return;
        }
        enemyMove.SetClip();
        enemies.Clear();
        foreach (var enemyGameObject in enemyMove.target)
        {

            if (enemyGameObject == null)
            {
                continue;
            }

            // Candidate rules match Attack: within currentATDS + 0.4, not isUntargetable and not
            // isYinni. Null entries in enemyMove.target are skipped.
            if (Vector3.Distance(enemyGameObject.transform.position, transform.position) <= enemy.currentATDS+0.4f&&!enemyGameObject.GetComponent<Enemy>().isUntargetable && !enemyGameObject.GetComponent<Enemy>().isYinni)
            {
                enemies.Add(enemyGameObject);
            }
        }
        if(enemies.Count == 0)
        {
            return;
        }
        // Sort order: units blocked by this unit come first, then taunting units, then the
        // nearest. For example, a taunting unit at distance 1 ranks below a non-taunting unit that
        // this unit blocks at distance 2.
        enemies = enemies
            .Select(enemyGameObject => new
            {
                GameObject = enemyGameObject,        // 使用 gameObject 表示游戏对象
                EnemyComponent = enemyGameObject.GetComponent<Enemy>(),   // enemy 表示获取到的 Enemy 组件
                EnemyMoveComponent = enemyGameObject.GetComponent<EnemyMove>() // enemyMove 表示获取到的 EnemyMove 组件
            })
            .Where(x => x.EnemyComponent != null) // 确保 Enemy 组件不为 null
            .OrderByDescending(x => x.EnemyMoveComponent != null && x.EnemyMoveComponent.BlockUnit == gameObject) // 被自身阻挡的优先
            .ThenByDescending(x => x.EnemyComponent.isTaunt)                // 按嘲讽状态排序
            .ThenBy(x => Vector3.Distance(x.GameObject.transform.position, transform.position)) // 最近位置优先
           .Select(x => x.GameObject) // 根据最终排序后只选择 GameObject
            .ToList(); // 转换为 List<GameObject>
        audioSource2.Play();
        skillBullet.GetComponent<vvanSkill>().SetPosition(enemies[0].transform.position);
        xulitarget = enemies[0].transform.position;
        animator.SetBool("IsMoving",false);
        animator.SetTrigger("Skill");
        isXuli = true;
        // The 9 second lockout covers the whole skill sequence, which totals 6 + 0.9 + 0.1 + 0.5 =
        // 7.5 seconds, so no normal attack can start mid-skill.
        attackTimer = 9f;
        atkmotivationtimer = 9f;
        enemyAttack.atkmotivationtimer = 9f;
        StartCoroutine(WaitSkillDamage());
        // SP is refilled to MaxSP here and again at the end of WaitSkillDamage, so the next skill
        // needs SP to drain to zero again from 25.
        enemysp.SP = enemysp.MaxSP;
    }
    private IEnumerator WaitSkillDamage()
    {
        yield return new WaitForSeconds(6f);
        // The second Skill trigger comes 6 seconds into charging. The explosion effect follows 0.9
        // seconds later, and damage is applied 0.1 seconds after that, at skillBullet's position.
        animator.SetTrigger("Skill");
        yield return new WaitForSeconds(0.9f);
        Instantiate(explodeeffect, skillBullet.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.1f);
        skillBullet.GetComponent<vvanSkill>().Damage();
        audioSource3.Play();
        yield return new WaitForSeconds(0.5f);
        isXuli = false;
        enemysp.SP = enemysp.MaxSP;

    }
    private void Attack()
    {
        enemyMove.SetClip();
        // The animator speed is scaled inversely to the attack interval. For example, BASEATI 1
        // and currentATI 0.5 give speed 2, so the clip plays twice as fast.
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime;

        animator.speed = enemy.BASEATI/enemy.currentATI;
        enemies.Clear();
        foreach (var enemyGameObject in enemyMove.target)
        {

            if (enemyGameObject == null)
            {
                continue;
            }

            if (Vector3.Distance(enemyGameObject.transform.position, transform.position) <= enemy.currentATDS+0.4f && !enemyGameObject.GetComponent<Enemy>().isUntargetable && !enemyGameObject.GetComponent<Enemy>().isYinni)
            {
                enemies.Add(enemyGameObject);
            }
        }
        // With no valid target, all timers are zeroed at once, so Attack can be tried again on the
        // next frame.
        if(enemies.Count == 0)
        {
            attackTimer = 0;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
            return;
        }

        animator.SetBool("IsMoving", false);
        animator.SetTrigger("Attack");
        enemies = enemies
            .Select(enemyGameObject => new
            {
                GameObject = enemyGameObject,        // 使用 gameObject 表示游戏对象
                EnemyComponent = enemyGameObject.GetComponent<Enemy>(),   // enemy 表示获取到的 Enemy 组件
                EnemyMoveComponent = enemyGameObject.GetComponent<EnemyMove>() // enemyMove 表示获取到的 EnemyMove 组件
            })
            .Where(x => x.EnemyComponent != null) // 确保 Enemy 组件不为 null
            .OrderByDescending(x => x.EnemyMoveComponent != null && x.EnemyMoveComponent.BlockUnit == gameObject) // 被自身阻挡的优先
            .ThenByDescending(x => x.EnemyComponent.isTaunt)                // 按嘲讽状态排序
            .ThenBy(x => Vector3.Distance(x.GameObject.transform.position, transform.position)) // 最近位置优先
           .Select(x => x.GameObject) // 根据最终排序后只选择 GameObject
            .ToList(); // 转换为 List<GameObject>

        if(enemies.Count == 1)
        {
            // Only the first target in sorted order is shot, whether one or several are in range.
            attackcoroutine = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[0]));
        }
        else if (enemies.Count >= 2)
        {
            attackcoroutine = StartCoroutine(WaitInstantiate(attackdamagetime,enemies[0]));
        }

    }
    private IEnumerator WaitInstantiate(float time, GameObject target)
    {
        // The damage delay is scaled by the same ratio as the animation. attackdamagetime 0.6 with
        // currentATI 0.5 and BASEATI 1 waits 0.3 seconds, matching the doubled clip speed.
        yield return new WaitForSeconds(time*enemy.currentATI/enemy.BASEATI);
        if (enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            yield break;
        }
            if (enemy.mabitimes == 0)
        {
            if (target != null && target.GetComponent<Enemy>().alive)
            {
                audioSource.Play();
                GameObject obj = Instantiate(Bullet, inspoint.transform.position, Quaternion.identity);
                obj.GetComponent<vvanBullet>().enemy = this.enemy;
                obj.GetComponent<vvanBullet>().targetenemy = target.GetComponent<Enemy>();
                // The aim point is offset 0.3 up and 0.3 along z from the target. The owner and
                // the target component are passed so the bullet can deal damage on arrival.
                obj.GetComponent<vvanBullet>().target = target.transform.position + new Vector3(0f, 0.3f, 0.3f);
                obj.GetComponent<vvanBullet>().atk = enemy.currentATK;
            }
            else
            {
                // If the target died or vanished during the wind-up, no bullet is spawned and the
                // cooldown is cleared, so the unit can attack again right away.
                animator.SetTrigger("Xuanyun");
                attackTimer = 0;
                atkmotivationtimer = 0;
                enemyAttack.atkmotivationtimer = 0;
                enemyAttack.attackTimer = 0;
            }
        }
        // While mabitimes is positive, the shot is replaced by a shock effect and one count is
        // used up. No bullet is spawned on that attack.
        if (enemy.mabitimes > 0)
        {
            enemy.TriggerShockEffect();
            enemy.mabitimes--;
            yield return null;
        }
    }
}
