/*
 * Runs a unit that switches between a ranged and a melee attack, based on the ammo count in
 * enemydanyao. While SP is above zero it uses long range (BASEATDS 3.5) and fires a
 * LiudanpaoBullet, which spends one SP. At zero it drops to short range (0.4) and deals direct
 * physical damage after a timed swing. Update checks range, target state, stun or freeze, and
 * being blocked while standing. It also counts down attackTimer and atkmotivationtimer and copies
 * both to EnemyAttack every frame. Attack picks the mode and starts one coroutine, and its delays
 * stretch by currentATI/BASEATI.
 */
using Unity.VisualScripting;
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using System;
using System.Linq;
using Spine;
using UnityEngine.Audio;
public class Xunluzhepaodun : MonoBehaviour
{
    public Enemy enemy;
    public EnemyBUFF enemyBUFF;
    public EnemyAttack enemyAttack;
    public GameObject spine;
    public Animator animator;
    public EnemyMove enemyMove;
    public List<GameObject> target;
    public bool alive;
    /// <summary>
    /// Holds the latest attack coroutine, so the blocked-while-standing check in Update can stop
    /// just that one.
    /// </summary>
    private Coroutine attackcoroutine;
    public float attackdamagetime;
    public float atkmotivationtime;

    public float attackTimer;
    public float atkmotivationtimer;
    public bool isfar;
    public float farattackdamagetime;
    public float faratkmotivationtime;
    /// <summary>
    /// Share of the melee damage delay that passes before the slash effect appears; the rest passes
    /// before damage. Example: attackdamagetime 0.5, rate 0.4 and currentATI equal to BASEATI give
    /// the effect at 0.2s and the hit 0.3s later.
    /// </summary>
    [Range(0f, 1f)]
    public float atkeffectrate;
    public GameObject aeffect;
    public GameObject daoguang;
    public List<GameObject> enemies = new List<GameObject>();
    public GameObject Bullet;
    public GameObject inspoint;

    public AudioSource audioSource;//小紫人挥拳
    public AudioSource audioSource2;//小紫人射击
    public AudioSource audioSource3;//小紫人爆炸
    public AudioSource audioSource4;//小紫人死亡
    public AudioClip clip;
    /// <summary>
    /// Ammo pool that Update reads each frame to choose ranged or melee; each fired projectile
    /// spends one SP.
    /// </summary>
    public EnemySP enemydanyao;
    private void Start()
    {
        AudioManager.Instance.AddAudioSource(audioSource);
        AudioManager.Instance.AddAudioSource(audioSource2);
        AudioManager.Instance.AddAudioSource(audioSource3);
        AudioManager.Instance.AddAudioSource(audioSource4);
        enemyBUFF = gameObject.GetComponent<EnemyBUFF>();
        enemyAttack = gameObject.GetComponent<EnemyAttack>();
        enemy = gameObject.GetComponent<Enemy>();
        spine = enemy.spine;
        animator = spine.GetComponent<Animator>();
        enemyMove = gameObject.GetComponent<EnemyMove>();
        alive = true;
        atkmotivationtime = enemyAttack.atkmotivationtime;
        attackdamagetime = enemyAttack.attackdamagetime;
        // A faction other than BLUE or RED leaves target unassigned.
        if (enemy.faction == FACTION.BLUE)
        {
            target = EnemyManager.Instance.RedEnemies;
        }
        if (enemy.faction == FACTION.RED)
        {
            target = EnemyManager.Instance.BlueEnemies;
        }
        // With SP and MaxSP at 2, the unit fires two projectiles before the SP check in Update
        // moves it to melee range.
        enemydanyao.sptype = SPtype.BULLET;
        enemydanyao.SP = 2;
        enemydanyao.MaxSP = 2;
    }

