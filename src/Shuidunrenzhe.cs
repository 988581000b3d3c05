/*
 * Drives a melee unit each frame: it starts timed single-target attacks on the movement
 * component's closest target, and when its SP falls to zero or below it runs a channelled area
 * skill that damages nearby foes in pulses. Start must run first, since it caches the sibling
 * Enemy, EnemyAttack and EnemyMove components and adds the EnemySP that Update reads. Update owns
 * attackTimer and atkmotivationtimer and copies them into EnemyAttack each frame it reaches its
 * end. The WaitDamage coroutine rewrites the same timers once a swing actually begins. Stun,
 * freeze and death cancel any running coroutine through StopAllCoroutines.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Shuidunrenzhe : MonoBehaviour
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
    /// Handle of the latest WaitDamage run, kept so that a standing unit that becomes blocked can
    /// cancel just that attack.
    /// </summary>
    private Coroutine attackcoroutine;
    public float attackdamagetime;
    public float atkmotivationtime;
    public float attackTimer;
    public float atkmotivationtimer;
    public GameObject daoguang;
    /// <summary>
    /// Share of the damage delay that passes before the slash effect spawns; the rest passes
    /// between the slash and the hit.
    /// </summary>
    [Range(0f, 1f)]
    public float atkeffectrate;

    public GameObject skilleffect;
    public EnemySP enemysp;
    public bool isinskill;
    public float skilldurationtime;
    /// <summary>
    /// Counts the skill down; while it is above zero the unit stays in the skill and the effect is
    /// kept on.
    /// </summary>
    public float skilldurationtimer;
    /// <summary>
    /// Time left until the next skill damage pulse; it only ticks while positive, so zero means no
    /// pulse is pending.
    /// </summary>
    public float damagetimer;

    public AudioSource audioSource;
    public AudioSource audioSource2;
    public AudioSource audioSource3;

    void Start()
    {
        AudioManager.Instance.AddAudioSource(audioSource);
        AudioManager.Instance.AddAudioSource(audioSource2);
        AudioManager.Instance.AddAudioSource(audioSource3);

        enemyBUFF = GetComponent<EnemyBUFF>();
        enemyAttack = GetComponent<EnemyAttack>();
        enemy=gameObject.GetComponent<Enemy>();
        spine=enemy.spine;
        animator = spine.GetComponent<Animator>();
        enemyMove=gameObject.GetComponent<EnemyMove>();
        // Timing values are copied once here, so later changes to EnemyAttack's fields do not
        // reach this unit.
        atkmotivationtime=enemyAttack.atkmotivationtime;
        attackdamagetime=enemyAttack.attackdamagetime;
        alive=true;
        if(enemy.faction==FACTION.BLUE)
        {
            target=EnemyManager.Instance.RedEnemies;
        }
        if(enemy.faction==FACTION.RED)
        {
            target=EnemyManager.Instance.BlueEnemies;
        }
        enemysp=gameObject.AddComponent<EnemySP>();
        enemysp.sptype=SPtype.AUTO;
        // SP starts at 10 of 60, and Update starts the skill once SP is at or below zero.
        enemysp.MaxSP=60;
        enemysp.SP=10;
    }

    // Update is called once per frame
    void Update()
    {
        // The skill also waits until the current attack interval has run out.
        if(enemysp.SP<=0 && attackTimer<=0 && enemy.alive && !isinskill)
        {
            Skill();
        }

        // Skill sets the timer to the duration plus the half-second lead-in of WaitSkill, so the
        // end branch below does not run in the frame the skill starts.
        if(skilldurationtimer>0)
        {
            skilleffect.SetActive(true);
            isinskill=true;
            skilldurationtimer-=Time.deltaTime;
        }

        // The skill ends only when the unit is free of stun and freeze, so a skill that runs out
        // during either ends after the control wears off.
        if(skilldurationtimer<=0 && isinskill && !enemy.isxuanyun && !enemy.isdongjie)
        {
            isinskill=false;
            animator.SetTrigger("Skill");
            skilleffect.SetActive(false);
            audioSource3.Stop();
            // Setting SP above MaxSP keeps the SP<=0 check false right after the skill, and an
            // attackTimer of 1.5 holds off the next normal attack for 1.5 seconds.
            enemysp.SP=enemysp.MaxSP+1.5f;
            attackTimer=1.5f;
        }

        // Traced for skilldurationtime 5: damagetimer starts at 0.5, so pulses land about 0.5,
        // 1.5, 2.5 … seconds in, each hitting every listed foe within 1.4 units for 1.2 times
        // current ATK, until the skill ends about 5.5 seconds in.
        if(isinskill && !enemy.isxuanyun && !enemy.isdongjie && enemy.alive && damagetimer>0)
        {
            damagetimer-=Time.deltaTime;
            if(damagetimer<=0)
            {
                foreach(GameObject g in enemyMove.target)
                {
                    // Hidden and untargetable units are skipped, as are objects without an Enemy
                    // component.
                    if(g!=null && Vector3.Distance(gameObject.transform.position,g.transform.position)<1.4f && g.GetComponent<Enemy>()!=null && !g.GetComponent<Enemy>().isUntargetable && !g.GetComponent<Enemy>().isYinni)
                    {
                        audioSource2.Play();
                        Instantiate(EnemyManager.Instance.damageeffectblue,g.transform.position+new Vector3(0,0.3f,0.3f),Quaternion.identity);
                        g.GetComponent<Enemy>().TakeDamage(enemy,enemy.currentATK*1.2f,DAMAGETYPE.PHYSICAL);
                    }
                }
                damagetimer=1f;
            }
        }

        // Runs after the skill block, so the effect that block just switched on is hidden again in
        // each stunned or frozen frame. StopAllCoroutines also drops a pending WaitSkill or
        // WaitDamage, and the zeroed timers let an attack start as soon as the control ends.
        if(enemy.isxuanyun || enemy.isdongjie)
        {
            skilleffect.SetActive(false);
            StopAllCoroutines();
            attackTimer=0f;
            atkmotivationtimer=0f;
        }

        if(attackTimer>0)
        {
            // A standing unit that becomes blocked loses its pending hit and its cooldown.
            if(enemy.iszhanli && enemyMove.BlockUnit!=null)
            {
                attackTimer=0;
                if(attackcoroutine!=null)
                {
                    StopCoroutine(attackcoroutine);
                }
                animator.SetTrigger("Xuanyun");
            }
        }

        // Reach is current range plus 0.4, and the unit's own cell on the path grid must not be an
        // obstacle.
        if(enemy.alive && enemyMove.closestTarget!=null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable
        && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) 
        && Vector3.Distance(enemyMove.closestTarget.transform.position,gameObject.transform.position)<enemy.currentATDS+0.4f && attackTimer<=0 && !enemy.isxuanyun && !enemy.isdongjie)
        {
            if(enemy.iszhanli && enemyMove.BlockUnit!=null)
            {
                return;
            }
            // Normal attacks are held back for the whole skill. The return skips this frame's
            // timer decrement and EnemyAttack sync, so the fresh timer starts counting next frame.
            if(!isinskill)
            {
                Attack();
                attackTimer=enemy.currentATI;
                atkmotivationtimer=atkmotivationtime;
                return;
            }
        }
        if(attackTimer>0)
        {
            attackTimer-=Time.deltaTime;
        }
        if(atkmotivationtimer>0)
        {
            atkmotivationtimer-=Time.deltaTime;
        }

        enemyAttack.attackTimer=attackTimer;
        enemyAttack.atkmotivationtimer=atkmotivationtimer;
        // The local alive flag makes this cleanup run once, on the first frame Enemy reports
        // death.
        if(!enemy.alive && alive)
        {
            alive=false;
            skilleffect.SetActive(false);
            audioSource3.Stop();
            StopAllCoroutines();
        }
        // Freezes the animation while the unit is controlled; WaitDamage sets the speed again when
        // the next attack starts.
        if(enemy.isxuanyun || enemy.isdongjie)
        {
            animator.speed=0f;
        }
    }

    void Attack()
    {
        audioSource.Play();
        animator.SetBool("IsMoving",false);
        enemyMove.SetClip();
        // closestTarget is captured now, so the hit goes to this object even if another one
        // becomes closest during the wind-up.
        attackcoroutine=StartCoroutine(WaitDamage(attackdamagetime,enemyMove.closestTarget));
    }

    void Skill()
    {
        if(enemy.isxuanyun || enemy.isdongjie || !enemy.alive)
        {
            return;
        }
        animator.SetTrigger("Skill");
        audioSource3.Play();
        damagetimer=0.5f;
        // If a stun cancels WaitSkill before it runs, the timer keeps this extra 0.5.
        skilldurationtimer=skilldurationtime+0.5f;
        isinskill=true;
        StartCoroutine(WaitSkill());
    }

    IEnumerator WaitSkill()
    {
        yield return new WaitForSeconds(0.5f);
        skilldurationtimer=skilldurationtime;
        skilleffect.SetActive(true);
    }

    IEnumerator WaitDamage(float time,GameObject target)
    {
        yield return new WaitForSeconds(0.01f);
        // Re-arms the cooldown once the swing begins and stretches the motivation timer by
        // currentATI/BASEATI, the same ratio that slows the animation.
        attackTimer=enemy.currentATI;
        atkmotivationtimer=atkmotivationtime*enemy.currentATI/enemy.BASEATI;
        animator.SetTrigger("Attack");
        animator.speed=enemy.BASEATI/enemy.currentATI;
        // With time 0.6, atkeffectrate 0.5, BASEATI 1 and currentATI 2, the animator runs at speed
        // 0.5, the slash appears after 0.6 s, and the damage lands 0.6 s after that.
        yield return new WaitForSeconds(time*atkeffectrate*enemy.currentATI/enemy.BASEATI);
        InsDaoguang();
        yield return new WaitForSeconds(time*(1-atkeffectrate)*enemy.currentATI/enemy.BASEATI);
        if(target!=null && target.GetComponent<Enemy>().alive)
        {
            if(enemy.iszhanli && enemyMove.BlockUnit!=null)
            {
                attackTimer=0;
                yield break;
            }
            Enemy targetenemycomponent = target.GetComponent<Enemy>();
            // A shock charge (mabitimes above zero) replaces the hit: there is no damage and no
            // SP, and one charge is spent.
            if(enemy.mabitimes==0)
            {
                audioSource2.Play();
                Instantiate(EnemyManager.Instance.damageeffectblue,target.transform.position+new Vector3(0,0.3f,0.3f),Quaternion.identity);
                targetenemycomponent.TakeDamage(enemy,enemy.currentATK,DAMAGETYPE.PHYSICAL);
                enemysp.AddSP(1);
            }
            if(enemy.mabitimes>0)
            {
                enemy.TriggerShockEffect();
                enemy.mabitimes--;
                yield return null;
            }
        }
        else
        {
            // The target died or was destroyed during the wind-up, so the timers are cleared here
            // and in EnemyAttack and the next attack can start right away.
            animator.SetTrigger("Xuanyun");
            attackTimer=0f;
            atkmotivationtimer=0f;
            enemyAttack.atkmotivationtimer=0f;
            enemyAttack.attackTimer=0f;
        }
    }

    void InsDaoguang()
    {
        if(daoguang!=null)
        {
            GameObject daoguangins = Instantiate(daoguang,gameObject.transform.position,Quaternion.identity);
            if(enemyMove.closestTarget!=null)
            {
                // The slash copy is mirrored on X to match the spine's facing, but only when a
                // closest target exists; otherwise it keeps the prefab's scale.
                if(spine.transform.localScale.x>0)
                {
                daoguangins.transform.localScale = new Vector3(1,1,1);
                }
                else
                {
                    daoguangins.transform.localScale = new Vector3(-1,1,1);
                }
            }
        }
    }
}
