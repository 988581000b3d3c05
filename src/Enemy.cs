/*
 * Runs one combat unit. Start fills the current stats from the BASE values, adds physics
 * components and status indicator children, and sets collision masks by faction. Each frame,
 * Update recomputes stats from the sibling EnemyBUFF through UpdateAttribute, runs the
 * dark-element damage timer, checks for death, toggles indicators and advances one colour tint on
 * the spine renderer. Hits come in through the TakeDamage overloads and TakeDamageDot, which spend
 * shields before HP and raise the static OnTakeDamage event; ElementDamage drains four element
 * gauges whose breaks start bursts and timed effects. GetControlled, WaitControl and RemoveControl
 * keep status flags, animator speed and per-type coroutines in step, and Die either spends a
 * revive or unregisters the unit and destroys it after its death animation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Spine.Unity;

/// <summary>
/// Needs a sibling EnemyBUFF and a spine child carrying an Animator, a SkeletonMecanim and a
/// Renderer, which Start and Update read directly. Units that are not isUnUnit also need
/// EnemyManager.Instance to exist by the time Start runs, because the indicator prefabs come from
/// it.
/// </summary>
public class Enemy : MonoBehaviour
{
    /// <summary>
    /// target is this unit and source is the attacker passed in, which is null for the element
    /// bursts and dark ticks started inside this class. damage is the value after DEF or MR and the
    /// 5% floor but before shields and the Decrease multipliers, or the raw atk for ELEMENT and
    /// REAL.
    /// </summary>
    public delegate void OnTakeDamageHandler(Enemy target, Enemy source, DAMAGETYPE type, float damage);
    /// <summary>
    /// Receives only the faction of the unit that died. Die raises it after the unit has already
    /// been removed from EnemyManager.
    /// </summary>
    public delegate void EnemyDeathHandler(FACTION deadFaction);
    public Sprite Icon;
    public string UnitName;
    public int ID;
    public FACTION faction;
    //属性
    public float BASEHP;
    public float BASEATK;
    public float BASEDEF;
    public float BASEMR;
    public float BASEMOVESPEED;
    public float BASEATI;
    public float BASEATDS;
    /// <summary>
    /// Full size of each of the four element gauges. Start and WaitElement refill every gauge to
    /// it, and Update shows the element indicator once any gauge is below it.
    /// </summary>
    public float BASEELEMENTHP;
    /// <summary>
    /// Start sets it to BASEHP and Die refills it to BASEHP on each revive. The damage methods
    /// lower it, and Update calls Die once it is at or below zero while alive is true, unless the
    /// unit is isUnUnit.
    /// </summary>
    public float currentHP;
    /// <summary>
    /// Counts whole PHYSICAL or MAGIC hits to absorb. Each such hit lowers it by one and deals
    /// nothing, before the miss roll even happens; ELEMENT and REAL hits ignore it.
    /// </summary>
    public float currentATKtimesShield;
    /// <summary>
    /// Absorbs PHYSICAL damage only, and only after currentAllShield has been used up.
    /// </summary>
    public float currentPhysicalShield;
    /// <summary>
    /// Absorbs MAGIC damage only, and only after currentAllShield has been used up.
    /// </summary>
    public float currentMagicShield;
    /// <summary>
    /// Shared shield spent first by both PHYSICAL and MAGIC damage, before the type-specific
    /// shield.
    /// </summary>
    public float currentAllShield;
    public float currentATK;
    public float currentDEF;
    public float currentMR;
    public float currentMOVESPEED;
    public float currentATDS;
    public float currentATI;
    public float currentATKSPD;
    /// <summary>
    /// Multipliers applied to PHYSICAL and MAGIC damage after DEF or MR; Start sets both to 1.
    /// Shields and HP take the multiplied amount, while OnTakeDamage reports the amount before
    /// multiplying.
    /// </summary>
    public float physicalDecrease;
    public float magicDecrease;
    /// <summary>
    /// Base dodge chances in 0..1, which UpdateAttribute adds to the EnemyBUFF miss bonuses. A hit
    /// misses when Random.Range(0, 1) falls below the total, so 0.25 dodges about one hit in four.
    /// </summary>
    public float BASEPhysicalMiss;
    public float BASEMagicMiss;
    /// <summary>
    /// Recomputed every frame from base plus buff, so writes to these fields from elsewhere last
    /// only until the next Update. Values above 1 make every roll a miss.
    /// </summary>
    public float physicalMiss;
    public float magicMiss;
    /// <summary>
    /// Fraction taken off gauge damage in ElementDamage: with 0.2, a num of 100 lowers a gauge by
    /// 80.
    /// </summary>
    public float elementdamageresis;
    /// <summary>
    /// Fraction taken off ELEMENT damage to HP, which is then floored at 5% of atk. With 0.5, 7000
    /// becomes 3500; with 0.99 it would be 70, but the floor raises it to 350.
    /// </summary>
    public float elementhurtresis;
    public float currentFireHP;
    public float currentWaterHP;
    public float currentSanHP;
    public float currentDarkHP;
    /// <summary>
    /// Set in ElementDamage to the gauge that broke most recently.
    /// </summary>
    public ELEMENTTYPE lastelementdamagetype;
    public bool alive;
    /// <summary>
    /// Number of times Die refills HP instead of killing the unit; each use lowers it by one.
    /// </summary>
    public int revive;
    public bool isFar;
    public int isTaunt;
    //特殊
    public bool isDikang;
    /// <summary>
    /// When isxuanyunkangkangxing or isdongjiekangxing is set, GetControlled still starts the timer
    /// coroutine for that type but sets neither the flag nor the animator freeze. Die sets both on
    /// final death.
    /// </summary>
    public bool isxuanyunkangkangxing;
    public bool isdongjiekangxing;
    /// <summary>
    /// Makes Die return at once. HP can then stay at or below zero, and Update keeps calling Die
    /// every frame.
    /// </summary>
    public bool isUndead;
    /// <summary>
    /// Skips indicator creation in Start and the whole status block in Update, which includes the
    /// dark ticks and the death check. The control countdowns and tints still run.
    /// </summary>
    public bool isUnUnit;
    /// <summary>
    /// Seconds gathered toward the next mabitimes decay in Dikangmabi. A SAN break resets it to
    /// zero.
    /// </summary>
    private float dikangmabitimer;
    /// <summary>
    /// Set by every gauge break and cleared by WaitElement. While it is set, ElementDamage still
    /// makes sure the indicator exists but lowers no gauge.
    /// </summary>
    public bool isElementinvincible;
    public bool isUntargetable;
    public bool isYinni;
    public bool isLimiro;
    public bool isLabel;
    /// <summary>
    /// Stack count kept between 0 and 3; a SAN break raises it to 3. Update shows child 0 of the
    /// mabi indicator for 1 stack, child 1 for 2 and child 2 for 3.
    /// </summary>
    public int mabitimes;
    /// <summary>
    /// Seconds left on a DARK break, starting at 15. While it is positive, Update deals the
    /// periodic ticks and UpdateAttribute scales currentATK down.
    /// </summary>
    private float darktimer;
    /// <summary>
    /// Countdown to the next 800-point ELEMENT tick. ElementDamage sets it to 0 so the first tick
    /// lands on the next frame, and Update resets it to 1 second after each tick.
    /// </summary>
    private float darkdamagetimer;
    public bool IsInstantiateNewEnemy;
    public EnemyBUFF enemyBUFF;

    /// <summary>
    /// Child holding the Spine skeleton. Stop effects freeze its Animator, and ShockEffectCoroutine
    /// moves its localPosition.
    /// </summary>
    public GameObject spine;
    public Animator animator;

    public HPBar HPbar;
    /// <summary>
    /// defdec, atkdec and element are created lazily by Update or ElementDamage. stun through mabi
    /// are filled in Start from EnemyManager prefabs when they are left empty.
    /// </summary>
    public GameObject defdec;
    public GameObject atkdec;
    public GameObject element;
    public GameObject stun;
    public GameObject hanleng;
    public GameObject dongjie;
    public GameObject zhanli;
    public GameObject mabi;
    /// <summary>
    /// Created on a DARK break and destroyed by Update when darktimer runs out.
    /// </summary>
    public GameObject diaowang;
    /// <summary>
    /// A new object is created on every FIRE break and parented to this unit; the field keeps only
    /// the newest one.
    /// </summary>
    public GameObject zhuoran;
    //debuff
    public bool isinvincible;
    /// <summary>
    /// Die raises OnChangeForm each time it spends a revive, after HP has been refilled.
    /// </summary>
    public delegate void ChangeFormDelegate();
    public event ChangeFormDelegate OnChangeForm;
    /// <summary>
    /// Status flags set by GetControlled and cleared by WaitControl, RemoveControl or Die. Update
    /// mirrors the ones that have indicators onto those objects every frame.
    /// </summary>
    public bool isxuanyun;
    public bool isshufu;
    public bool iszifu;
    public bool iszhanli;
    public bool ishanleng;
    public bool isdongjie;
    public bool isunblockable;
    /// <summary>
    /// One coroutine slot per CONTROLTYPE, read and written only through GetCoroutineByType and
    /// SetCoroutineByType. jiaoxieCoroutine is the slot used for ZHANLI.
    /// </summary>
    private Coroutine xuanyunCoroutine;
    private Coroutine shufuCoroutine;
    private Coroutine jiaoxieCoroutine;
    private Coroutine zifuCoroutine;
    private Coroutine hanlengCoroutine;
    private Coroutine dongjieCoroutine;
    /// <summary>
    /// Remaining seconds for HANLENG, XUANYUN and ZHANLI. Update counts them down, and
    /// GetControlled compares against them so that a shorter new effect does not replace a longer
    /// running one.
    /// </summary>
    public float currentHanlengTime;
    public float currentXuanyunTime;
    public float currentZhanliTime;
    public float currentShufuTime;
    /// <summary>
    /// When above zero, replaces the death animation length that WaitDestroy uses for both the wait
    /// and the death tint.
    /// </summary>
    public float WaitDestroyTime;
    /// <summary>
    /// Tint colours and durations written to the "_Color" property of the spine renderer. The
    /// damage flash takes 0.8 s, half going to red and half coming back; WaitDestroy overwrites
    /// deathEffectDuration.
    /// </summary>
    private Color originalColor = Color.white;
    private Color deathColor = new Color(0, 0, 0, 0.7f);
    private Color damageColor = Color.red;
    private float damageEffectDuration = 0.8f;
    private float deathEffectDuration = 0.6f;
    /// <summary>
    /// Static, so every subscriber receives damage and death from every Enemy instance, not from
    /// one unit.
    /// </summary>
    public static event OnTakeDamageHandler OnTakeDamage;
    public static event EnemyDeathHandler OnEnemyDeath;

    //色块
    private SkeletonMecanim skeletonMecanim;
    private Renderer spinerenderer;
    /// <summary>
    /// One block is reused and written back to the renderer on every frame a tint applies, so
    /// "_Color" changes per renderer without editing the shared material.
    /// </summary>
    private MaterialPropertyBlock materialPropertyBlock;
    /// <summary>
    /// Shared clock for all three tints. Each tint restarts it from zero, and only one tint
    /// advances it per frame.
    /// </summary>
    private float currentLerpTime;
    //颜色变化状态
    private bool isDamaged;
    /// <summary>
    /// Tint selectors checked by Update in priority order. The damage flash runs only while no
    /// death fade is active, the death fade holds once it has started, and the appear fade runs
    /// only when neither of the others is active.
    /// </summary>
    private bool isdiecolorchange;
    private bool isappearcolorchange;

    //震撼效果参数
    private Vector3 originalSpinePosition;
    /// <summary>
    /// The running shake, stopped before a new one starts so that two shakes never move the spine
    /// at once.
    /// </summary>
    private Coroutine shockCoroutine;

    /// <summary>
    /// Puts the unit in its starting state: HP and every element gauge full, both Decrease
    /// multipliers at 1 and alive set.
    /// </summary>
    private void Start()
    {     
        //初始化
        currentHP = BASEHP;
        // animator is always taken from the spine child, replacing any value assigned earlier.
        animator = spine.GetComponent<Animator>();
        enemyBUFF = this.gameObject.GetComponent<EnemyBUFF>();
        alive = true;
        magicDecrease = 1;
        physicalDecrease = 1;
        currentSanHP = BASEELEMENTHP;
        currentDarkHP = BASEELEMENTHP;
        currentFireHP= BASEELEMENTHP;
        currentWaterHP = BASEELEMENTHP;
        //基础组件
        if(gameObject.GetComponent<CapsuleCollider>() == null)
        {
            // A capsule is added only if none exists. The faction masks below are set on whichever
            // Collider GetComponent returns first.
            gameObject.AddComponent<CapsuleCollider>();
        }
        // A Rigidbody is added when missing, since Unity reports contacts between colliders only
        // when at least one side of the pair has one.
        if (gameObject.GetComponent<Rigidbody>() == null)
        {
            gameObject.AddComponent<Rigidbody>();
        }
        if (!isUnUnit)
        {
            if (stun == null)
            {
                // Each indicator prefab is instantiated under this unit at the local origin. Only
                // its first child is kept, as the object that Update switches on and off.
                GameObject TTstun = Instantiate(EnemyManager.Instance.Stun);
                TTstun.transform.SetParent(this.transform);
                TTstun.transform.localPosition = new Vector3(0, 0, 0);             
                stun = TTstun.transform.GetChild(0).gameObject;
            }
            if (hanleng == null)
            {
                GameObject TThanleng = Instantiate(EnemyManager.Instance.Cold);
                TThanleng.transform.SetParent(this.transform);
                TThanleng.transform.localPosition = new Vector3(0, 0, 0);
                hanleng = TThanleng.transform.GetChild(0).gameObject;
            }
            if (dongjie == null)
            {
                GameObject TTdongjie = Instantiate(EnemyManager.Instance.Ice);
                // The DONGJIE indicator is parented to spine rather than to this transform, so it
                // follows the spine when ShockEffectCoroutine moves it.
                TTdongjie.transform.SetParent(spine.transform);
                TTdongjie.transform.localPosition = new Vector3(0, 0, 0);
                dongjie = TTdongjie.transform.GetChild(0).gameObject;
            }
            if (zhanli == null)
            {
                GameObject TTzhanli = Instantiate(EnemyManager.Instance.Zhanli);
                TTzhanli.transform.SetParent(this.transform);
                TTzhanli.transform.localPosition = new Vector3(0, 0, 0);
                zhanli = TTzhanli.transform.GetChild(0).gameObject;
            }
            if (mabi == null)
            {
                GameObject TTmabi = Instantiate(EnemyManager.Instance.Mabi);
                TTmabi.transform.SetParent(this.transform);
                TTmabi.transform.localPosition = new Vector3(0, 0, 0);
                mabi = TTmabi.transform.GetChild(0).gameObject;
            }
        }
        //层分配
        if (faction == FACTION.RED)
        {
           // RED units get one include/exclude layer-mask pair and every other faction gets the
           // second pair. These masks decide which layers this collider makes contact with.
           this.gameObject.GetComponent<Collider>().includeLayers = 256; 
           this.gameObject.GetComponent<Collider>().excludeLayers =( 1664);
        }
        else
        {
            this.gameObject.GetComponent<Collider>().includeLayers = 1024;
            this.gameObject.GetComponent<Collider>().excludeLayers =( 896);
        }
        //颜色
        skeletonMecanim = spine.GetComponent<SkeletonMecanim>();
        spinerenderer = spine.GetComponent<Renderer>();
        materialPropertyBlock = new MaterialPropertyBlock();
        // The renderer's existing property block is read once, so later SetColor calls keep its
        // other values.
        spinerenderer.GetPropertyBlock(materialPropertyBlock);
       
    }
    /// <summary>
    /// Runs before Start on the first activation and again on each re-activation, so every
    /// appearance begins with the 0.3 s fade-in.
    /// </summary>
    private void OnEnable()
    {
        isappearcolorchange = true;
    }
    /// <summary>
    /// Status handling runs only for units that are not isUnUnit, while the control countdowns and
    /// tints run for every unit. The tint code returns early, so at most one tint advances per
    /// frame.
    /// </summary>
    void Update()
    {
        // Stats are recomputed first so that the indicator comparisons below use this frame's
        // buffs.
        UpdateAttribute();
        if (!isUnUnit)
        {
            // While darktimer is positive, an 800-point ELEMENT hit with no source lands about
            // once per second. Starting from darkdamagetimer 0, a 15 s effect deals about 15
            // ticks, each reduced by elementhurtresis.
            if (darktimer > 0)
            {
                darktimer -= Time.deltaTime;
                if (darkdamagetimer >= 0)
                {
                    darkdamagetimer -= Time.deltaTime;
                    if (darkdamagetimer < 0)
                    {
                        TakeDamage(null, 800, DAMAGETYPE.ELEMENT);
                        darkdamagetimer = 1;
                    }
                }
                if (darktimer <= 0 && diaowang != null)
                {
                    Destroy(diaowang);
                }
            }
            // Death is checked only here, once per frame, so all hits that land within one frame
            // are applied before Die runs.
            if (currentHP <= 0 && alive)
            {
                Die();
            }
            // Puts the animator back to normal speed if a stop flag is still set after death, so
            // the death animation is not left frozen.
            if (isxuanyun && !alive || isdongjie && !alive)
            {
                animator.speed = 1;
            }
            // The decrease indicators compare against the base value plus the FINAL flat bonus
            // only. With BASEDEF 50, FINALDEFADNUM 0 and a DEFADNUM of -100, currentDEF clamps to
            // 0 and defdec is shown.
            if (currentDEF < (BASEDEF + enemyBUFF.FINALDEFADNUM))
            {
                if (defdec == null)
                {
                    GameObject TT = Instantiate(EnemyManager.Instance.DEFDecrease);
                    TT.transform.SetParent(this.transform);
                    defdec = TT;
                    defdec.transform.localPosition = new Vector3(0, 0, 0);
                    defdec.transform.localRotation = Quaternion.identity;
                }
                defdec.SetActive(true);
            }
            if ((currentDEF >= (BASEDEF + enemyBUFF.FINALDEFADNUM)) && defdec != null)
            {
                defdec.SetActive(false);
            }
            if (currentATK < (BASEATK + enemyBUFF.FINALATKADNUM))
            {
                if (atkdec == null)
                {
                    GameObject TT = Instantiate(EnemyManager.Instance.ATKDecrease);
                    TT.transform.SetParent(this.transform);
                    atkdec = TT;
                    atkdec.transform.localPosition = new Vector3(0, 0, 0);
                    atkdec.transform.localRotation = Quaternion.identity;
                }
                atkdec.SetActive(true);
            }
            if ((currentATK >= (BASEATK + enemyBUFF.FINALATKADNUM)) && atkdec != null)
            {
                atkdec.SetActive(false);
            }
            // The element indicator is created the first time any gauge is below full. Here it is
            // parented to spine and then initialised with this unit.
            if (currentWaterHP < BASEELEMENTHP || currentFireHP < BASEELEMENTHP
                || currentDarkHP < BASEELEMENTHP || currentSanHP < BASEELEMENTHP)
            {
                if (element == null)
                {
                    GameObject TT = Instantiate(EnemyManager.Instance.Element);
                    TT.transform.SetParent(spine.transform);
                    element = TT;
                    element.transform.localPosition = new Vector3(0, 0.3f, 0.1f);
                    element.transform.localRotation = Quaternion.identity;
                    element.GetComponent<Element>().Initiate(this);
                }
            }
            // Each indicator is switched on while its flag is set and off once the flag clears or
            // the unit dies, checked again every frame.
            if (isxuanyun)
            {
                stun.SetActive(true);
            }
            if (!isxuanyun || !alive)
            {
                stun.SetActive(false);
            }
            if (ishanleng)
            {
                hanleng.SetActive(true);
            }
            if (!ishanleng || !alive)
            {
                hanleng.SetActive(false);
            }
            if (isdongjie)
            {
                dongjie.SetActive(true);
            }
            if (!isdongjie || !alive)
            {
                dongjie.SetActive(false);
            }
            if (iszhanli)
            {
                zhanli.SetActive(true);
            }
            if (!iszhanli || !alive)
            {
                zhanli.SetActive(false);
            }
            // While stacks remain, Dikangmabi may decay them, and exactly one of the three
            // children is shown for the count of 1, 2 or 3.
            if (mabitimes > 0)
            {
                Dikangmabi();
                mabi.SetActive(true);
                if (mabitimes == 1)
                {
                    mabi.transform.GetChild(0).gameObject.SetActive(true);
                    mabi.transform.GetChild(1).gameObject.SetActive(false);
                    mabi.transform.GetChild(2).gameObject.SetActive(false);
                }
                if (mabitimes == 2)
                {
                    mabi.transform.GetChild(0).gameObject.SetActive(false);
                    mabi.transform.GetChild(1).gameObject.SetActive(true);
                    mabi.transform.GetChild(2).gameObject.SetActive(false);
                }
                if (mabitimes == 3)
                {
                    mabi.transform.GetChild(0).gameObject.SetActive(false);
                    mabi.transform.GetChild(1).gameObject.SetActive(false);
                    mabi.transform.GetChild(2).gameObject.SetActive(true);
                }
            }
            if (mabitimes == 0 || !alive)
            {
                mabi.SetActive(false);
            }
        }
        // These are countdowns only. Reaching zero clears no flag, since flags end through
        // WaitControl, RemoveControl or Die.
        if (currentHanlengTime > 0)
        {
            currentHanlengTime -= Time.deltaTime;
        }
        if (currentXuanyunTime > 0)
        {
            currentXuanyunTime -= Time.deltaTime;
        }
        if (currentZhanliTime > 0)
        {
            currentZhanliTime -= Time.deltaTime;
        }
        if (currentShufuTime > 0)
        {
            currentShufuTime -= Time.deltaTime;
        }
        // 处理受击颜色（优先处理受击效果）
        if (isDamaged && !isdiecolorchange)
        {
            // Damage flash: from 0 to 0.4 s the colour goes from white to red, and from 0.4 to 0.8
            // s it goes back. At 0.2 s, t is 0.5, halfway to red. The return below skips the other
            // tints this frame.
            currentLerpTime += Time.deltaTime;

            if (currentLerpTime <= damageEffectDuration / 2)
            {
                float t = currentLerpTime / (damageEffectDuration / 2);
                Color newColor = Color.Lerp(originalColor, damageColor, t);
                materialPropertyBlock.SetColor("_Color", newColor);
                spinerenderer.SetPropertyBlock(materialPropertyBlock);
            }
            else if (currentLerpTime <= damageEffectDuration)
            {
                float t = (currentLerpTime - damageEffectDuration / 2) / (damageEffectDuration / 2);
                Color newColor = Color.Lerp(damageColor, originalColor, t);
                materialPropertyBlock.SetColor("_Color", newColor);
                spinerenderer.SetPropertyBlock(materialPropertyBlock);
            }
            else
            {
                materialPropertyBlock.SetColor("_Color", originalColor);
                spinerenderer.SetPropertyBlock(materialPropertyBlock);
                isDamaged = false;
                currentLerpTime = 0;
            }

            return;
        }

        // 处理死亡颜色（次优先）
        if (isdiecolorchange)
        {
            // Death fade: nothing is written during the first half. In the second half t is
            // currentLerpTime / deathEffectDuration, which runs from 0.5 to 1. Once the duration
            // is over, deathColor is written every frame because this branch never clears its
            // flag.
            currentLerpTime += Time.deltaTime;

            if (currentLerpTime <= deathEffectDuration && currentLerpTime > deathEffectDuration / 2)
            {
                float t = currentLerpTime / deathEffectDuration;
                Color newColor = Color.Lerp(originalColor, deathColor, t);
                materialPropertyBlock.SetColor("_Color", newColor);
                spinerenderer.SetPropertyBlock(materialPropertyBlock);
            }
            else if (currentLerpTime > deathEffectDuration)
            {
                materialPropertyBlock.SetColor("_Color", deathColor);
                spinerenderer.SetPropertyBlock(materialPropertyBlock);
            }

            return;
        }
        // 处理出现颜色（最低优先级）
        if(isappearcolorchange)
        {
            // Appear fade: goes from black at 0.7 alpha to originalColor over 0.3 s, so at 0.15 s
            // t is 0.5. It then clears its flag and the shared clock.
            currentLerpTime += Time.deltaTime;
            if (currentLerpTime <= 0.3f)
            {
                 float t = currentLerpTime / 0.3f;
                 Color newColor = Color.Lerp( new Color(0f,0f,0f,0.7f), originalColor, t);
                 materialPropertyBlock.SetColor("_Color",newColor);
                 spinerenderer.SetPropertyBlock(materialPropertyBlock);
            }
            else
            {
                materialPropertyBlock.SetColor("_Color",originalColor);
                spinerenderer.SetPropertyBlock(materialPropertyBlock);
                isappearcolorchange = false;
                currentLerpTime = 0;
            }
        }
    }
    /// <summary>
    /// Each stat is (base + flat) × (1 + percent), then the FINAL flat and FINAL percent are
    /// applied on top; ATK, DEF and MR clamp at zero. With BASEATK 100, ATKADNUM 20, ATKAD 0.5,
    /// FINALATKADNUM 10 and FINALATKAD 0.2: ((120 × 1.5) + 10) × 1.2 = 228.
    /// </summary>
    public void UpdateAttribute()
    {
        //攻击力 计算基础线性加成和无限的独立乘算
        currentATK = ((BASEATK + enemyBUFF.ATKADNUM) * (1 + enemyBUFF.ATKAD) + enemyBUFF.FINALATKADNUM) * (1 + enemyBUFF.FINALATKAD - (darktimer / 15) * 0.5f) ;
        if (currentATK < 0)
        {
            currentATK = 0;
        }
        currentDEF = ((BASEDEF + enemyBUFF.DEFADNUM) * (1 + enemyBUFF.DEFAD) + enemyBUFF.FINALDEFADNUM)* (1 + enemyBUFF.FINALDEFAD);
        if (currentDEF < 0)
        {
            currentDEF = 0;
        }
        currentMR = ((BASEMR + enemyBUFF.MRADNUM) * (1 + enemyBUFF.MRAD) + enemyBUFF.FINALMRADNUM) * (1 + enemyBUFF.FINALMRAD);
        // Frozen units lose a flat 15 MR after all buffs, before the zero clamp.
        if (isdongjie)
        {
            currentMR -= 15;
        }
        if (currentMR < 0)
        {
            currentMR = 0;
        }
        // Move speed gets no clamp, so large negative buffs can push it below zero.
        currentMOVESPEED = BASEMOVESPEED * (1 + enemyBUFF.MOVESPEEDAD) + enemyBUFF.MOVESPEEDADNUM;
        // Attack speed starts from 100, or from 70 while HANLENG is set, plus the flat buff, times
        // the percent buff, and is then clamped to 20..700.
        if (ishanleng)
        {
            currentATKSPD = (enemyBUFF.ATKSPDADNUM + 70) * (1 + enemyBUFF.ATKSPDAD) ;
        }
        else
        {
            currentATKSPD = (enemyBUFF.ATKSPDADNUM + 100) * (1 + enemyBUFF.ATKSPDAD);
        }
        if (currentATKSPD < 20)
        {
            currentATKSPD = 20;
        }
        if (currentATKSPD > 700)
        {
            currentATKSPD = 700;
        }
        // The interval scales by 100 / attack speed. BASEATI 1 gives 1 at speed 100, about 1.43
        // under HANLENG with no buffs, 5 at the floor of 20 and about 0.14 at the cap of 700.
        currentATI = (BASEATI + enemyBUFF.ATIADNUM) * (1 + enemyBUFF.ATIAD) * 100/currentATKSPD;
        currentATDS = BASEATDS + enemyBUFF.ATDSAD;
        physicalMiss = BASEPhysicalMiss + enemyBUFF.PHYSICALMISSAD;
        magicMiss = BASEMagicMiss + enemyBUFF.MAGICMISSAD;
    }
    //受伤
    public void TakeDamage(Enemy sourceUnit, float atk , DAMAGETYPE type)
    {
        // Routes one hit by type. PHYSICAL and MAGIC go through the hit-count shield, the miss
        // roll, DEF or MR with a 5% floor, the shared shield, the type shield and then HP. ELEMENT
        // and REAL go straight to HP. Nothing happens while isinvincible is set. For PHYSICAL and
        // MAGIC, the event and red flash fire only on branches that lower HP.
        if (isinvincible)
        {
            return;
        }
        switch(type)
        {
            case DAMAGETYPE.PHYSICAL:
                // A counted shield swallows the whole hit before the miss roll, so a hit that
                // would have missed still uses up a charge.
                if (currentATKtimesShield > 0)
                {
                    currentATKtimesShield--;
                    break;
                }
                if (Random.Range(0f, 1f) < physicalMiss)
                {
                    break;
                }
                // DEF is subtracted flat and the result is floored at 5% of atk. Against DEF 98,
                // atk 100 leaves 2, which is raised to 5.
                float finalphysicaldamage = atk - currentDEF;
                if (finalphysicaldamage < (atk * 0.05))
                {
                    finalphysicaldamage = atk * 0.05f;
                }
                // Example: damage 100, physicalDecrease 1, currentAllShield 30,
                // currentPhysicalShield 50. 100 is not below 30 and 50 is not above 70, so HP
                // drops by 100 − 50 − 30 = 20 and both shields become zero.
                if (currentAllShield > 0)
                {
                    if (finalphysicaldamage * physicalDecrease < currentAllShield)
                    {
                        currentAllShield -= finalphysicaldamage * physicalDecrease;
                        break;
                    }
                    // If the physical shield covers what the shared shield could not, only shields
                    // are lowered, and no event or flash fires.
                    if (currentPhysicalShield > 0)
                    {
                        if (currentPhysicalShield > finalphysicaldamage * physicalDecrease - currentAllShield)
                        {
                            //所有护盾被破除
                            currentPhysicalShield -= finalphysicaldamage * physicalDecrease - currentAllShield;
                            currentAllShield = 0;
                            break;
                        }
                        else
                        {
                            //具体护盾被破除
                            currentHP -= finalphysicaldamage * physicalDecrease - currentPhysicalShield - currentAllShield;
                            //受伤事件
                            OnTakeDamage?.Invoke(this, sourceUnit, type, finalphysicaldamage);
                            TakeDamageColor();
                            currentPhysicalShield = 0;
                            currentAllShield = 0;
                            break;
                        }
                    }
                    else
                    {
                        currentHP -= finalphysicaldamage * physicalDecrease - currentAllShield;
                        //受伤事件
                        OnTakeDamage?.Invoke(this, sourceUnit, type, finalphysicaldamage);
                        TakeDamageColor();
                        currentAllShield = 0;
                        break;
                    }
                }
                else
                {
                    if (currentPhysicalShield > 0)
                    {
                        if (currentPhysicalShield > finalphysicaldamage * physicalDecrease)
                        {
                            currentPhysicalShield -= finalphysicaldamage * physicalDecrease;
                            break;
                        }
                        //护盾还不如伤害高
                        else
                        {
                            currentHP -= finalphysicaldamage * physicalDecrease - currentPhysicalShield;
                            //受伤事件
                            OnTakeDamage?.Invoke(this, sourceUnit, type, finalphysicaldamage);
                            TakeDamageColor();
                            currentPhysicalShield = 0;
                            break;
                        }
                    }
                    else
                    {
                        currentHP -= finalphysicaldamage * physicalDecrease;
                        //受伤事件
                        OnTakeDamage?.Invoke(this, sourceUnit, type, finalphysicaldamage);
                        TakeDamageColor();
                        break;
                    }
                }
            case DAMAGETYPE.MAGIC:
                if (currentATKtimesShield > 0)
                {
                    currentATKtimesShield--;
                    break;
                }
                if (Random.Range(0f, 1f) < magicMiss)
                {
                    break;
                }
                // MR works as a percentage. MR 30 turns atk 200 into 140; MR 100 gives 0, which
                // the floor raises to 10.
                float finalmagicdamage = atk * (100 - currentMR)/100;
                if (finalmagicdamage < (atk * 0.05f))
                {
                    finalmagicdamage = atk * 0.05f;
                }
                if (currentAllShield > 0)
                {
                    if (finalmagicdamage * magicDecrease < currentAllShield)
                    {
                        currentAllShield -= finalmagicdamage * magicDecrease;
                        break;
                    }
                    if (currentMagicShield > 0)
                    {
                        if (currentMagicShield > finalmagicdamage * magicDecrease - currentAllShield)
                        {
                            currentMagicShield -= finalmagicdamage * magicDecrease - currentAllShield;
                            currentAllShield = 0;
                            break;
                        }
                        else
                        {
                            currentHP -= finalmagicdamage * magicDecrease - currentMagicShield - currentAllShield;
                            //受伤事件
                            OnTakeDamage?.Invoke(this, sourceUnit, type, finalmagicdamage);
                            TakeDamageColor();
                            currentMagicShield = 0;
                            currentAllShield = 0;
                            break;
                        }
                    }
                    else
                    {
                        currentHP -= finalmagicdamage * magicDecrease - currentAllShield;
                        //受伤事件
                        OnTakeDamage?.Invoke(this, sourceUnit, type, finalmagicdamage);
                        TakeDamageColor();
                        currentAllShield = 0;
                        break;
                    }
                }
                else
                {
                    if (currentMagicShield > 0)
                    {
                        if (currentMagicShield > finalmagicdamage * magicDecrease)
                        {
                            currentMagicShield -= finalmagicdamage * magicDecrease;
                            break;
                        }
                        //护盾还不如伤害高
                        if (currentMagicShield < finalmagicdamage * magicDecrease)
                        {
                            currentHP -= finalmagicdamage * magicDecrease - currentMagicShield;
                            //受伤事件
                            OnTakeDamage?.Invoke(this, sourceUnit, type, finalmagicdamage);
                            TakeDamageColor();
                            currentMagicShield = 0;
                            break;
                        }
                    }
                    else
                    {
                        currentHP -= finalmagicdamage * magicDecrease;
                        //受伤事件
                        OnTakeDamage?.Invoke(this, sourceUnit, type, finalmagicdamage);
                        TakeDamageColor();
                        break;
                    }
                }
                break;
            case DAMAGETYPE.ELEMENT:
                // ELEMENT damage skips shields, DEF and the miss roll. The event reports the raw
                // atk, not the reduced amount.
                float finalelementdamage = atk * (1 - elementhurtresis);
                if (finalelementdamage < (atk * 0.05f))
                {
                    finalelementdamage = atk * 0.05f;
                }
                currentHP -= finalelementdamage;
                //受伤事件
                OnTakeDamage?.Invoke(this, sourceUnit, type, atk);
                TakeDamageColor();
                break;
            // REAL damage subtracts atk unchanged, with no floor, shield, miss roll or resistance.
            case DAMAGETYPE.REAL:
                currentHP -= atk;
                //受伤事件
                OnTakeDamage?.Invoke(this, sourceUnit, type, atk);
                TakeDamageColor();
                break;
        }
    }
    //破甲无视的受伤
    public void TakeDamage(Enemy sourceUnit, float atk, DAMAGETYPE type,float ignore)
    {
        // Same flow as the three-argument TakeDamage; only the mitigation step uses ignore.
        if (isinvincible)
        {
            return;
        }
        switch (type)
        {
            case DAMAGETYPE.PHYSICAL:
                if (currentATKtimesShield > 0)
                {
                    currentATKtimesShield--;
                    break;
                }
                if (Random.Range(0f, 1f) < physicalMiss)
                {
                    break;
                }
                // For PHYSICAL, ignore is the fraction of DEF that is skipped. DEF 40 with ignore
                // 0.5 leaves 20, so atk 100 deals 80.
                float finalphysicaldamage = atk - currentDEF*(1-ignore);
                if (finalphysicaldamage < (atk * 0.05))
                {
                    finalphysicaldamage = atk * 0.05f;
                }
                if (currentAllShield > 0)
                {
                    if (finalphysicaldamage * physicalDecrease < currentAllShield)
                    {
                        currentAllShield -= finalphysicaldamage * physicalDecrease;
                        break;
                    }
                    if (currentPhysicalShield > 0)
                    {
                        if (currentPhysicalShield > finalphysicaldamage * physicalDecrease - currentAllShield)
                        {
                            //所有护盾被破除
                            currentPhysicalShield -= finalphysicaldamage * physicalDecrease - currentAllShield;
                            currentAllShield = 0;
                            break;
                        }
                        else
                        {
                            //具体护盾被破除
                            currentHP -= finalphysicaldamage * physicalDecrease - currentPhysicalShield - currentAllShield;
                            //受伤事件
                            OnTakeDamage?.Invoke(this, sourceUnit, type, finalphysicaldamage);
                            TakeDamageColor();
                            currentPhysicalShield = 0;
                            currentAllShield = 0;
                            break;
                        }
                    }
                    else
                    {
                        currentHP -= finalphysicaldamage * physicalDecrease - currentAllShield;
                        //受伤事件
                        OnTakeDamage?.Invoke(this, sourceUnit, type, finalphysicaldamage);
                        TakeDamageColor();
                        currentAllShield = 0;
                        break;
                    }
                }
                else
                {
                    if (currentPhysicalShield > 0)
                    {
                        if (currentPhysicalShield > finalphysicaldamage * physicalDecrease)
                        {
                            currentPhysicalShield -= finalphysicaldamage * physicalDecrease;
                            break;
                        }
                        //护盾还不如伤害高
                        else
                        {
                            currentHP -= finalphysicaldamage * physicalDecrease - currentPhysicalShield;
                            //受伤事件
                            OnTakeDamage?.Invoke(this, sourceUnit, type, finalphysicaldamage);
                            TakeDamageColor();
                            currentPhysicalShield = 0;
                            break;
                        }
                    }
                    else
                    {
                        currentHP -= finalphysicaldamage * physicalDecrease;
                        //受伤事件
                        OnTakeDamage?.Invoke(this, sourceUnit, type, finalphysicaldamage);
                        TakeDamageColor();
                        break;
                    }
                }
            case DAMAGETYPE.MAGIC:
                if (currentATKtimesShield > 0)
                {
                    currentATKtimesShield--;
                    break;
                }
                if (Random.Range(0f, 1f) < magicMiss)
                {
                    break;
                }
                // For MAGIC, ignore is added in MR points instead. MR 30 with ignore 10 keeps 80%,
                // so atk 200 deals 160.
                float finalmagicdamage = atk * (100 - currentMR+ignore) / 100;
                if (finalmagicdamage < (atk * 0.05f))
                {
                    finalmagicdamage = atk * 0.05f;
                }
                if (currentAllShield > 0)
                {
                    if (finalmagicdamage * magicDecrease < currentAllShield)
                    {
                        currentAllShield -= finalmagicdamage * magicDecrease;
                        break;
                    }
                    if (currentMagicShield > 0)
                    {
                        if (currentMagicShield > finalmagicdamage * magicDecrease - currentAllShield)
                        {
                            currentMagicShield -= finalmagicdamage * magicDecrease - currentAllShield;
                            currentAllShield = 0;
                            break;
                        }
                        else
                        {
                            currentHP -= finalmagicdamage * magicDecrease - currentMagicShield - currentAllShield;
                            //受伤事件
                            OnTakeDamage?.Invoke(this, sourceUnit, type, finalmagicdamage);
                            TakeDamageColor();
                            currentMagicShield = 0;
                            currentAllShield = 0;
                            break;
                        }
                    }
                    else
                    {
                        currentHP -= finalmagicdamage * magicDecrease - currentAllShield;
                        //受伤事件
                        OnTakeDamage?.Invoke(this, sourceUnit, type, finalmagicdamage);
                        TakeDamageColor();
                        currentAllShield = 0;
                        break;
                    }
                }
                else
                {
                    if (currentMagicShield > 0)
                    {
                        if (currentMagicShield > finalmagicdamage * magicDecrease)
                        {
                            currentMagicShield -= finalmagicdamage * magicDecrease;
                            break;
                        }
                        //护盾还不如伤害高
                        if (currentMagicShield < finalmagicdamage * magicDecrease)
                        {
                            currentHP -= finalmagicdamage * magicDecrease - currentMagicShield;
                            //受伤事件
                            OnTakeDamage?.Invoke(this, sourceUnit, type, finalmagicdamage);
                            TakeDamageColor();
                            currentMagicShield = 0;
                            break;
                        }
                    }
                    else
                    {
                        currentHP -= finalmagicdamage * magicDecrease;
                        //受伤事件
                        OnTakeDamage?.Invoke(this, sourceUnit, type, finalmagicdamage);
                        TakeDamageColor();
                        break;
                    }
                }
                break;
            case DAMAGETYPE.ELEMENT:
                float finalelementdamage = atk * (1 - elementhurtresis);
                if (finalelementdamage < (atk * 0.05f))
                {
                    finalelementdamage = atk * 0.05f;
                }
                currentHP -= finalelementdamage;
                //受伤事件
                OnTakeDamage?.Invoke(this, sourceUnit, type, atk);
                TakeDamageColor();
                break;
            case DAMAGETYPE.REAL:
                currentHP -= atk;
                //受伤事件
                OnTakeDamage?.Invoke(this, sourceUnit, type, atk);
                TakeDamageColor();
                break;
        }
    }
    //持续伤害，不播放受击动画
    public void TakeDamageDot(Enemy sourceUnit, float atk, DAMAGETYPE type)
    {
        // Same arithmetic as the three-argument TakeDamage, but it never calls TakeDamageColor.
        // Repeated small hits raise events without restarting the red flash.
        if (isinvincible)
        {
            return;
        }
        switch (type)
        {
            case DAMAGETYPE.PHYSICAL:
                if (currentATKtimesShield > 0)
                {
                    currentATKtimesShield--;
                    break;
                }
                if (Random.Range(0f, 1f) < physicalMiss)
                {
                    break;
                }
                float finalphysicaldamage = atk - currentDEF;
                if (finalphysicaldamage < (atk * 0.05))
                {
                    finalphysicaldamage = atk * 0.05f;
                }
                if (currentAllShield > 0)
                {
                    if (finalphysicaldamage * physicalDecrease < currentAllShield)
                    {
                        currentAllShield -= finalphysicaldamage * physicalDecrease;
                        break;
                    }
                    if (currentPhysicalShield > 0)
                    {
                        if (currentPhysicalShield > finalphysicaldamage * physicalDecrease - currentAllShield)
                        {
                            //所有护盾被破除
                            currentPhysicalShield -= finalphysicaldamage * physicalDecrease - currentAllShield;
                            currentAllShield = 0;
                            break;
                        }
                        else
                        {
                            //具体护盾被破除
                            currentHP -= finalphysicaldamage * physicalDecrease - currentPhysicalShield - currentAllShield;
                            //受伤事件
                            OnTakeDamage?.Invoke(this, sourceUnit, type, finalphysicaldamage);
                            currentPhysicalShield = 0;
                            currentAllShield = 0;
                            break;
                        }
                    }
                    else
                    {
                        currentHP -= finalphysicaldamage * physicalDecrease - currentAllShield;
                        //受伤事件
                        OnTakeDamage?.Invoke(this, sourceUnit, type, finalphysicaldamage);
                        currentAllShield = 0;
                        break;
                    }
                }
                else
                {
                    if (currentPhysicalShield > 0)
                    {
                        if (currentPhysicalShield > finalphysicaldamage * physicalDecrease)
                        {
                            currentPhysicalShield -= finalphysicaldamage * physicalDecrease;
                            break;
                        }
                        //护盾还不如伤害高
                        else
                        {
                            currentHP -= finalphysicaldamage * physicalDecrease - currentPhysicalShield;
                            //受伤事件
                            OnTakeDamage?.Invoke(this, sourceUnit, type, finalphysicaldamage);
                            currentPhysicalShield = 0;
                            break;
                        }
                    }
                    else
                    {
                        currentHP -= finalphysicaldamage * physicalDecrease;
                        //受伤事件
                        OnTakeDamage?.Invoke(this, sourceUnit, type, finalphysicaldamage);
                        break;
                    }
                }
            case DAMAGETYPE.MAGIC:
                if (currentATKtimesShield > 0)
                {
                    currentATKtimesShield--;
                    break;
                }
                if (Random.Range(0f, 1f) < magicMiss)
                {
                    break;
                }
                float finalmagicdamage = atk * (100 - currentMR) / 100;
                if (finalmagicdamage < (atk * 0.05f))
                {
                    finalmagicdamage = atk * 0.05f;
                }
                if (currentAllShield > 0)
                {
                    if (finalmagicdamage * magicDecrease < currentAllShield)
                    {
                        currentAllShield -= finalmagicdamage * magicDecrease;
                        break;
                    }
                    if (currentMagicShield > 0)
                    {
                        if (currentMagicShield > finalmagicdamage * magicDecrease - currentAllShield)
                        {
                            currentMagicShield -= finalmagicdamage * magicDecrease - currentAllShield;
                            currentAllShield = 0;
                            break;
                        }
                        else
                        {
                            currentHP -= finalmagicdamage * magicDecrease - currentMagicShield - currentAllShield;
                            //受伤事件
                            OnTakeDamage?.Invoke(this, sourceUnit, type, finalmagicdamage);
                            currentMagicShield = 0;
                            currentAllShield = 0;
                            break;
                        }
                    }
                    else
                    {
                        currentHP -= finalmagicdamage * magicDecrease - currentAllShield;
                        //受伤事件
                        OnTakeDamage?.Invoke(this, sourceUnit, type, finalmagicdamage);
                        currentAllShield = 0;
                        break;
                    }
                }
                else
                {
                    if (currentMagicShield > 0)
                    {
                        if (currentMagicShield > finalmagicdamage * magicDecrease)
                        {
                            currentMagicShield -= finalmagicdamage * magicDecrease;
                            break;
                        }
                        //护盾还不如伤害高
                        if (currentMagicShield < finalmagicdamage * magicDecrease)
                        {
                            currentHP -= finalmagicdamage * magicDecrease - currentMagicShield;
                            //受伤事件
                            OnTakeDamage?.Invoke(this, sourceUnit, type, finalmagicdamage);
                            currentMagicShield = 0;
                            break;
                        }
                    }
                    else
                    {
                        currentHP -= finalmagicdamage * magicDecrease;
                        //受伤事件
                        OnTakeDamage?.Invoke(this, sourceUnit, type, finalmagicdamage);
                        break;
                    }
                }
                break;
            case DAMAGETYPE.ELEMENT:
                float finalelementdamage = atk * (1 - elementhurtresis);
                if (finalelementdamage < (atk * 0.05f))
                {
                    finalelementdamage = atk * 0.05f;
                }
                currentHP -= finalelementdamage;
                //受伤事件
                OnTakeDamage?.Invoke(this, sourceUnit, type, atk);
                break;
            case DAMAGETYPE.REAL:
                currentHP -= atk;
                //受伤事件
                OnTakeDamage?.Invoke(this, sourceUnit, type, atk);               
                break;
        }
    }
    //受击颜色变化       
    public void TakeDamageColor()
    {
            // Restarts the flash from its beginning. Update does not advance it while the death
            // fade is active.
            isDamaged = true;
            currentLerpTime = 0;
    }
    //受到滴元素伤害
    public void ElementDamage(float num, ELEMENTTYPE type)
    {
        // Lowers one of four gauges. A gauge at or below zero triggers its burst, sets
        // isElementinvincible and starts WaitElement, which refills all gauges later. With
        // BASEELEMENTHP 1000 and elementdamageresis 0.2, FIRE hits of 500 take the gauge 1000 →
        // 600 → 200, and a third hit breaks it.
        if (isinvincible)
        {
            return;
        }
        // The indicator is created before the invincibility check, so a hit during the cooldown
        // still makes sure it exists. Here it is parented to this transform rather than to spine.
        if (element == null)
        {
            GameObject TT = Instantiate(EnemyManager.Instance.Element);
            TT.transform.SetParent(this.gameObject.transform);
            element = TT;
            element.transform.localPosition = new Vector3(0, 0.3f, 0.1f);
            element.transform.localRotation = Quaternion.identity;
            element.GetComponent<Element>().Initiate(this);
        }
        if (isElementinvincible)
        {
            return;
        }
        switch (type)
        {
            case ELEMENTTYPE.FIRE:
                currentFireHP -= num * (1 - elementdamageresis); break;
            case ELEMENTTYPE.WATER:
                currentWaterHP -= num * (1 - elementdamageresis); break;
            case ELEMENTTYPE.SAN:
                currentSanHP -= num * (1 - elementdamageresis); break;
            case ELEMENTTYPE.DARK:
                currentDarkHP -= num * (1 - elementdamageresis); break;
        }
        // The gauges are checked in the order FIRE, SAN, WATER, DARK. Each break calls Recover on
        // the indicator.
        if (currentFireHP <= 0)
        {
            // FIRE break: 7000 ELEMENT damage with no source and a new zhuoran object. Through
            // WaitElement it also adds a −20 flat MR buff for 10 s.
            TakeDamage(null, 7000, DAMAGETYPE.ELEMENT);
            isElementinvincible = true;
            lastelementdamagetype = ELEMENTTYPE.FIRE;
            StartCoroutine(WaitElement(type));
            GameObject TT = Instantiate(EnemyManager.Instance.Zhuoran, this.gameObject.transform.position, Quaternion.identity);
            TT.transform.SetParent(this.gameObject.transform);
            zhuoran = TT; 
            element.GetComponent<Element>().Recover();
        }
        if (currentSanHP <= 0)
        {
            // SAN break: 6000 ELEMENT damage, mabitimes raised to the cap of 3 and the decay timer
            // restarted from zero.
            TakeDamage(null, 6000, DAMAGETYPE.ELEMENT);
            mabitimes += 3;
            if (mabitimes > 3)
            {
                mabitimes = 3;
            }
            dikangmabitimer = 0;
            isElementinvincible = true;
            lastelementdamagetype = ELEMENTTYPE.SAN;
            StartCoroutine(WaitElement(type));
            element.GetComponent<Element>().Recover();
        }
        if (currentWaterHP <= 0)
        {
            // WATER break: 4500 PHYSICAL damage, so DEF, shields and the miss roll all apply. The
            // DEF cut that WaitElement adds comes only after this hit, because StartCoroutine is
            // called afterward.
            TakeDamage(null, 4500, DAMAGETYPE.PHYSICAL);
            isElementinvincible = true;
            lastelementdamagetype = ELEMENTTYPE.WATER;
            StartCoroutine(WaitElement(type));
            element.GetComponent<Element>().Recover();
        }
        if (currentDarkHP <= 0)
        {
            // DARK break: no immediate damage. It starts the 15 s darktimer that Update and
            // UpdateAttribute read and attaches the diaowang object.
            StartCoroutine(WaitElement(type));
            lastelementdamagetype = ELEMENTTYPE.DARK;
            isElementinvincible = true;
            darktimer = 15;
            darkdamagetimer = 0;
            GameObject TT = Instantiate(EnemyManager.Instance.Diaowang, this.gameObject.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
            TT.transform.SetParent(this.gameObject.transform);
            diaowang = TT;
            element.GetComponent<Element>().Recover();
        }

    }
    //迪抗麻痹
    void Dikangmabi()
    {
        // Update calls this only while mabitimes is above zero. For isDikang units it removes one
        // stack per 5 s of accumulated time, so 3 stacks clear in about 15 s.
        if (isDikang && mabitimes > 0)
        {
            dikangmabitimer += Time.deltaTime;
            if (dikangmabitimer >= 5)
            {
                dikangmabitimer = 0;
                if (mabitimes > 0)
                {
                    mabitimes--;
                }
            }
        }
    }
    //单位死亡
    public void Die()
    {
        // With a revive left, this clears the stop flags, refills HP, plays "Die" and raises
        // OnChangeForm, and the unit stays alive. Otherwise it marks the unit dead, unregisters it
        // from EnemyManager, raises OnEnemyDeath and starts WaitDestroy.
        if (isUndead)
        {
            return;
        }
        if (revive > 0)
        {
            revive--;
            isxuanyun = false;
            isdongjie = false;
            ishanleng = false;
            isshufu = false;
            iszifu = false;
            animator.speed = 1;
            animator.SetTrigger("Die");
            currentHP = BASEHP;
            OnChangeForm?.Invoke();
            return;
        }
        else
        {
            // Setting both resistance flags keeps later GetControlled calls from freezing the
            // animator while the death animation plays.
            isxuanyunkangkangxing = true;
            isdongjiekangxing = true;
            isxuanyun = false;
            isdongjie = false;
            ishanleng = false;
            isshufu = false;
            iszifu = false;
            alive = false;
            animator.speed = 1;
            animator.SetTrigger("Die");
            animator.speed = 1;
            EnemyManager.Instance.DeleteEnemy(this.gameObject, faction);
            // Clearing isDamaged ends any running flash, so the death fade has the tint to itself
            // once WaitDestroy starts it.
            isDamaged = false;
            OnEnemyDeath?.Invoke(faction);
            StartCoroutine(WaitDestroy());
        }
    }
    /// <summary>
    /// Waits 0.2 s, then reads the length of the current state on layer 0 and caps it at 3 s unless
    /// WaitDestroyTime overrides it. That length becomes both the death fade and the delay before
    /// the GameObject is destroyed: a 4 s state gives 3 s, and WaitDestroyTime 5 gives 5 s.
    /// </summary>
    private IEnumerator WaitDestroy()
    {
        animator.speed = 1;
        yield return new WaitForSeconds(0.2f);
        // 获取当前动画剪辑信息
        AnimatorStateInfo stateInfo = animator.GetCurrentAnimatorStateInfo(0);
        float animationLength = stateInfo.length;
        if (animationLength > 3)
        {
            animationLength = 3;
        }
        if (WaitDestroyTime > 0)
        {
            animationLength = WaitDestroyTime;
        }
        deathEffectDuration = animationLength;
        isdiecolorchange = true;
        currentLerpTime = 0;
        // 等待动画播放完毕
        yield return new WaitForSeconds(animationLength);

        // 动画播放完毕后销毁对象
        Destroy(this.gameObject);
    }
    //受控制法术
    /// <summary>
    /// 施加控制效果（确保同一效果只叠加一个）
    /// </summary>
    public void GetControlled(CONTROLTYPE type, float time)
    {
        // A HANLENG on a unit that already has HANLENG and is not yet DONGJIE is turned into
        // DONGJIE.
        if (isdongjie == false && type == CONTROLTYPE.HANLENG && ishanleng == true)
        {
            type = CONTROLTYPE.DONGJIE;
        }
        // 获取对应效果的协程引用
        Coroutine currentCoroutine = GetCoroutineByType(type);

        // 如果已有相同效果且剩余时间更长则保留
        if (currentCoroutine != null)
        {
            // For HANLENG, XUANYUN and ZHANLI, a running timer is replaced only if the new time is
            // at least the remaining time; otherwise the call returns and changes nothing.
            switch (type)
            {
                case CONTROLTYPE.HANLENG:
                    if (currentHanlengTime <= time) StopCoroutine(currentCoroutine); else return;
                    break;
                case CONTROLTYPE.XUANYUN:
                    if (currentXuanyunTime <= time) StopCoroutine(currentCoroutine); else return;
                    break;
                case CONTROLTYPE.ZHANLI:
                    if (currentZhanliTime <= time) StopCoroutine(currentCoroutine); else return;
                    break;
            }
        }
        //抗控制特效
        if (isDikang)
        {
            // isDikang halves the timer length, so a 4 s effect ends after 2 s.
            Coroutine newCoroutine1 = StartCoroutine(WaitControl(type, time * 0.5f));
            SetCoroutineByType(type, newCoroutine1);
        }
        else
        {
            Coroutine newCoroutine2 = StartCoroutine(WaitControl(type, time));
            SetCoroutineByType(type, newCoroutine2);
        }
        // The flag is set after the timer starts. For XUANYUN and DONGJIE, a resistance flag skips
        // both the flag and the animator freeze, but the timer still runs.
        switch (type)
        {
            case CONTROLTYPE.XUANYUN:
                if (isxuanyunkangkangxing)
                {
                    break;
                }
                isxuanyun = true;
                currentXuanyunTime = time;
                // Speed 0 freezes the spine animation until WaitControl or RemoveControl sets it
                // back to 1.
                spine.GetComponent<Animator>().speed = 0;
                break;
            case CONTROLTYPE.SHUFU:
                isshufu = true;
                break;
            case CONTROLTYPE.ZHANLI:
                iszhanli = true;
                currentZhanliTime = time;
                break;
            case CONTROLTYPE.ZIFU:
                iszifu = true;
                break;
            case CONTROLTYPE.HANLENG:
                ishanleng = true;
                currentHanlengTime = time;
                break;           
            // DONGJIE records no remaining time. It ends when HANLENG ends, through WaitControl
            // calling RemoveControl.
            case CONTROLTYPE.DONGJIE:
                if (isdongjiekangxing)
                {
                    break;
                }
                isdongjie = true;
                spine.GetComponent<Animator>().speed = 0;
                break;
        }         
    }
    // 辅助方法：根据效果类型获取协程引用
    private Coroutine GetCoroutineByType(CONTROLTYPE type)
    {
        // Returns the stored slot for the type, or null for any value not listed.
        switch (type)
        {
            case CONTROLTYPE.XUANYUN: return xuanyunCoroutine;
            case CONTROLTYPE.SHUFU: return shufuCoroutine;
            case CONTROLTYPE.ZHANLI: return jiaoxieCoroutine;
            case CONTROLTYPE.ZIFU: return zifuCoroutine;
            case CONTROLTYPE.HANLENG: return hanlengCoroutine;
            case CONTROLTYPE.DONGJIE: return dongjieCoroutine;
            default: return null;
        }
    }
    // 辅助方法：根据效果类型记录协程引用
    private void SetCoroutineByType(CONTROLTYPE type, Coroutine coroutine)
    {
        switch (type)
        {
            case CONTROLTYPE.XUANYUN:
                xuanyunCoroutine = coroutine;
                break;
            case CONTROLTYPE.SHUFU:
                shufuCoroutine = coroutine;
                break;
            case CONTROLTYPE.ZHANLI:
                jiaoxieCoroutine=coroutine;
                break;
            case CONTROLTYPE.ZIFU:
                zifuCoroutine = coroutine;
                break;
            case CONTROLTYPE.HANLENG:
                hanlengCoroutine = coroutine;
                break;
            case CONTROLTYPE.DONGJIE:
                dongjieCoroutine = coroutine;
                break;
        }
    }
    /// <summary>
    /// Waits the given seconds, then undoes the effect for its type. If GetControlled or
    /// RemoveControl stops it with StopCoroutine first, this ending step never runs.
    /// </summary>
    private IEnumerator WaitControl(CONTROLTYPE type, float second)
    {
        // 可取消的延时操作
        bool isCurrent = true;
        yield return new WaitForSeconds(second);

        // 验证协程有效性
        if (!isCurrent) yield break;

        // 执行控制结束逻辑
        switch (type)
        {
            case CONTROLTYPE.XUANYUN:
                // The XUANYUN ending restarts the animator and fires "Xuanyun" only while
                // isxuanyunkangkangxing is false. Because Die sets that flag, a timer that
                // outlives death leaves the death animation alone.
                if (isxuanyunkangkangxing == false)
                {
                    spine.GetComponent<Animator>().speed = 1;
                    animator.SetTrigger("Xuanyun");
                    isxuanyun = false;
                }
                break;
            case CONTROLTYPE.SHUFU:
                isshufu = false;
                break;
            case CONTROLTYPE.ZHANLI:
                iszhanli = false;
                break;
            case CONTROLTYPE.ZIFU:
                iszifu = false;
                break;
            case CONTROLTYPE.HANLENG:
                //寒冷与冻结解除之间的关系
                if (isdongjie)
                {
                    // Ending HANLENG also ends DONGJIE, so a freeze lasts until the cold that
                    // caused it expires.
                    RemoveControl(CONTROLTYPE.DONGJIE);
                }
                ishanleng = false;
                break;          
            case CONTROLTYPE.DONGJIE:
                break;
        }
        isCurrent = false;
    }
    // 主动移除控制效果
    public void RemoveControl(CONTROLTYPE type)
    {
        // Stops the stored timer and clears the effect at once. For XUANYUN and DONGJIE it also
        // restarts the animator and fires "Xuanyun", whether or not that effect was active.
        Coroutine coroutine = GetCoroutineByType(type);
        if (coroutine != null)
        {
            StopCoroutine(coroutine);
        }

        // 立即执行效果复原逻辑
        switch (type)
        {
            case CONTROLTYPE.XUANYUN:
                isxuanyun = false;
                spine.GetComponent<Animator>().speed = 1;
                animator.SetTrigger("Xuanyun");
                break;
            case CONTROLTYPE.SHUFU:
                isshufu = false;
                break;
            case CONTROLTYPE.ZHANLI:
                iszhanli = false;
                break;
            case CONTROLTYPE.ZIFU:
                iszifu = false;
                break;
            case CONTROLTYPE.HANLENG:
                ishanleng = false;
                break;
            case CONTROLTYPE.DONGJIE:
                isdongjie = false;
                spine.GetComponent<Animator>().speed = 1;
                animator.SetTrigger("Xuanyun");
                break;
        }
    }
    //元素功能
    IEnumerator WaitElement(ELEMENTTYPE type)
    {
        // Started from ElementDamage with the type of the breaking hit. It applies the FIRE or
        // WATER buff immediately, waits 10 s (15 s for DARK), then clears isElementinvincible and
        // refills all four gauges together.
        float duration = 0;
        switch (type)
        {
            case ELEMENTTYPE.FIRE:
                duration = 10;
                enemyBUFF.AddBUFF(-20,10,BUFFTYPE.MRADNUM);
                break;
            case ELEMENTTYPE.WATER:
                duration = 10;
                // The WATER DEF cut is given float.MaxValue as its duration.
                enemyBUFF.AddBUFF(-100,float.MaxValue,BUFFTYPE.DEFADNUM);
                break;
            case ELEMENTTYPE.SAN: duration = 10; break;
            case ELEMENTTYPE.DARK: duration = 15; break;
        }
        yield return new WaitForSeconds(duration);
        isElementinvincible = false;
        currentFireHP = BASEELEMENTHP;
        currentWaterHP = BASEELEMENTHP;
        currentSanHP = BASEELEMENTHP;
        currentDarkHP = BASEELEMENTHP;
    }

    //震撼效果
    public void TriggerShockEffect()
    {
        //特效
        GameObject TT = Instantiate(EnemyManager.Instance.mabieffect, this.gameObject.transform.position, Quaternion.identity);
        // Spawns the effect prefab and plays the sound, adding an AudioSource the first time one
        // is needed, then restarts the shake so that only one shake runs.
        TT.transform.SetParent(this.gameObject.transform);
        // 保存原始位置
        originalSpinePosition = spine.transform.localPosition;
        //声音
        if (this.gameObject.GetComponent<AudioSource>() != null)
        {
            this.gameObject.GetComponent<AudioSource>().PlayOneShot(EnemyManager.Instance.mabisound);
        }
        else
        {
            var audioSource = this.gameObject.AddComponent<AudioSource>();
            audioSource.PlayOneShot(EnemyManager.Instance.mabisound);
        }
        // 停止已有协程
        if (shockCoroutine != null)
        {
            StopCoroutine(shockCoroutine);
        }

        // 启动震撼效果协程
        shockCoroutine = StartCoroutine(ShockEffectCoroutine());
    }

    /// <summary>
    /// Shakes the spine for 0.5 s in four strokes of 0.125 s, alternating between the (1,0,1) and
    /// (−1,0,−1) diagonals with a sine-shaped offset of up to 0.1 units. At 0.06 s the index is 0
    /// and progress is 0.48, so the offset is about 0.1 toward (1,0,1).
    /// </summary>
    private IEnumerator ShockEffectCoroutine()
    {
        // 暂停动画
        animator.speed = 0f;

        // 存储初始位置
        Vector3 startPos = spine.transform.localPosition;
        float duration = 0.5f;
        float elapsed = 0f;
        float intensity = 0.1f; // 震动强度
        int shakeCount = 2; // 来回次数
        float shakeInterval = duration / (shakeCount * 2);

        // 定义右上和左下方向（XZ平面）
        Vector3 rightUp = new Vector3(1, 0, 1).normalized;   // 右上方向（X+Z）
        Vector3 leftDown = new Vector3(-1, 0, -1).normalized; // 左下方向（X-Z）

        while (elapsed < duration)
        {
            elapsed += Time.deltaTime;

            // 计算当前震动阶段
            int shakeIndex = Mathf.FloorToInt(elapsed / shakeInterval);
            float shakeProgress = (elapsed % shakeInterval) / shakeInterval;

            // 根据阶段选择方向
            Vector3 currentDirection = (shakeIndex % 2 == 0) ? rightUp : leftDown;

            // 计算正弦偏移（使震动更自然）
            float sineOffset = Mathf.Sin((shakeIndex % 2 == 0 ? shakeProgress : 1 - shakeProgress) * Mathf.PI);

            // 计算最终偏移量
            Vector3 offset = currentDirection * intensity * sineOffset;

            // 应用相对位移（保留原始Y轴位置）
            spine.transform.localPosition = startPos + offset;

            yield return null;
        }

        // 恢复原始位置
        spine.transform.localPosition = startPos;
        // Clearing the reference tells TriggerShockEffect there is no running shake to stop.
        shockCoroutine = null;
        // The animation is unpaused through the same trigger used after stun, unless a stun or
        // freeze still holds it.
        if (!isxuanyun && !isdongjie)
        {
            animator.SetTrigger("Xuanyun");
            // 恢复动画
            animator.speed = 1f;
        }
    }
}