    private void Update()
    {
        // Runs every frame, so the range and isFar flags on Enemy change the moment the last shot
        // is spent.
        if(enemydanyao.SP>0){
            isfar = true;
            enemy.isFar = true;
            enemy.BASEATDS = 3.5f;
        }else{
            isfar = false;
            enemy.isFar = false;
            enemy.BASEATDS = 0.4f;
        }
        // Stun or freeze cancels every coroutine, so a pending shot or hit never lands, and the
        // timers reset so an attack can begin right after recovery.
        if(enemy.isxuanyun || enemy.isdongjie){
            StopAllCoroutines();
            attackTimer = 0;
            atkmotivationtimer = 0;
        }
        // Being blocked while standing during a cooldown cancels the pending attack and plays the
        // Xuanyun trigger.
        if(attackTimer > 0 && enemy.iszhanli && enemyMove.BlockUnit!=null){
            attackTimer = 0;
            if(attackcoroutine!=null){
                StopCoroutine(attackcoroutine);
            }
            animator.SetTrigger("Xuanyun");
        }

        // 范围检测是否需要攻击敌人
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f)
        {
            // The early return below also skips this frame's countdown and the timer copy to
            // EnemyAttack. Only one of the two branches can run per frame, because Attack leaves
            // attackTimer at currentATI (when positive), which fails the second check.
            if (attackTimer <= 0 && isfar && !enemy.isxuanyun && !enemy.isdongjie)
            {
                if(enemy.iszhanli && enemyMove.BlockUnit!=null){
                    return;
                }
                Attack();
                attackTimer = enemy.currentATI;
                // Motion time stretches with attack interval. Example: faratkmotivationtime 1,
                // currentATI 2 and BASEATI 1 give 2 seconds.
                atkmotivationtimer = faratkmotivationtime * enemy.currentATI / enemy.BASEATI;
            }
            if (attackTimer <= 0 && !isfar && !enemy.isxuanyun && !enemy.isdongjie)
            {
                if(enemy.iszhanli && enemyMove.BlockUnit!=null){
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
        // Copies the timers so EnemyAttack holds the same cooldown state as this component.
        enemyAttack.attackTimer = attackTimer;
        enemyAttack.atkmotivationtimer = atkmotivationtimer;
        // The local alive flag makes the death sound play once, on the first frame Enemy reports
        // death.
        if (!enemy.alive && alive)
        {
            audioSource4.Play();
            alive = false;
            StopAllCoroutines();
        }
        // Freezes the animation while stunned or frozen; this class sets the speed again when the
        // next attack starts.
        if(enemy.isxuanyun || enemy.isdongjie ){
            animator.speed = 0;
        }
    }
    private void Attack()
    {
        enemyMove.SetClip();
        if (isfar)
        {
            attackTimer = enemy.currentATI;
            atkmotivationtimer = faratkmotivationtime;
            // Example: BASEATI 1 and currentATI 2 play the animation at half speed, to match the
            // longer interval.
            animator.speed = enemy.BASEATI / enemy.currentATI;
            enemies.Clear();
            foreach (var obj in enemyMove.target)
            {
                if (obj == null)
                {
                    continue;
                }
                // Candidates come from enemyMove.target and must be in range and neither
                // untargetable nor isYinni.
                if (Vector3.Distance(obj.transform.position, transform.position) <= enemy.currentATDS + 0.4f && !obj.GetComponent<Enemy>().isUntargetable && !obj.GetComponent<Enemy>().isYinni)
                {
                    enemies.Add(obj);
                }
            }
            // With nothing in range, the shot is abandoned and the cooldown state here and in
            // EnemyAttack is cleared.
            if (enemies.Count == 0)
            {
                attackTimer = 0;
                atkmotivationtimer = 0;
                enemyAttack.atkmotivationtimer = 0;
                enemyAttack.attackTimer = 0;
                return;
            }

            audioSource2.Play();
            animator.SetBool("IsMoving", false);
            animator.SetTrigger("Attack2");
            // Ordering: units this one is blocking come first, then taunting units, then the
            // nearest. Only the first entry is shot.
            enemies = enemies.Select(enemyGameObject => new
            {
                GameObject = enemyGameObject,
                EnemyComponent = enemyGameObject.GetComponent<Enemy>(),
                EnemyMoveComponent = enemyGameObject.GetComponent<EnemyMove>()
            })
            .Where(x => x.EnemyComponent != null)
            .OrderByDescending(x => x.EnemyMoveComponent != null && x.EnemyMoveComponent.BlockUnit == gameObject)
            .ThenByDescending(x => x.EnemyComponent.isTaunt)
            .ThenBy(x => Vector3.Distance(x.GameObject.transform.position, transform.position))
            .Select(x => x.GameObject)
            .ToList();
            if (enemies.Count >= 1)
            {
                attackcoroutine = StartCoroutine(WaitInstantiate(farattackdamagetime, enemies[0]));
            }
        }
        else
        {
            animator.SetBool("IsMoving", false);
            // The melee target is captured now, so the hit lands on this object even if
            // closestTarget changes during the swing.
            attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));
        }
    }
    /// <summary>
    /// Spawns the slash effect at the unit and flips it to match the sign of the spine's x scale.
    /// With no closestTarget, the prefab's own scale is kept.
    /// </summary>
    private void InsDaoguang()
    {
        GameObject dg = Instantiate(daoguang, gameObject.transform.position, Quaternion.identity);
        if (enemyMove.closestTarget != null)
        {
            if (spine.transform.localScale.x > 0)
            {
                dg.transform.localScale = new Vector3(1, 1, 1);
            }
            else
            {
                dg.transform.localScale = new Vector3(-1, 1, 1);
            }
        }
    }
    /// <summary>
    /// The wait stretches by currentATI/BASEATI. SP is spent only when a projectile is actually
    /// created. The bullet gets the target's position at fire time, not the object itself.
    /// </summary>
    private IEnumerator WaitInstantiate(float time, GameObject target)
    {
        // If blocked while standing after the wait, the shot is cancelled.
        yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI);
        if(enemy.iszhanli && enemyMove.BlockUnit != null){
            attackTimer = 0;
            yield break;
        }
        if (enemy.mabitimes == 0)
        {
            if (target != null)
            {
                audioSource3.Play();
                enemydanyao.SP--;
                GameObject daodanObj = Instantiate(Bullet, inspoint.transform.position, Quaternion.identity);
                daodanObj.GetComponent<LiudanpaoBullet>().audioClip = clip;
                daodanObj.GetComponent<LiudanpaoBullet>().enemy = enemy;
                daodanObj.GetComponent<LiudanpaoBullet>().target = target.transform.position;
                daodanObj.GetComponent<LiudanpaoBullet>().atk = enemy.currentATK;
                aeffect.SetActive(true);

            }
        }
        // While paralysis charges remain, the shot is replaced by a shock effect and one charge is
        // used up.
        if (enemy.mabitimes > 0)
        {
            enemy.TriggerShockEffect();
            enemy.mabitimes--;
            yield return null;
        }
    }
    /// <summary>
    /// Timeline: a 0.01s pause, then the Attack trigger and timer setup, the slash effect after
    /// time*atkeffectrate, then damage after the remainder. Example: time 0.6, rate 0.5 and
    /// currentATI twice BASEATI give the effect at 0.6s and the hit 0.6s later.
    /// </summary>
    private IEnumerator WaitDamage(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);
        animator.SetTrigger("Attack");
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        animator.speed = enemy.BASEATI / enemy.currentATI;
        yield return new WaitForSeconds(time * atkeffectrate * enemy.currentATI / enemy.BASEATI);
        InsDaoguang();
        yield return new WaitForSeconds(time * (1 - atkeffectrate) * enemy.currentATI / enemy.BASEATI);
        // If the target is gone or dead when the hit is due, the attack plays Xuanyun and clears
        // every timer.
        if (target != null && target.GetComponent<Enemy>().alive)
        {
            if(enemy.iszhanli && enemyMove.BlockUnit != null){
                attackTimer = 0;
                yield break;
            }
            Enemy tg = target.GetComponent<Enemy>();
            if (enemy.mabitimes == 0)
            {
                audioSource.Play();
                Instantiate(EnemyManager.Instance.damageeffectblack, target.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                tg.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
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
            animator.SetTrigger("Xuanyun");
            attackTimer = 0;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
        }
    }


}
