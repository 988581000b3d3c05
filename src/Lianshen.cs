/*
 * Runs a ranged unit that fires a LianBullet at one chosen target per attack and spawns a jiangshi
 * unit of its own faction once its HP reaches zero. Update starts an attack only when EnemyMove's
 * closest target is alive, targetable and within currentATDS. Attack then rescans EnemyMove's
 * target list, ranks the candidates and starts WaitInstantiate on the top one, while Waiteffect
 * plays a charge effect on AP shortly before the bullet spawns. Timers are mirrored into
 * EnemyAttack each frame, and stun or freeze cancels all running coroutines.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Unity.VisualScripting;
using UnityEngine;
using UnityEngine.PlayerLoop;

public class Lianshen : MonoBehaviour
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
    /// Scratch list rebuilt on every Attack; after ranking, index 0 holds the unit to shoot.
    /// </summary>
    public List<GameObject> enemies;
    public GameObject Bullet;
    public GameObject inspoint;
    public GameObject AP;
    public GameObject aeffect;
    public bool isdie;
    public GameObject inseffect;
    public GameObject jiangshi;
    public AudioSource audioSource;
    public AudioClip audioClip;
    void Start()
    {
        AudioManager.Instance.AddAudioSource(audioSource);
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
        // WaitJiangshi waits 0.9 s plus 0.1 s before spawning, which is less than this 1.1.
        enemy.WaitDestroyTime = 1.1f;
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

        // This gate uses currentATDS alone, while the candidate scan in Attack allows 0.4 more.
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive&& !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS)
        {
            //同时必须距离最近目标够近
            if (attackTimer <= 0 && !enemy.isxuanyun && !enemy.isdongjie)
            {
                if (enemy.iszhanli && enemyMove.BlockUnit != null)
                {
                    return;
                }
                Attack();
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



        if (enemy.isxuanyun || enemy.isdongjie)
        {
            animator.speed = 0;
        }

        // Fires once, guarded by isdie. The death check above runs first, so in a frame where both
        // fire, its StopAllCoroutines does not cancel WaitJiangshi.
        if (enemy.currentHP <= 0  && !isdie)
        {
            isdie = true;
            StartCoroutine(WaitJiangshi());
        }

    }

    /// <summary>
    /// Timers are set before the scan; if no candidate survives, they are zeroed here and in
    /// EnemyAttack so Update retries next frame.
    /// </summary>
    void Attack()
    {
        enemyMove.SetClip();

        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime;

        animator.speed = enemy.BASEATI / enemy.currentATI;
        enemies.Clear();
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
            // Skips units that are untargetable or isYinni, as well as destroyed entries and any
            // beyond currentATDS + 0.4.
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
        audioSource.Play();
        // Ranks units blocked by this one first, then taunting units, then the nearest. Example: a
        // taunting unit at 1.0 and a unit whose BlockUnit is this one at 2.0 give the blocked unit
        // index 0.
        enemies = enemies
        .Select(enemyGameObject => new { GameObject = enemyGameObject, EnemyComponent = enemyGameObject.GetComponent<Enemy>(), EnemyMoveComponent = enemyGameObject.GetComponent<EnemyMove>() })
        .Where(x => x.EnemyComponent != null)
        .OrderByDescending(x => x.EnemyMoveComponent != null && x.EnemyMoveComponent.BlockUnit == this.gameObject)
        .ThenByDescending(x => x.EnemyComponent.isTaunt)
        .ThenBy(x => Vector3.Distance(x.GameObject.transform.position, this.transform.position))
        .Select(x => x.GameObject)
        .ToList();
        // Either count starts the same shot at the top-ranked unit; a count of zero already
        // returned above.
        if (enemies.Count == 1)
        {
            attackcoroutine= StartCoroutine(WaitInstantiate(attackdamagetime, enemies[0]));


        }
        else if (enemies.Count >= 2)
        {
            attackcoroutine=StartCoroutine(WaitInstantiate(attackdamagetime, enemies[0]));


        }



    }

    /// <summary>
    /// Picks one random offset of up to 0.1 in x and z, used for both the effect and the spawned
    /// unit. The effect appears after 0.9 s and the unit after 1.0 s. The new unit takes this
    /// unit's faction and is registered with EnemyManager.
    /// </summary>
    IEnumerator WaitJiangshi()
    {

        Vector3 randompos=new Vector3(Random.Range(-0.1f, 0.1f), 0, Random.Range(-0.1f, 0.1f));
        

        EnemyManager.Instance.inswait = 1.2f;
        yield return new WaitForSeconds(0.9f);//这里等待的幅度要保证inswait减小到0，不再等待
        Instantiate(inseffect, this.gameObject.transform.position+ randompos, Quaternion.identity);
        yield return new WaitForSeconds(0.1f);
        GameObject js=Instantiate(jiangshi,transform.position+ randompos, Quaternion.identity);
        js.GetComponent<Enemy>().faction = enemy.faction;
        EnemyManager.Instance.AddEnemy(js, enemy.faction);

    }

    /// <summary>
    /// Example: attackdamagetime 1.2, currentATI 1.5 and BASEATI 1 delay the bullet by 1.8 s, while
    /// Waiteffect waits (1.2 - 0.8) × 1.5 = 0.6 s, so the charge effect shows 1.2 s before the
    /// shot.
    /// </summary>
    IEnumerator WaitInstantiate(float time, GameObject target)
    {
        StartCoroutine(Waiteffect());

        yield return new WaitForSeconds(time* enemy.currentATI / enemy.BASEATI);
        if (enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            yield break;
        }

        if (enemy.mabitimes == 0)
        {
            if (target != null && target.GetComponent<Enemy>().alive)
            {
                // The bullet gets its owner, the target's Enemy, an aim point raised 0.3 in y and
                // z, and currentATK as read at this moment.
                GameObject LianB = Instantiate(Bullet, inspoint.transform.position, Quaternion.identity);
                LianB.GetComponent<LianBullet>().enemy = enemy;
                LianB.GetComponent<LianBullet>().targetenemy = target.GetComponent<Enemy>();
                LianB.GetComponent<LianBullet>().target = target.transform.position+new Vector3(0,0.3f,0.3f);
                LianB.GetComponent<LianBullet>().atk = enemy.currentATK;
            }
            else
            {
                // The target vanished or died during the wind-up, so the attack is abandoned and
                // every timer is cleared for an immediate retry.
                animator.SetTrigger("Xuanyun");
                attackTimer = 0;
                atkmotivationtimer = 0;
                enemyAttack.atkmotivationtimer = 0;
                enemyAttack.attackTimer = 0;
            }

        }
        if (enemy.mabitimes > 0)
        {
            // A pending shock charge replaces this shot's effect and is spent.
            enemy.TriggerShockEffect();
            enemy.mabitimes--;
            yield return null;
        }

        yield return new WaitForSeconds(1.5f);
    }

    /// <summary>
    /// Parenting to AP with a zero local position makes the effect sit at AP and move with it.
    /// </summary>
    IEnumerator Waiteffect()
    {
        yield return new WaitForSeconds((attackdamagetime - 0.8f) * enemy.currentATI / enemy.BASEATI);
        GameObject effect = Instantiate(aeffect);
        effect.transform.SetParent(AP.transform);
        effect.transform.localPosition = Vector3.zero;
    }
}
