/*
 * Runs a melee unit that builds charge with its normal hits. Start adds an EnemySP component with
 * MaxSP 3. Each normal hit that lands adds one SP, and once SP reaches 3 Update casts Skill, a
 * five-hit combo, instead of a normal attack. Normal swings run through WaitDamage and the combo
 * through WaitSkill. Both reuse InsDaoguang to spawn slash effects that face the same way as the
 * spine, and the three audio sources cover the swing, the hit and the combo sounds. attackTimer
 * and atkmotivationtimer are counted down in Update and copied to EnemyAttack every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Xiaoguan : MonoBehaviour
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
    public float skilldamagetime;
    /// <summary>
    /// Fraction of the normal swing delay that passes before the slash effect appears; the rest
    /// passes before damage is dealt.
    /// </summary>
    [Range(0f, 1f)]
    public float atkeffectrate;
    public GameObject adaoguang;
    /// <summary>
    /// The five skilldaoguang prefabs are spawned in order, one before each combo hit.
    /// </summary>
    public GameObject skilldaoguang1;
    public GameObject skilldaoguang2;
    public GameObject skilldaoguang3;
    public GameObject skilldaoguang4;
    public GameObject skilldaoguang5;
    public EnemySP enemysp;
    public AudioSource audioSource;
    public AudioSource audioSource2;
    public AudioSource audioSource3;
    /// <summary>
    /// WaitSkill reads indexes 0 to 4, so the list needs at least five clips.
    /// </summary>
    public List<AudioClip> audioClips;

    void Start()
    {
        //添加音频源
        AudioManager.Instance.AddAudioSource(audioSource);
        AudioManager.Instance.AddAudioSource(audioSource2);
        AudioManager.Instance.AddAudioSource(audioSource3);

        enemyBUFF = this.gameObject.GetComponent<EnemyBUFF>();
        enemyAttack = gameObject.GetComponent<EnemyAttack>();
        enemy = GetComponent<Enemy>();
        spine = enemy.spine;
        animator = spine.GetComponent<Animator>();
        enemyMove = GetComponent<EnemyMove>();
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
        // The component is added at runtime. MaxSP 3 matches the SP >= 3 threshold in Update.
        enemysp = this.gameObject.AddComponent<EnemySP>();
        enemysp.sptype = SPtype.ATK;
        enemysp.MaxSP = 3;
    }

    void Update()
    {
        #region Debuff
        if (enemy.isxuanyun == true  || enemy.isdongjie == true)
        {
            // This also stops a combo partway through, before SP is reset, so the next attack is
            // the combo again.
            this.StopAllCoroutines();
            attackTimer = 0;
            atkmotivationtimer = 0;
        }

        if (attackTimer > 0 && enemy.iszhanli == true  && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            if (attackcoroutine != null)
            {
                // Only WaitDamage is stored in attackcoroutine; WaitSkill is started without a
                // handle and is not stopped here.
                StopCoroutine(attackcoroutine);
            }
            animator.SetTrigger("Xuanyun");
        }
        #endregion

        #region Attack
        if (enemy.alive == true  && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive == true &&
            PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(this.gameObject.transform.position)) == false  &&
            enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable == false &&
            Vector3.Distance(enemyMove.closestTarget.transform.position, this.gameObject.transform.position) < enemy.currentATDS + 0.4f &&
            attackTimer <= 0 && enemy.isxuanyun == false && enemy.isdongjie == false)
        {
            if (enemy.iszhanli == true  && enemyMove.BlockUnit != null)
            {
                return;
            }
            //普通攻击
            if (enemysp.SP < 3)
            {
                Attack();
                attackTimer = enemy.currentATI;
                atkmotivationtimer = atkmotivationtime;
                return;
            }
            //三面刃
            else if (enemysp.SP >= 3)
            {
                Skill();
                // The combo uses a fixed 2.8s cooldown, whatever currentATI is. With no return,
                // the countdown begins on this same frame.
                attackTimer = 2.8f;
                atkmotivationtimer = 2.8f;
            }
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
        if (enemy.isxuanyun == true || enemy.isdongjie == true)
        {
            animator.speed = 0;
        }
    }

    void Attack()
    {
        audioSource.Play();
        enemyMove.SetClip();

        animator.SetBool("IsMoving", false);

        // The target is captured now, so a later change of closestTarget does not redirect this
        // swing.
        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));
    }

    void Skill()
    {
        enemyMove.SetClip();

        animator.SetBool("IsMoving", false);
        StartCoroutine(WaitSkill(enemyMove.closestTarget));
    }

    #region 攻击
    IEnumerator WaitDamage(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
        // Scaled by interval: atkmotivationtime 0.6 with currentATI 2 and BASEATI 1 gives 1.2, and
        // the animator speed becomes 0.5.
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        animator.SetTrigger("Attack");
        animator.speed = enemy.BASEATI / enemy.currentATI;

        yield return new WaitForSeconds(time * atkeffectrate * enemy.currentATI / enemy.BASEATI);
        InsDaoguang(adaoguang);

        yield return new WaitForSeconds(time * (1 - atkeffectrate) * enemy.currentATI / enemy.BASEATI);

        //造成伤害
        if (target != null && target.GetComponent<Enemy>().alive == true)
        {
            #region 如果晕眩   硬直状态
            // The swing is cancelled and no damage is dealt.
            if (enemy.iszhanli == true && enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                yield break;
            }
            #endregion
            Enemy targetenemy = target.GetComponent<Enemy>();
            if (enemy.mabitimes == 0)
            {
                audioSource2.Play();
                GameObject left = Instantiate(EnemyManager.Instance.damageeffectknife, target.transform.position + new Vector3(0f, 0.3f, 0.3f), Quaternion.identity);
                targetenemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
                // SP only grows on a swing that deals damage, so swings used up by mabitimes do
                // not charge the combo.
                enemysp.SP++;
            }
            #region 麻痹状态
            // The swing is replaced by the shock effect and uses up one mabitimes count.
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
            // Clearing both copies of the timers lets Update start a new attack on the next frame.
            attackTimer = 0;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
        }
    }
    #endregion

    #region 三面刃
    /// <summary>
    /// Deals five hits of 1.2×currentATK to one target. The hits land about 0.25, 0.55, 0.95, 1.25
    /// and 1.8s after the start, all within the 2.8s cooldown. With currentATK 100, each hit deals
    /// 120, or 600 if all five land.
    /// </summary>
    IEnumerator WaitSkill(GameObject target)
    {
        Enemy targetenemy = target.GetComponent<Enemy>();
        animator.SetTrigger("Skill");
        yield return new WaitForSeconds(0.15f);
        InsDaoguang(skilldaoguang1);
        yield return new WaitForSeconds(0.1f);
        // Every hit checks that the target is alive. If not, the combo ends, SP is spent and the
        // timers are cleared so Update can retarget.
        if (targetenemy.alive == true)
        {
            audioSource3.PlayOneShot(audioClips[0]);
            targetenemy.TakeDamage(enemy, enemy.currentATK * 1.2f, DAMAGETYPE.PHYSICAL);
            GameObject left = Instantiate(EnemyManager.Instance.damageeffectknife, target.transform.position + new Vector3(0f, 0.3f, 0.3f), Quaternion.identity);
        }
        else
        {
            //重新索敌
            animator.SetTrigger("Xuanyun");
            enemysp.SP = 0;
            atkmotivationtimer = 0;
            attackTimer = 0;
            yield break;
        }

        yield return new WaitForSeconds(0.2f);
        InsDaoguang(skilldaoguang2);
        yield return new WaitForSeconds(0.1f);
        if (targetenemy.alive == true)
        {
            audioSource3.PlayOneShot(audioClips[1]);
            targetenemy.TakeDamage(enemy, enemy.currentATK * 1.2f, DAMAGETYPE.PHYSICAL);
            GameObject left = Instantiate(EnemyManager.Instance.damageeffectknife, target.transform.position + new Vector3(0f, 0.3f, 0.3f), Quaternion.identity);
        }
        else
        {
            //重新索敌
            animator.SetTrigger("Xuanyun");
            enemysp.SP = 0;
            atkmotivationtimer = 0;
            attackTimer = 0;
            yield break;
        }

        yield return new WaitForSeconds(0.3f);
        InsDaoguang(skilldaoguang3);
        yield return new WaitForSeconds(0.1f);
        if (targetenemy.alive == true)
        {
            audioSource3.PlayOneShot(audioClips[2]);
            targetenemy.TakeDamage(enemy, enemy.currentATK * 1.2f, DAMAGETYPE.PHYSICAL);
            GameObject left = Instantiate(EnemyManager.Instance.damageeffectknife, target.transform.position + new Vector3(0f, 0.3f, 0.3f), Quaternion.identity);
        }
        else
        {
            //重新索敌
            animator.SetTrigger("Xuanyun");
            enemysp.SP = 0;
            atkmotivationtimer = 0;
            attackTimer = 0;
            yield break;
        }

        yield return new WaitForSeconds(0.2f);
        InsDaoguang(skilldaoguang4);
        yield return new WaitForSeconds(0.1f);
        if (targetenemy.alive == true)
        {
            audioSource3.PlayOneShot(audioClips[3]);
            targetenemy.TakeDamage(enemy, enemy.currentATK * 1.2f, DAMAGETYPE.PHYSICAL);
            GameObject left = Instantiate(EnemyManager.Instance.damageeffectknife, target.transform.position + new Vector3(0f, 0.3f, 0.3f), Quaternion.identity);
        }
        else
        {
            //重新索敌
            animator.SetTrigger("Xuanyun");
            enemysp.SP = 0;
            atkmotivationtimer = 0;
            attackTimer = 0;
            yield break;
        }

        yield return new WaitForSeconds(0.4f);
        InsDaoguang(skilldaoguang5);
        yield return new WaitForSeconds(0.15f);
        if (targetenemy.alive == true)
        {
            audioSource3.PlayOneShot(audioClips[4]);
            targetenemy.TakeDamage(enemy, enemy.currentATK * 1.2f, DAMAGETYPE.PHYSICAL);
            GameObject left = Instantiate(EnemyManager.Instance.damageeffectknife, target.transform.position + new Vector3(0f, 0.3f, 0.3f), Quaternion.identity);
        }
        else
        {
            //重新索敌
            animator.SetTrigger("Xuanyun");
            enemysp.SP = 0;
            atkmotivationtimer = 0;
            attackTimer = 0;
            yield break;
        }

        // A finished combo spends all SP, so three more normal hits are needed before the next
        // one.
        enemysp.SP = 0;
    }
    #endregion

    #region 生成刀光

    /// <summary>
    /// Spawns the effect at the unit's position and mirrors it on x to match the spine's facing.
    /// With no closestTarget, the prefab keeps its own scale.
    /// </summary>
    void InsDaoguang(GameObject daoguang)
    {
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
    #endregion
}
