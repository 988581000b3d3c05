/*
 * Drives one unit's combat each frame. It has an auto-charging skill that fires up to three
 * bullets, a normal attack that fires up to two, and reactions to being stunned, held while
 * blocked, or dying. Skill and Attack follow the same pattern: restart the cooldown timers,
 * collect targets in range, sort them, then start coroutines that spawn DiaolingBullet objects
 * after a delay scaled by currentATI. The timers are copied into EnemyAttack every frame. When the
 * Enemy dies, every Fubai in the team is sent Kuangbao.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Diaoling : MonoBehaviour
{
    #region 单位的变量

    public Enemy enemy;
    public EnemyBUFF enemyBUFF;
    public EnemyAttack enemyAttack;
    public GameObject spine;
    public Animator animator;
    public EnemyMove enemyMove;
    public List<GameObject> target;//对应阵营的target
    public bool alive; //死亡
    /// <summary>
    /// Holds only the two normal-attack coroutines, so Update can cancel them when the unit is held
    /// while blocked; skill coroutines are not stored here and are stopped only through
    /// StopAllCoroutines.
    /// </summary>
    private Coroutine[] attackcoroutines = new Coroutine[2];
    public float attackdamagetime; //攻击时间
    public float atkmotivationtime; //攻击动机时间
    /// <summary>
    /// Seconds until the next skill or attack may start; counted down in Update and mirrored into
    /// EnemyAttack every frame.
    /// </summary>
    public float attackTimer;
    public float atkmotivationtimer;
    public List<GameObject> enemies;
    public GameObject Bullet;
    public GameObject inspoint;
    public GameObject eye;
    public float skillinstime;
    /// <summary>
    /// Copied into enemysp.MaxSP in Start; after firing, Skill sets SP to MaxSP + 1.
    /// </summary>
    public float skillcd;
    public EnemySP enemysp;
    public int fubaicount;
    /// <summary>
    /// Guards Kuangbao so its buffs are added once, however often it is called.
    /// </summary>
    public bool iseffect;
    public GameObject kuangbao;
    public GameObject aeffect;
    public AudioSource audioSource;

    #endregion

    /// <summary>
    /// 获取组件
    /// </summary>
    void Start()
    {
        AudioManager.Instance.AddAudioSource(audioSource);
        enemyBUFF = gameObject.GetComponent<EnemyBUFF>();
        enemyAttack = gameObject.GetComponent<EnemyAttack>();
        enemy = gameObject.GetComponent<Enemy>();
        spine = enemy.spine;
        animator = spine.GetComponent<Animator>();
        enemyMove = gameObject.GetComponent<EnemyMove>();
        alive = true;
        atkmotivationtime = enemyAttack.atkmotivationtime;
        attackdamagetime = enemyAttack.attackdamagetime;
        // Picks the opposing faction's list; for any faction other than BLUE or RED the inspector
        // value is kept. Skill and Attack read enemyMove.target, not this list.
        if (enemy.faction == FACTION.BLUE)
        {
            target = EnemyManager.Instance.RedEnemies;
        }
        else if (enemy.faction == FACTION.RED)
        {
            target = EnemyManager.Instance.BlueEnemies;
        }
        // SP starts at 10, and Update fires the skill only once SP reaches 0 or below; MaxSP comes
        // from skillcd.
        enemysp.SP = 10;
        enemysp.MaxSP = skillcd;
        enemysp.sptype = SPtype.AUTO;
        enemysp.SP = 10;
    }

    void Update()
    {
        // Skill is checked before the normal attack. Starting it sets attackTimer, so the attack
        // branch below fails this frame. If Skill finds nobody in range it zeroes the timer, so
        // Attack may still run in the same frame.
        if (enemysp.SP <= 0 && enemyMove.closestTarget != null && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f &&
            attackTimer <= 0 && !enemy.isxuanyun && !enemy.isdongjie)
        {
            Skill();
        }
        // Stun or freeze cancels every pending shot, hides the attack effect and clears both
        // timers.
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            aeffect.SetActive(false);
            attackTimer = 0;
            atkmotivationtimer = 0;
        }
        // Being held while something blocks this unit cancels a cooldown already in progress. Only
        // the stored normal-attack coroutines are stopped, and the Xuanyun trigger plays.
        if (attackTimer > 0 && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            if (attackcoroutines[0] != null)
            {
                StopCoroutine(attackcoroutines[0]);
            }
            if (attackcoroutines[1] != null)
            {
                StopCoroutine(attackcoroutines[1]);
            }

            animator.SetTrigger("Xuanyun");
        }
        // A normal attack starts only when all of these hold: this unit is alive, and the closest
        // target is alive, targetable and closer than currentATDS + 0.4. This unit's grid cell
        // must not be an obstacle, the cooldown must be over, and the unit must be neither stunned
        // nor frozen.
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive &&
            !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable &&
            !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position))
            && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f
            && attackTimer <= 0 && !enemy.isxuanyun && !enemy.isdongjie)
        {
            // This return also skips the rest of Update this frame, including the timer countdown
            // and the death check.
            if (enemy.iszhanli && enemyMove.BlockUnit != null) return;
            Attack();
        }
        if (attackTimer > 0)
        {
            attackTimer -= Time.deltaTime;
        }
        if (atkmotivationtimer > 0)
        {
            atkmotivationtimer -= Time.deltaTime;
        }

        // EnemyAttack receives the timers after the countdown, so it sees this frame's values.
        enemyAttack.attackTimer = attackTimer;
        enemyAttack.atkmotivationtimer = atkmotivationtimer;
        // The local alive flag makes this block run once, on the frame the Enemy dies: each team
        // member carrying Fubai gets Kuangbao, then all coroutines stop.
        if (!enemy.alive && alive)
        {
            foreach (var fubai in enemyMove.ourteam)
            {
                if (fubai.GetComponent<Fubai>() != null)
                {
                    fubai.GetComponent<Fubai>().Kuangbao();
                }
            }
            alive = false;
            StopAllCoroutines();
        }
        // Runs after the other steps each frame; the speed is restored only when Skill or Attack
        // next assigns it.
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            animator.speed = 0;
        }
    }
    /// <summary>
    /// Adds 0.8 to ATKAD, 100 to ATKSPDADNUM and 1.5 to MOVESPEEDAD, and shows the kuangbao object,
    /// once per unit because of iseffect.
    /// </summary>
    public void Kuangbao()
    {
        if (!iseffect)
        {
            iseffect = true;
            enemyBUFF.ATKAD += 0.8f;
            enemyBUFF.ATKSPDADNUM += 100;
            enemyBUFF.MOVESPEEDAD += 1.5f;
            kuangbao.SetActive(true);
        }
    }
    private void Skill()
    {
        // Needed because Update does not check enemy.alive before calling Skill.
        if (enemy.isxuanyun || enemy.isdongjie || !enemy.alive)
        {
            return;
        }
        enemyMove.SetClip();
        // Cooldown and animation speed scale with currentATI. With BASEATI 1 and currentATI 2, the
        // timer is 2 seconds and the animation plays at speed 0.5.
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime;
        animator.speed = enemy.BASEATI / enemy.currentATI;
        enemies.Clear();
        // enemies is reused, so it is cleared first. It then collects non-null units within
        // currentATDS + 0.4 that are neither untargetable nor isYinni.
        foreach (var t in enemyMove.target)
        {
            if (t == null) continue;
            if (Vector3.Distance(t.transform.position, transform.position) <= enemy.currentATDS + 0.4f && !t.GetComponent<Enemy>().isUntargetable
                && !t.GetComponent<Enemy>().isYinni)
            {
                enemies.Add(t);
            }
        }
        // With nobody in range, the cooldowns are zeroed here and in EnemyAttack, and SP is left
        // unchanged, so the skill is tried again next frame.
        if (enemies.Count == 0) { attackTimer = 0;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
            return;
        }
        audioSource.Play();
        animator.SetBool("IsMoving", false);
        animator.SetTrigger("Skill");

        //按照BlockUnit 对 isTaunt 值进行降序排序，然后再找最近值
        var nearestEnemies = from enemyGameObject in enemies
                             select new
                             {
                                 GameObject = enemyGameObject,
                                 EnemyComponent = enemyGameObject.GetComponent<Enemy>(),
                                 EnemyMoveComponent = enemyGameObject.GetComponent<EnemyMove>()
                             };

        // 筛选掉EnemyComponent为null的对象
        nearestEnemies = from x in nearestEnemies
                         where x.EnemyComponent != null
                         select x;
        // 首先把EnemyMove的BlockUnit属性为当前的gameObject的对象排在前面，
        // 再按照isTaunt值进行降序排序，最后按照距离从近到远排序
        nearestEnemies = from x in nearestEnemies
                         orderby x.EnemyMoveComponent != null && x.EnemyMoveComponent.BlockUnit == this.gameObject descending,
                                 x.EnemyComponent.isTaunt descending,
                                 Vector3.Distance(x.GameObject.transform.position, transform.position)
                         select x;

        // 取前三个作为最近的敌人
        enemies = (from x in nearestEnemies select x.GameObject).ToList();
        // enemies is now ordered: units blocked by this one come first, then higher isTaunt, then
        // the nearest. For example, a blocked unit 2 away comes before an unblocked one 1 away.
        // The first three each get one skill bullet, all timed alike.
        if (enemies.Count == 1)
        {
            StartCoroutine(WaitInstantiateSkill(skillinstime, enemies[0]));
        }else if(enemies.Count == 2)
        {
            StartCoroutine(WaitInstantiateSkill(skillinstime, enemies[0]));
            StartCoroutine(WaitInstantiateSkill(skillinstime, enemies[1]));
        }else if (enemies.Count > 2)
        {
            StartCoroutine(WaitInstantiateSkill(skillinstime, enemies[0]));
            StartCoroutine(WaitInstantiateSkill(skillinstime, enemies[1]));
            StartCoroutine(WaitInstantiateSkill(skillinstime, enemies[2]));
        }
        // Firing leaves SP at MaxSP + 1, so the SP <= 0 check in Update stays false until SP drops
        // again.
        enemysp.SP = enemysp.MaxSP + 1;
    }
    /// <summary>
    /// Uses the same collection and sorting as Skill, but fires at most two bullets and keeps their
    /// coroutines in attackcoroutines so Update can cancel them.
    /// </summary>
    private void Attack()
    {
        enemyMove.SetClip();
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime;
        animator.speed = enemy.BASEATI / enemy.currentATI;
        enemies.Clear();
        foreach(var t in enemyMove.target)
        {
            if (t == null) continue;
            if (Vector3.Distance(t.transform.position, transform.position) <= enemy.currentATDS + 0.4f && !t.GetComponent<Enemy>().isUntargetable
                && !t.GetComponent<Enemy>().isYinni)
            {
                enemies.Add(t);
            }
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
        audioSource.Play();
        //按照BlockUnit 对 isTaunt 值进行降序排序，然后再找最近值
        var nearestEnemies = from enemyGameObject in enemies
                             select new
                             {
                                 GameObject = enemyGameObject,
                                 EnemyComponent = enemyGameObject.GetComponent<Enemy>(),
                                 EnemyMoveComponent = enemyGameObject.GetComponent<EnemyMove>()
                             };

        // 筛选掉EnemyComponent为null的对象
        nearestEnemies = from x in nearestEnemies
                         where x.EnemyComponent != null
                         select x;
        // 首先把EnemyMove的BlockUnit属性为当前的gameObject的对象排在前面，
        // 再按照isTaunt值进行降序排序，最后按照距离从近到远排序
        nearestEnemies = from x in nearestEnemies
                         orderby x.EnemyMoveComponent != null && x.EnemyMoveComponent.BlockUnit == this.gameObject descending,
                                 x.EnemyComponent.isTaunt descending,
                                 Vector3.Distance(x.GameObject.transform.position, transform.position)
                         select x;

        // 取前两个作为最近的敌人
        enemies = (from x in nearestEnemies select x.GameObject).ToList();
        if (enemies.Count == 1)
        {
            attackcoroutines[0] = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[0]));
        }
        else if (enemies.Count >= 2)
        {
            attackcoroutines[0] = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[0]));
            attackcoroutines[1] = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[1]));
        }
    }
    /// <summary>
    /// Waits the scaled damage time minus 0.2 s, shows aeffect, waits the last 0.2 s, then fires.
    /// Example: time 0.5, currentATI 1.2 and BASEATI 1 give 0.4 s plus 0.2 s, so the bullet leaves
    /// 0.6 s after the attack.
    /// </summary>
    private IEnumerator WaitInstantiate(float time, GameObject target)
    {
        yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI - 0.2f);
        aeffect.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        // Held and blocked, the shot below is cancelled.
        if (enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0; aeffect.SetActive(false); yield break;
        }
        // When mabitimes is 0, a bullet is spawned at inspoint, aimed 0.3 up on y and 0.3 on z
        // from the target, carrying this unit's current ATK. A dead or destroyed target gets no
        // bullet.
        if (enemy.mabitimes == 0)
        {
            if (target != null && target.GetComponent<Enemy>().alive)
            {
                GameObject bullet = Instantiate(Bullet, inspoint.transform.position, Quaternion.identity);
                //攻击流程
                bullet.GetComponent<DiaolingBullet>().enemy = this.enemy;
                bullet.GetComponent<DiaolingBullet>().targetenemy = target.GetComponent<Enemy>();
                bullet.GetComponent<DiaolingBullet>().target = target.transform.position + new Vector3(0, 0.3f, 0.3f);
                bullet.GetComponent<DiaolingBullet>().atk = enemy.currentATK;
                bullet.GetComponent<DiaolingBullet>().isskill = false;
            }
        }
        // With mabitimes above 0, no bullet is fired; the shock effect plays instead and one
        // charge is used.
        if (enemy.mabitimes > 0)
        {
            enemy.TriggerShockEffect();
            enemy.mabitimes--;
            yield return null;
        }
        // aeffect stays visible for one more second after the shot.
        yield return new WaitForSeconds(1);
        aeffect.SetActive(false);

    }
    /// <summary>
    /// Unlike WaitInstantiate, there is no 0.2 s effect lead, and the bullet aims at the target's
    /// exact position with isskill true.
    /// </summary>
    private IEnumerator WaitInstantiateSkill(float time, GameObject target)
    {
        yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI);
        if (enemy.mabitimes == 0)
        {
            if (target != null && target.GetComponent<Enemy>().alive)
            {
                GameObject bullet = Instantiate(Bullet, inspoint.transform.position, Quaternion.identity);
                //攻击流程
                bullet.GetComponent<DiaolingBullet>().enemy = this.enemy;
                bullet.GetComponent<DiaolingBullet>().targetenemy = target.GetComponent<Enemy>();
                bullet.GetComponent<DiaolingBullet>().target = target.transform.position;
                bullet.GetComponent<DiaolingBullet>().atk = enemy.currentATK;
                bullet.GetComponent<DiaolingBullet>().isskill = true;
            }
        }
        // A pending mabitimes charge ends the whole skill. The first coroutine to resume stops
        // every coroutine on this component, including the other waiting skill shots, so only one
        // charge is used.
        if (enemy.mabitimes > 0)
        {
            StopAllCoroutines();
            animator.SetTrigger("Xuanyun"); enemy.mabitimes--;
        }
    }
}
