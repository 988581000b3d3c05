/*
 * Drives a melee unit that alternates normal strikes with a control strike. Each landed hit adds
 * SP, and once SP is 3 or more the next swing applies a XUANYUN control with value 7 to its target
 * and then empties SP. Start caches the sibling Enemy, EnemyAttack and EnemyMove components and
 * adds an ATK-type EnemySP that Update reads. Update decides when to swing and which kind.
 * WaitDamage times the wind-up, slash effect and hit, and both write the shared attack timers that
 * are mirrored into EnemyAttack.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Shuishou : MonoBehaviour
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

    public float skilldamagetime;
    public EnemySP enemysp;
    /// <summary>
    /// Shown only while SP equals exactly 3, marking that the next swing is the control strike.
    /// </summary>
    public GameObject effect;

    [Range(0f, 1f)]
    public float atkeffectrate;
    public GameObject daoguang;

    public AudioSource audioSource;
    public AudioSource audioSource2;// 控制

    void Start()
    {
        AudioManager.Instance.AddAudioSource(audioSource);
        AudioManager.Instance.AddAudioSource(audioSource2);
        
        enemyBUFF = GetComponent<EnemyBUFF>();
        enemyAttack = GetComponent<EnemyAttack>();
        enemy=gameObject.GetComponent<Enemy>();
        spine=enemy.spine;
        animator = spine.GetComponent<Animator>();
        enemyMove=gameObject.GetComponent<EnemyMove>();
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
        enemysp.sptype=SPtype.ATK;
        // A MaxSP of 3 matches the threshold Update uses to choose Skill over Attack.
        enemysp.MaxSP=3;
    }

    // Update is called once per frame
    void Update()
    {
        // Stun or freeze cancels any pending hit, so a strike interrupted during its wind-up gives
        // no damage or SP. It also zeroes the timers so that an attack can begin once the control
        // ends.
        if(enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer=0f;
            atkmotivationtimer=0f;
        }

        if(attackTimer>0)
        {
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

        if(enemy.alive && enemyMove.closestTarget!=null && enemyMove.closestTarget.GetComponent<Enemy>().alive 
        && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable
        && Vector3.Distance(enemyMove.closestTarget.transform.position,gameObject.transform.position)<enemy.currentATDS+0.4f && attackTimer<=0 && !enemy.isxuanyun && !enemy.isdongjie)
        {
            if(enemy.iszhanli && enemyMove.BlockUnit!=null)
            {
                return;
            }
            // Once SP has reached 3, this check fails and the swing goes to Skill. Unlike the
            // Attack branch, the Skill branch does not return, so its new timer already loses this
            // frame's deltaTime.
            if(enemysp.SP<3f)
            {
                Attack();
                attackTimer=enemy.currentATI;
                atkmotivationtimer=atkmotivationtime;
                return;
            }
            if(enemysp.SP>=3f)
            {
                Skill();
                attackTimer=enemy.currentATI;
                atkmotivationtimer=atkmotivationtime;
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
        if(enemysp.SP==3f){
            effect.SetActive(true);
        }
        else{
            effect.SetActive(false);
        }
        // The local alive flag makes this death cleanup run only once.
        if(!enemy.alive && alive)
        {
            alive=false;
            StopAllCoroutines();
        }
        if(enemy.isxuanyun || enemy.isdongjie)
        {
            animator.speed=0f;
        }
    }

    void Attack()
    {
        enemyMove.SetClip();
        animator.SetBool("IsMoving",false);
        // Attack and Skill differ only in the flag they pass to WaitDamage; both use the normal
        // damage time and the current closest target.
        attackcoroutine=StartCoroutine(WaitDamage(attackdamagetime,enemyMove.closestTarget,false));
    }

    void Skill()
    {
        enemyMove.SetClip();
        animator.SetBool("IsMoving",false);
        attackcoroutine=StartCoroutine(WaitDamage(attackdamagetime,enemyMove.closestTarget,true));
    }

    IEnumerator WaitDamage(float time,GameObject target,bool isxuanyun)
    {
        yield return new WaitForSeconds(0.01f);
        // With BASEATI 1 and currentATI 1.5, the animation runs at about 0.67 speed, and both
        // waits below grow 1.5 times.
        attackTimer=enemy.currentATI;
        atkmotivationtimer=atkmotivationtime*enemy.currentATI/enemy.BASEATI;
        animator.SetTrigger("Attack");
        animator.speed=enemy.BASEATI/enemy.currentATI;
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
            if(enemy.mabitimes==0)
            {
                Instantiate(EnemyManager.Instance.damageeffectwater,target.transform.position+new Vector3(0,0.3f,0.3f),Quaternion.identity);
                targetenemycomponent.TakeDamage(enemy,enemy.currentATK,DAMAGETYPE.PHYSICAL);
                // SP is credited before the control branch, so a control strike adds its point and
                // then SP is reset to 0 instead of carrying the point over.
                enemysp.AddSP(1);
                if(isxuanyun)
                {
                    audioSource2.Play();
                    // A control strike still deals full current ATK as physical damage; only the
                    // sound differs from a normal hit.
                    targetenemycomponent.GetControlled(CONTROLTYPE.XUANYUN,7f);
                    enemysp.SP=0;
                }
                else
                {
                    audioSource.Play();
                }
            }
            if(enemy.mabitimes>0)
            {
                // A shock charge replaces the strike entirely, so no damage, SP or control is
                // applied, and a full SP stays full for the next swing.
                enemy.TriggerShockEffect();
                enemy.mabitimes--;
                yield return null;
            }
            
        }
        else
        {
            // If the target is gone or dead, the timers are reset here and in EnemyAttack so
            // Update can attack again next frame; a pending control strike keeps its SP.
            animator.SetTrigger("Xuanyun");
            attackTimer=0f;
            atkmotivationtimer=0f;
            enemyAttack.atkmotivationtimer=0f;
            enemyAttack.attackTimer=0f;
        }
    }
    
    void InsDaoguang()
    {
        GameObject daoguangins = Instantiate(daoguang,gameObject.transform.position,Quaternion.identity);
        // The slash copy is mirrored on X to match the spine's facing, but only when a closest
        // target exists.
        if(enemyMove.closestTarget!=null)
        {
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
