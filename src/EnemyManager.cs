/*
 * Runs a two-faction auto battle in which units are picked, sized, spawned and tracked until one
 * side is gone. StartDouququ picks unit types for Red and Blue from a shared pool. It sizes each
 * group from a per-round budget, fills the UIManager slots and starts spawn coroutines. Spawned
 * units are registered in RedEnemies and BlueEnemies, and these two lists drive everything
 * afterwards: the z clamp every fifth frame, the shrinking zones that add or remove a
 * Yuanshixingfen component as Battletimer grows, and CheckWin. A result is recorded, money is
 * settled, and after three seconds the field is cleared and UIManager settles the round. Holding T
 * for five seconds toggles a test mode with keys for spawning, clearing and time scale.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
public class EnemyManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake to the instance that persists across scene loads; the rest of this class and
    /// other managers reach it through this field.
    /// </summary>
    public static EnemyManager Instance;

    /// <summary>
    /// Flipped by holding T for five seconds in Update, and gates every test key handler (A, S,
    /// Space and the digit keys).
    /// </summary>
    public bool TestMode = false;
    public bool testmodepoison = false;
    /// <summary>
    /// Seconds T has been held without release; Update zeroes it on any frame without T and after
    /// each toggle.
    /// </summary>
    public float holdTime = 0f;
    /// <summary>
    /// Paired by index with num1: the A key spawns entry i as Red with count num1[i], for at most
    /// the first three entries.
    /// </summary>
    public List<GameObject> testenemy1;
    public List<int> num1;
    /// <summary>
    /// Paired by index with num2 and spawned as Blue by the A key, again for at most three entries.
    /// </summary>
    public List<GameObject> testenemy2;
    public List<int> num2;
    /// <summary>
    /// Master pool of unit entries; SelectEnemyUnits copies it into enemyNumbers_blue and
    /// enemyNumbers_red every round, so this list itself is never shrunk.
    /// </summary>
    public List<EnemyNumber> enemyNumbers;
    /// <summary>
    /// Per-round working pools, rebuilt in SelectEnemyUnits; AddRandomEnemy removes each picked
    /// entry from both, so neither side can draw it again that round.
    /// </summary>
    public List<EnemyNumber> enemyNumbers_blue;
    public List<EnemyNumber> enemyNumbers_red;
    public GameObject RandomCar;
    /// <summary>
    /// Parallel to Rednum: index i holds the prefab and Rednum[i] its unit count; UpdateEnemyUI,
    /// RecordSpawnData and SpawnEnemyUnits all read them by the same index.
    /// </summary>
    public List<GameObject> battleenemy_red;
    public List<int> Rednum;
    /// <summary>
    /// Blue counterpart of battleenemy_red, paired with Bluenum by index.
    /// </summary>
    public List<GameObject> battleenemy_blue;
    public List<int> Bluenum;
    /// <summary>
    /// Destroyed and emptied together with the units by ClearBattlefield and by the S test key.
    /// </summary>
    public List<GameObject> battletokens;
    /// <summary>
    /// Candidates for the round-7 replacement in SelectEnemyUnits, where one entry replaces Blue's
    /// whole selection with its minnum count.
    /// </summary>
    public List<EnemyNumber> BOSSenemynumbers;
    public List<EnemyIcon> redicons;
    public List<EnemyIcon> blueicons;
    /// <summary>
    /// Live units per side, filled by AddEnemy and shrunk by DeleteEnemy; CheckWin decides the
    /// result purely from these two counts.
    /// </summary>
    public List<GameObject> RedEnemies;
    public List<GameObject> BlueEnemies;
    /// <summary>
    /// Used only when UIManager.Model is 3: a non-null enemy at index i overrides that side's i-th
    /// random pick.
    /// </summary>
    public List<EnemyNumber> redtestenemynumbers;
    public List<EnemyNumber> bluetestenemynumbers;
    /// <summary>
    /// One counter shared by both factions, so IDs handed out by AddEnemy are distinct across Red
    /// and Blue while it keeps climbing.
    /// </summary>
    public int idcount = 0;
    public float Timer = 0;
    /// <summary>
    /// Number of upcoming CheckWin calls to skip; each skipped call uses up one.
    /// </summary>
    public int nocheck = 0;
    public GameObject winfireeffect;
    public GameObject damageeffectyellow;
    public GameObject damageeffectpurple;
    public GameObject damageeffectblack;
    public GameObject damageeffectred;
    public GameObject damageeffectblue;
    public GameObject damageeffectlittle;
    public GameObject damageeffectknife;
    public GameObject damageeffectwater;
    public GameObject damageeffectfire;
    public GameObject mabieffect;
    public GameObject DEFDecrease;
    public GameObject ATKDecrease;
    public GameObject Stun;
    public GameObject Cold;
    public GameObject Ice;
    public GameObject Element;
    public GameObject Du;
    public GameObject Zhanli;
    public GameObject Mabi;
    public GameObject Diaowang;
    public GameObject Zhuoran;
    public AudioClip mabisound;
    /// <summary>
    /// Gates CheckWin and the Battletimer clock; CheckWin clears it as soon as a result is found,
    /// so a result is handled only once.
    /// </summary>
    public bool isFighting;
    /// <summary>
    /// Countdown in seconds, reduced each frame in Update; while above zero CheckWin is not called
    /// even when isFighting is set.
    /// </summary>
    public float inswait;
    /// <summary>
    /// Scaled seconds of fighting; Yuanshixingfen reads it every frame to pick the active zone
    /// stage. It is zeroed in Start and by the A test spawn.
    /// </summary>
    public float Battletimer;
    /// <summary>
    /// Quan1 to Quan5 are the five zone-stage objects; Yuanshixingfen keeps at most one active,
    /// chosen by Battletimer.
    /// </summary>
    public GameObject Quan1;
    public GameObject Quan2;
    public GameObject Quan3;
    public GameObject Quan4;
    public GameObject Quan5;

    /// <summary>
    /// Frame counter that makes Update call ReturnToField on every fifth frame, not every frame.
    /// </summary>
    private int framecounter=0;
    public GameObject morenfangxiang;
    /// <summary>
    /// Units per side for the current round, set by DetermineEnemyComposition and read as loop
    /// bounds in SelectEnemyUnits.
    /// </summary>
    private int redCount;
    private int blueCount;
    private int totalScore;
    /// <summary>
    /// Per-unit budget slices from DistributeScore; index i is the budget for that side's i-th
    /// pick, so the array length equals the side's count.
    /// </summary>
    private int[] redScores;
    private int[] blueScores;


    /// <summary>
    /// The first instance survives scene loads. A later duplicate is destroyed, and Instance
    /// keeps pointing at the first instance.
    /// </summary>
    void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
            DontDestroyOnLoad(gameObject); // 跨场景保持不销毁
        }
        // Reached after the first branch, so the first instance passes through unharmed; only a
        // later copy, found with Instance already set to another object, is destroyed.
        if (Instance != null && Instance != this)
        {
            Destroy(gameObject);
            return;
        }
        Instance = this;
    }
    void Start()
    {
        // Both clocks start at zero, so the zone stages begin inactive.
        Timer = 0;
        Battletimer = 0;
    }


    void Update()
    {
        // Runs the z clamp only every fifth frame; a unit can stray outside 0 to 9 for up to four
        // frames before it is pulled back.
        framecounter++;
        if(framecounter==5)
        {
            ReturnToField();
            framecounter = 0;
        }
        Timer += Time.deltaTime;
        // holdTime grows only while T stays held. When it reaches 5 s the first branch toggles
        // TestMode and resets holdTime, so the second branch cannot undo the toggle in the same
        // frame; holding T for 10 s toggles twice.
        if (Input.GetKey(KeyCode.T))
        {
            holdTime += Time.deltaTime;
            if (holdTime >= 5f && !TestMode)
            {
                TestMode = true;
                holdTime = 0;
            }
            if (holdTime >= 5f && TestMode)
            {
                TestMode = false;
                holdTime = 0;
            }
        }
        else
        {
            holdTime = 0f;
        }
        if(TestMode)
        {
            // Spawns up to three Red and three Blue groups staggered at 0, 1 and 2 seconds, and
            // restarts Battletimer so the zone stages begin again.
            if (Input.GetKeyDown(KeyCode.A))
            {
                if (testenemy1.Count > 0)
                {
                    Battletimer = 0;
                    StartCoroutine(InstantiateEnemy(testenemy1[0], num1[0], FACTION.RED, 0f));
                    if (testenemy1.Count > 1)
                    {
                        StartCoroutine(InstantiateEnemy(testenemy1[1], num1[1], FACTION.RED, 1f));
                    }
                    if (testenemy1.Count > 2)
                    {
                        StartCoroutine(InstantiateEnemy(testenemy1[2], num1[2], FACTION.RED, 2f));
                    }

                    // Blue's first group is spawned whenever Red has at least one entry,
                    // independent of the count of testenemy2.
                    StartCoroutine(InstantiateEnemy(testenemy2[0], num2[0], FACTION.BLUE, 0f));
                    if (testenemy2.Count > 1)
                    {
                        StartCoroutine(InstantiateEnemy(testenemy2[1], num2[1], FACTION.BLUE, 1f));
                    }
                    if (testenemy2.Count > 2)
                    {
                        StartCoroutine(InstantiateEnemy(testenemy2[2], num2[2], FACTION.BLUE, 2f));
                    }
                }
            }
            // These keys set Time.timeScale directly; 0 freezes the game. WaitForSeconds in the
            // spawn and WaitClear coroutines follows the scale, so at 0 they stall and at 9 they
            // run nine times faster.
            if (Input.GetKeyDown(KeyCode.Space))
            {
                Time.timeScale = 0.2f;
            }
            if (Input.GetKeyDown(KeyCode.Alpha2))
            {
                Time.timeScale = 2f;
            }
            if (Input.GetKeyDown(KeyCode.Alpha1))
            {
                Time.timeScale = 1f;
            }
            if (Input.GetKeyDown(KeyCode.Alpha3))
            {
                Time.timeScale = 3f;
            }
            if (Input.GetKeyDown(KeyCode.Alpha4))
            {
                Time.timeScale = 4f;
            }
            if (Input.GetKeyDown(KeyCode.Alpha5))
            {
                Time.timeScale = 5f;
            }
            if (Input.GetKeyDown(KeyCode.Alpha6))
            {
                Time.timeScale = 6f;
            }
            if (Input.GetKeyDown(KeyCode.Alpha7))
            {
                Time.timeScale = 7f;
            }
            if (Input.GetKeyDown(KeyCode.Alpha8))
            {
                Time.timeScale = 8f;
            }
            if (Input.GetKeyDown(KeyCode.Alpha0))
            {
                Time.timeScale = 0f;
            }
            if (Input.GetKeyDown(KeyCode.Alpha9))
            {
                Time.timeScale = 9f;
            }
            // Wipes both sides and the tokens at once, the same as ClearBattlefield, then stops
            // the spawn waves still in progress.
            if (Input.GetKeyDown(KeyCode.S))
            {
                if (testenemy1.Count > 0)
                {
                    foreach (GameObject go in BlueEnemies)
                    {
                        Destroy(go);
                    }
                    BlueEnemies.Clear();
                    foreach (GameObject go in RedEnemies)
                    {
                        Destroy(go);
                    }
                    RedEnemies.Clear();
                    foreach (GameObject go in battletokens)
                    {
                        Destroy(go);
                    }
                    battletokens.Clear();
                    // Stops every coroutine on this behaviour, which includes pending spawns,
                    // WaitClear and the mode coroutines, not only the test spawns.
                    StopAllCoroutines();
                }
            }
        }
        // inswait counts down in scaled time, so a larger time scale shortens the grace period
        // before wins are checked.
        if(inswait>0)
        {
            inswait-=Time.deltaTime;
        }
        // Checked every frame while fighting; CheckWin itself turns isFighting off when it finds a
        // result.
        if (isFighting && inswait<=0)
        {
            CheckWin();
        }
        // testmodepoison lets the zone clock run outside a real fight, so zone stages can be
        // exercised in testing.
        if(isFighting||testmodepoison)
        {
            Battletimer += Time.deltaTime;
        }
        // Called every frame even when not fighting; with Battletimer held below 60 this only
        // keeps all five zone objects inactive.
        Yuanshixingfen(Battletimer);
    }
    /// <summary>
    /// Picks the zone stage from num in 20-second steps from 60 s (Quan1 at 60, Quan5 from 140) and
    /// shows only that stage's object. Each frame it then adds a Yuanshixingfen component to every
    /// unit outside the stage's IsInSafe box and removes it from units inside. For example, at num
    /// 90 the stage is 2, with a box of x 3 to 10 and z 2 to 7, so a unit at x 2.5 gets the
    /// component.
    /// </summary>
    public void Yuanshixingfen(float num)
    {
        // Below one minute no zone is active, and no components are added or removed.
        if(num<60)
        {
            Quan1.SetActive(false);
            Quan2.SetActive(false);
            Quan3.SetActive(false);
            Quan4.SetActive(false);
            Quan5.SetActive(false);
        }
        else if (num >= 60 && num < 80)
        {
            Quan1.SetActive(true);
            Quan2.SetActive(false);
            Quan3.SetActive(false);
            Quan4.SetActive(false);
            Quan5.SetActive(false);
            foreach (GameObject go in RedEnemies)
            {
                if(IsInSafe(1, go.transform.position)==false)
                {
                    // Added only when missing, so running each frame does not stack copies; units
                    // whose Enemy has isUnUnit set never receive it.
                    if(go.GetComponent<Yuanshixingfen>()==null)
                    {
                        if(go.GetComponent<Enemy>().isUnUnit==false)
                        {
                            go.AddComponent<Yuanshixingfen>();
                        }
                    }
                }
                else
                {
                    // A unit that moves back inside the box loses the component again, so the
                    // effect follows position frame by frame.
                    if(go.GetComponent<Yuanshixingfen>() != null)
                    {
                        Destroy(go.GetComponent<Yuanshixingfen>());
                    }
                }
            }
            foreach (GameObject go in BlueEnemies)
            {
                if (IsInSafe(1, go.transform.position) == false)
                {
                    if (go.GetComponent<Yuanshixingfen>() == null)
                    {
                        if (go.GetComponent<Enemy>().isUnUnit == false)
                        {
                            go.AddComponent<Yuanshixingfen>();
                        }
                    }
                }
                else
                {
                    if (go.GetComponent<Yuanshixingfen>() != null)
                    {
                        Destroy(go.GetComponent<Yuanshixingfen>());
                    }
                }
            }
        }
        else if (num >= 80 && num < 100)
        {
            // Same add-and-remove pass as stage 1, but against the smaller stage-2 box.
            Quan1.SetActive(false);
            Quan2.SetActive(true);
            Quan3.SetActive(false);
            Quan4.SetActive(false);
            Quan5.SetActive(false);
            foreach (GameObject go in RedEnemies)
            {
                if (IsInSafe(2, go.transform.position) == false)
                {
                    if (go.GetComponent<Yuanshixingfen>() == null)
                    {
                        if (go.GetComponent<Enemy>().isUnUnit == false)
                        {
                            go.AddComponent<Yuanshixingfen>();
                        }
                    }
                }
                else
                {
                    if (go.GetComponent<Yuanshixingfen>() != null)
                    {
                        Destroy(go.GetComponent<Yuanshixingfen>());
                    }
                }
            }
            foreach (GameObject go in BlueEnemies)
            {
                if (IsInSafe(2, go.transform.position) == false)
                {
                    if (go.GetComponent<Yuanshixingfen>() == null)
                    {
                        if (go.GetComponent<Enemy>().isUnUnit == false)
                        {
                            go.AddComponent<Yuanshixingfen>();
                        }
                    }
                }
                else
                {
                    if (go.GetComponent<Yuanshixingfen>() != null)
                    {
                        Destroy(go.GetComponent<Yuanshixingfen>());
                    }
                }
            }
        }
        else if (num >= 100 && num < 120)
        {
            // Stage 3 box: x 4 to 9, z 3 to 6.
            Quan1.SetActive(false);
            Quan2.SetActive(false);
            Quan3.SetActive(true);
            Quan4.SetActive(false);
            Quan5.SetActive(false);
            foreach (GameObject go in RedEnemies)
            {
                if (IsInSafe(3, go.transform.position) == false)
                {
                    if (go.GetComponent<Yuanshixingfen>() == null)
                    {
                        if (go.GetComponent<Enemy>().isUnUnit == false)
                        {
                            go.AddComponent<Yuanshixingfen>();
                        }
                    }
                }
                else
                {
                    if (go.GetComponent<Yuanshixingfen>() != null)
                    {
                        Destroy(go.GetComponent<Yuanshixingfen>());
                    }
                }
            }
            foreach (GameObject go in BlueEnemies)
            {
                if (IsInSafe(3, go.transform.position) == false)
                {
                    if (go.GetComponent<Yuanshixingfen>() == null)
                    {
                        if (go.GetComponent<Enemy>().isUnUnit == false)
                        {
                            go.AddComponent<Yuanshixingfen>();
                        }
                    }
                }
                else
                {
                    if (go.GetComponent<Yuanshixingfen>() != null)
                    {
                        Destroy(go.GetComponent<Yuanshixingfen>());
                    }
                }
            }
        }
        else if (num >= 120 && num < 140)
        {
            // Stage 4 box: x 5 to 8, z 4 to 5, the smallest area that still counts as inside.
            Quan1.SetActive(false);
            Quan2.SetActive(false);
            Quan3.SetActive(false);
            Quan4.SetActive(true);
            Quan5.SetActive(false);
            foreach (GameObject go in RedEnemies)
            {
                if (IsInSafe(4, go.transform.position) == false)
                {
                    if (go.GetComponent<Yuanshixingfen>() == null)
                    {
                        if (go.GetComponent<Enemy>().isUnUnit == false)
                        {
                            go.AddComponent<Yuanshixingfen>();
                        }
                    }
                }
                else
                {
                    if (go.GetComponent<Yuanshixingfen>() != null)
                    {
                        Destroy(go.GetComponent<Yuanshixingfen>());
                    }
                }
            }
            foreach (GameObject go in BlueEnemies)
            {
                if (IsInSafe(4, go.transform.position) == false)
                {
                    if (go.GetComponent<Yuanshixingfen>() == null)
                    {
                        if (go.GetComponent<Enemy>().isUnUnit == false)
                        {
                            go.AddComponent<Yuanshixingfen>();
                        }
                    }
                }
                else
                {
                    if (go.GetComponent<Yuanshixingfen>() != null)
                    {
                        Destroy(go.GetComponent<Yuanshixingfen>());
                    }
                }
            }
        }
        else
        {
            // From 140 s onward, IsInSafe(5) always returns false, so every unit without isUnUnit
            // gets the component and none is removed.
            Quan1.SetActive(false);
            Quan2.SetActive(false);
            Quan3.SetActive(false);
            Quan4.SetActive(false);
            Quan5.SetActive(true);
            foreach (GameObject go in RedEnemies)
            {
                if (IsInSafe(5, go.transform.position) == false)
                {
                    if (go.GetComponent<Yuanshixingfen>() == null)
                    {
                        if (go.GetComponent<Enemy>().isUnUnit == false)
                        {
                            go.AddComponent<Yuanshixingfen>();
                        }
                    }
                }
                else
                {
                    if (go.GetComponent<Yuanshixingfen>() != null)
                    {
                        Destroy(go.GetComponent<Yuanshixingfen>());
                    }
                }
            }
            foreach (GameObject go in BlueEnemies)
            {
                if (IsInSafe(5, go.transform.position) == false)
                {
                    if (go.GetComponent<Yuanshixingfen>() == null)
                    {
                        if (go.GetComponent<Enemy>().isUnUnit == false)
                        {
                            go.AddComponent<Yuanshixingfen>();
                        }
                    }
                }
                else
                {
                    if (go.GetComponent<Yuanshixingfen>() != null)
                    {
                        Destroy(go.GetComponent<Yuanshixingfen>());
                    }
                }
            }
        }
    }
    /// <summary>
    /// Tests whether pos lies in the axis-aligned box for stage num; the box shrinks by one unit on
    /// every side per stage. The bounds are inclusive, so x exactly 2 counts as inside for stage 1.
    /// Any num other than 1 to 4 has no box and returns false. Only x and z are checked.
    /// </summary>
    public bool IsInSafe(int num,Vector3 pos)
    {
        if(num==1)
        {
            // Stage 1 box is x 2 to 11 and z 1 to 8; for example (1.5, 0.1, 4) is outside because
            // x is below 2.
            if (pos.x < 2 || pos.x > 11 || pos.z > 8 || pos.z < 1)
                return false;
            else
                return true;
        }
        else if(num==2)
        {
            if (pos.x < 3 || pos.x > 10 || pos.z > 7 || pos.z < 2)
                return false;
            else
                return true;
        }
        else if (num == 3)
        {
            if (pos.x < 4 || pos.x > 9 || pos.z > 6 || pos.z < 3)
                return false;
            else
                return true;
        }
        else if (num == 4)
        {
            if (pos.x < 5 || pos.x > 8 || pos.z > 5 || pos.z < 4)
                return false;
            else
                return true;
        }
        else
        {
            // Covers stage 5 and any other value: nowhere counts as inside.
            return false;
        }
    }
    /// <summary>
    /// Registers a unit on its side and stamps it with the next ID. A faction other than RED or
    /// BLUE, such as BOTH, registers nothing and consumes no ID. Requires an Enemy component on the
    /// object.
    /// </summary>
    public void AddEnemy(GameObject enemy, FACTION faction)
    {
        
        if (faction == FACTION.BLUE)
        {
            
            BlueEnemies.Add(enemy);
            enemy.GetComponent<Enemy>().ID = idcount;
            idcount++;
        }
        if (faction == FACTION.RED)
        {
            RedEnemies.Add(enemy);
            enemy.GetComponent<Enemy>().ID = idcount;
            idcount++;
        }
    }
    /// <summary>
    /// CheckWin depends on these lists shrinking as units leave the fight; a unit never removed
    /// here keeps its side counted as alive.
    /// </summary>
    public void DeleteEnemy(GameObject enemy, FACTION faction)
    {
        if (faction == FACTION.BLUE)
        {
            BlueEnemies.Remove(enemy);
        }
        if (faction == FACTION.RED)
        {
            RedEnemies.Remove(enemy);
        }
    }
    
    /// <summary>
    /// Spawns num copies of one prefab for a faction after initialDelay seconds. Groups under 30
    /// come as a single wave with random gaps; 30 or more are split into two fast waves with a 2 to
    /// 4 second pause between them.
    /// </summary>
    private IEnumerator InstantiateEnemy(GameObject enemyPrefab, int num, FACTION faction, float initialDelay)
    {
        if (enemyPrefab == null) yield break;

        // 初始延迟
        yield return new WaitForSeconds(initialDelay);

        // 基础参数配置
        float baseX = faction == FACTION.BLUE ? 12.5f : 0.5f;
        // Blue's negative x scale mirrors the spine visual so Blue faces the opposite way to Red;
        // Blue enters at x 12.5 and Red at x 0.5.
        Vector3 scale = faction == FACTION.BLUE ? new Vector3(-0.3f, 0.3f, 0.3f) : new Vector3(0.3f, 0.3f, 0.3f);

        // Small groups get a longer gap cap (up to 1 s) when they have 10 or fewer units and at
        // most 0.3 s for 11 to 29 units; each gap is then drawn again between 0 and the cap.
        if (num < 30)
        {
            float maxInterval = num > 10 ? UnityEngine.Random.Range(0f, 0.3f) : UnityEngine.Random.Range(0, 1f);
            yield return StartCoroutine(SpawnEnemies(enemyPrefab, num, baseX, faction, scale, maxInterval));
        }
        else
        {
            // 计算两部分数量
            int firstWaveCount = UnityEngine.Random.Range(15, 25);
            // The first wave is 15 to 24 units (the upper bound of the integer Range is exclusive)
            // and the rest follows; for num 40 and a first wave of 20, the second wave is also 20.
            int secondWaveCount = num - firstWaveCount;

            // 第一波次生成
            yield return StartCoroutine(SpawnEnemies(enemyPrefab, firstWaveCount, baseX, faction, scale, 0.08f));

            // 中间延迟
            yield return new WaitForSeconds(UnityEngine.Random.Range(2f, 4f));

            // 第二波次生成
            yield return StartCoroutine(SpawnEnemies(enemyPrefab, secondWaveCount, baseX, faction, scale, 0.08f));
        }
    }

    // 通用生成方法
    private IEnumerator SpawnEnemies(GameObject prefab, int count, float baseX, FACTION faction, Vector3 scale, float maxInterval)
    {
        // Each unit starts in one of nine lanes: the integer Range gives 0 to 8, plus 0.5 lands on
        // the lane centre, and a jitter of up to 0.4 keeps z roughly within 0.1 to 8.9.
        for (int i = 0; i < count; i++)
        {
            // 计算生成位置
            Vector3 spawnPos = new Vector3(
                baseX,
                0.1f,
                UnityEngine.Random.Range(0, 9) + 0.5f
            ) + new Vector3(
                UnityEngine.Random.Range(-0.4f, 0.4f),
                0f,
                UnityEngine.Random.Range(-0.4f, 0.4f)
            );

            // 实例化敌人
            GameObject enemy = Instantiate(prefab, spawnPos, Quaternion.identity);

            // 配置敌人属性
            Enemy enemyComponent = enemy.GetComponent<Enemy>();
            // A prefab without an Enemy component is still instantiated, but it is neither
            // registered nor given a faction, so CheckWin never counts it.
            if (enemyComponent != null)
            {
                enemyComponent.faction = faction;
                if (enemyComponent.spine != null)
                {
                    // The sign of scale.x decides facing, so the spine child, not the root
                    // transform, is scaled.
                    enemyComponent.spine.transform.localScale = scale;
                }
                AddEnemy(enemy, faction);
            }

            // 随机间隔
            yield return new WaitForSeconds(UnityEngine.Random.Range(0f, maxInterval));
        }
    }
    /// <summary>
    /// Places up to eight display units for one side: indexes 0 to 3 first in lanes z 1.5, 3.5, 5.5
    /// and 7.5, then after 1.5 s indexes 4 to 7 in the same lanes, stopping nearer the edge. The
    /// list must hold at least eight entries; null entries are skipped. These units are never
    /// passed to AddEnemy, so they do not count for CheckWin.
    /// </summary>
    private IEnumerator InstantiateEnemyShow(List<GameObject> test, FACTION faction)
    {
        if (faction == FACTION.RED)
        {
            {
                if (test[0] != null)
                {
                    GameObject test1 = Instantiate(test[0], new Vector3(0.5f, 0.1f, 1.5f), Quaternion.identity); ;
                    // Each show unit must carry an EnemyMove component; its showing and
                    // random-move flags are set and it walks to TargetPosition.
                    test1.GetComponent<EnemyMove>().isShowing = true;
                    test1.GetComponent<EnemyMove>().israndommove = true;
                    test1.GetComponent<EnemyMove>().TargetPosition = new Vector3(2.8f, 0.1f, 1.5f);
                }
                if (test[1] != null)
                {
                    GameObject test1 = Instantiate(test[1], new Vector3(0.5f, 0.1f, 3.5f), Quaternion.identity); ;
                    test1.GetComponent<EnemyMove>().isShowing = true;
                    test1.GetComponent<EnemyMove>().israndommove = true;
                    test1.GetComponent<EnemyMove>().TargetPosition = new Vector3(2.8f, 0.1f, 3.5f);
                }
                if (test[2] != null)
                {
                    GameObject test1 = Instantiate(test[2], new Vector3(0.5f, 0.1f, 5.5f), Quaternion.identity); ;
                    test1.GetComponent<EnemyMove>().isShowing = true;
                    test1.GetComponent<EnemyMove>().israndommove = true;
                    test1.GetComponent<EnemyMove>().TargetPosition = new Vector3(2.8f, 0.1f, 5.5f);
                }
                if (test[3] != null)
                {
                    GameObject test1 = Instantiate(test[3], new Vector3(0.5f, 0.1f, 7.5f), Quaternion.identity); ;
                    test1.GetComponent<EnemyMove>().isShowing = true;
                    test1.GetComponent<EnemyMove>().israndommove = true;
                    test1.GetComponent<EnemyMove>().TargetPosition = new Vector3(2.8f, 0.1f, 7.5f);
                }
                // Scaled-time wait, so the second row is delayed by the current time scale as
                // well.
                yield return new WaitForSeconds(1.5f);
                if (test[4] != null)
                {
                    GameObject test1 = Instantiate(test[4], new Vector3(0.5f, 0.1f, 1.5f), Quaternion.identity); ;
                    test1.GetComponent<EnemyMove>().isShowing = true;
                    test1.GetComponent<EnemyMove>().israndommove = true;
                    // The second Red row stops at x 1.8, one unit behind the first row's x 2.8.
                    test1.GetComponent<EnemyMove>().TargetPosition = new Vector3(1.8f, 0.1f, 1.5f);
                }
                if (test[5] != null)
                {
                    GameObject test1 = Instantiate(test[5], new Vector3(0.5f, 0.1f, 3.5f), Quaternion.identity); ;
                    test1.GetComponent<EnemyMove>().isShowing = true;
                    test1.GetComponent<EnemyMove>().israndommove = true;
                    test1.GetComponent<EnemyMove>().TargetPosition = new Vector3(1.8f, 0.1f, 3.5f);
                }
                if (test[6] != null)
                {
                    GameObject test1 = Instantiate(test[6], new Vector3(0.5f, 0.1f, 5.5f), Quaternion.identity); ;
                    test1.GetComponent<EnemyMove>().isShowing = true;
                    test1.GetComponent<EnemyMove>().israndommove = true;
                    test1.GetComponent<EnemyMove>().TargetPosition = new Vector3(1.8f, 0.1f, 5.5f);
                }
                if (test[7] != null)
                {
                    GameObject test1 = Instantiate(test[7], new Vector3(0.5f, 0.1f, 7.5f), Quaternion.identity); ;
                    test1.GetComponent<EnemyMove>().isShowing = true;
                    test1.GetComponent<EnemyMove>().israndommove = true;
                    test1.GetComponent<EnemyMove>().TargetPosition = new Vector3(1.8f, 0.1f, 7.5f);
                }
            }
        }
        else
        {
            // Blue mirrors Red from x 12.5: the first row stops at 10.2 and the second at 11.2.
            if (test[0] != null)
            {
                GameObject test1 = Instantiate(test[0], new Vector3(12.5f, 0.1f, 1.5f), Quaternion.identity); ;
                test1.GetComponent<EnemyMove>().isShowing = true;
                test1.GetComponent<EnemyMove>().israndommove = true;
                test1.GetComponent<EnemyMove>().TargetPosition = new Vector3(12.5f - 2.3f, 0.1f, 1.5f);
            }
            if (test[1] != null)
            {
                GameObject test1 = Instantiate(test[1], new Vector3(12.5f, 0.1f, 3.5f), Quaternion.identity); ;
                test1.GetComponent<EnemyMove>().isShowing = true;
                test1.GetComponent<EnemyMove>().israndommove = true;
                test1.GetComponent<EnemyMove>().TargetPosition = new Vector3(12.5f - 2.3f, 0.1f, 3.5f);
            }
            if (test[2] != null)
            {
                GameObject test1 = Instantiate(test[2], new Vector3(12.5f, 0.1f, 5.5f), Quaternion.identity); ;
                test1.GetComponent<EnemyMove>().isShowing = true;
                test1.GetComponent<EnemyMove>().israndommove = true;
                test1.GetComponent<EnemyMove>().TargetPosition = new Vector3(12.5f - 2.3f, 0.1f, 5.5f);
            }
            if (test[3] != null)
            {
                GameObject test1 = Instantiate(test[3], new Vector3(12.5f, 0.1f, 7.5f), Quaternion.identity); ;
                test1.GetComponent<EnemyMove>().isShowing = true;
                test1.GetComponent<EnemyMove>().israndommove = true;
                test1.GetComponent<EnemyMove>().TargetPosition = new Vector3(12.5f - 2.3f, 0.1f, 7.5f);
            }
            yield return new WaitForSeconds(1.5f);
            if (test[4] != null)
            {
                GameObject test1 = Instantiate(test[4], new Vector3(12.5f, 0.1f, 1.5f), Quaternion.identity); ;
                test1.GetComponent<EnemyMove>().isShowing = true;
                test1.GetComponent<EnemyMove>().israndommove = true;
                test1.GetComponent<EnemyMove>().TargetPosition = new Vector3(12.5f - 1.3f, 0.1f, 1.5f);
            }
            if (test[5] != null)
            {
                GameObject test1 = Instantiate(test[5], new Vector3(12.5f, 0.1f, 3.5f), Quaternion.identity); ;
                test1.GetComponent<EnemyMove>().isShowing = true;
                test1.GetComponent<EnemyMove>().israndommove = true;
                test1.GetComponent<EnemyMove>().TargetPosition = new Vector3(12.5f - 1.3f, 0.1f, 3.5f);
            }
            if (test[6] != null)
            {
                GameObject test1 = Instantiate(test[6], new Vector3(12.5f, 0.1f, 5.5f), Quaternion.identity); ;
                test1.GetComponent<EnemyMove>().isShowing = true;
                test1.GetComponent<EnemyMove>().israndommove = true;
                test1.GetComponent<EnemyMove>().TargetPosition = new Vector3(12.5f - 1.3f, 0.1f, 5.5f);
            }
            if (test[7] != null)
            {
                GameObject test1 = Instantiate(test[7], new Vector3(12.5f, 0.1f, 7.5f), Quaternion.identity); ;
                test1.GetComponent<EnemyMove>().isShowing = true;
                test1.GetComponent<EnemyMove>().israndommove = true;
                test1.GetComponent<EnemyMove>().TargetPosition = new Vector3(12.5f - 1.3f, 0.1f, 7.5f);
            }
        }
    }

    /// <summary>
    /// Sets the global game speed, which also affects every scaled WaitForSeconds in this class.
    /// </summary>
    public void SetTimeScale(float scale)
    {
        Time.timeScale = scale;
    }
    /// <summary>
    /// Decides the round once per call from the two live lists: only Blue left means Blue wins,
    /// only Red left means Red wins, both empty gives BOTH, and both non-empty does nothing. Each
    /// result records the winner, saves the history file, settles money, turns fighting off and
    /// schedules the clear.
    /// </summary>
    public void CheckWin()
    {
        // Skipped calls do not look at the lists at all, so a side that empties during the skipped
        // frames is only seen on a later call.
        if (nocheck > 0)
        {
            nocheck--;
            return;
        }
        
        
        // Firework effects spawn at each surviving Blue unit's position before the field is
        // cleared.
        if (BlueEnemies.Count > 0 && RedEnemies.Count == 0)
        {
            AudioManager.Instance.WinFirework();
            DouququManager.Instance.WinFaction = FACTION.BLUE;
            {
                // 统计获胜方
                BattleRecorder.Instance.SetWinner("Blue");

                // 保存到文件（路径需确保有写入权限）
                BattleRecorder.Instance.SaveToJson("battle_history.json");
                foreach (GameObject go in BlueEnemies)
                {
                    Instantiate(winfireeffect, go.transform.position, Quaternion.identity);
                }
                // Turning fighting off here stops Update from calling CheckWin again, so the
                // recorder, the money settlement and WaitClear each run once per round.
                isFighting = false;
                // Settlement reads the selected faction, the winner just stored above, the current
                // money, the invest rate and the streak, all from DouququManager.
                DouququManager.Instance.CaculateMoney(DouququManager.Instance.currentSelectFaction, DouququManager.Instance.WinFaction, DouququManager.Instance.currentMoney, DouququManager.Instance.currentInvestRate, DouququManager.Instance.winningstreak);
                StartCoroutine(WaitClear());
            }
        }
        else if (BlueEnemies.Count == 0 && RedEnemies.Count > 0)
        {
            AudioManager.Instance.WinFirework();
            DouququManager.Instance.WinFaction = FACTION.RED;
            {
                // 统计获胜方
                BattleRecorder.Instance.SetWinner("Red");

                // 保存到文件（路径需确保有写入权限）
                BattleRecorder.Instance.SaveToJson("battle_history.json");
                foreach (GameObject go in RedEnemies)
                {
                    Instantiate(winfireeffect, go.transform.position, Quaternion.identity);
                }
                isFighting = false;
                DouququManager.Instance.CaculateMoney(DouququManager.Instance.currentSelectFaction, DouququManager.Instance.WinFaction, DouququManager.Instance.currentMoney, DouququManager.Instance.currentInvestRate, DouququManager.Instance.winningstreak);
                StartCoroutine(WaitClear());
            }
        }

        else if (BlueEnemies.Count == 0 && RedEnemies.Count == 0)
        {
            // A draw plays no firework and spawns no effect, but still records, saves, settles
            // money and clears the field.
            DouququManager.Instance.WinFaction = FACTION.BOTH;
            {
                // 统计获胜方
                BattleRecorder.Instance.SetWinner("Both");

                // 保存到文件（路径需确保有写入权限）
                BattleRecorder.Instance.SaveToJson("battle_history.json");
                isFighting = false;
                DouququManager.Instance.CaculateMoney(DouququManager.Instance.currentSelectFaction, DouququManager.Instance.WinFaction, DouququManager.Instance.currentMoney, DouququManager.Instance.currentInvestRate, DouququManager.Instance.winningstreak);

                StartCoroutine(WaitClear());
            }
                         
        }
        
    }
    /// <summary>
    /// Waits 3 scaled seconds so the win effects can play, then destroys every unit and token
    /// before UIManager settles the round; at time scale 0 this wait never finishes.
    /// </summary>
    public IEnumerator WaitClear()
    {
        yield return new WaitForSeconds(3f);
        ClearBattlefield();
        UIManager.Instance.SettleRound();

    }
    /// <summary>
    /// Keeps registered units inside the lanes along z by clamping z into 0 to 9 and forcing y back
    /// to 0.1; x is left as is, so units can still move freely between the two sides.
    /// </summary>
    public void ReturnToField()
    {
        foreach (GameObject go in BlueEnemies)
        {
            if (go.transform.position.z < 0)
            {
                go.transform.position = new Vector3(go.transform.position.x, 0.1f, 0f);
            }
            if (go.transform.position.z > 9)
            {
                go.transform.position = new Vector3(go.transform.position.x, 0.1f, 9f);
            }
        }
        foreach (GameObject go in RedEnemies)
        {
            if (go.transform.position.z < 0)
            {
                go.transform.position = new Vector3(go.transform.position.x, 0.1f, 0f);
            }
            if (go.transform.position.z > 9)
            {
                go.transform.position = new Vector3(go.transform.position.x, 0.1f, 9f);
            }
        }
    }
    /// <summary>
    /// Destroy only takes effect at the end of the frame, but the lists are emptied now, so nothing
    /// iterates these objects afterwards.
    /// </summary>
    public void ClearBattlefield()
    {
        foreach (GameObject go in BlueEnemies)
        {
            Destroy(go);
        }
        BlueEnemies.Clear();
        foreach (GameObject go in RedEnemies)
        {
            Destroy(go);
        }
        RedEnemies.Clear();
        foreach (GameObject go in battletokens)
        {
            Destroy(go);
        }
        battletokens.Clear();
    }
    /// <summary>
    /// Sets up and launches one round. The order matters: the unit count and per-unit budgets must
    /// be set before units are picked, the picks must be final (including the Model 3 override and
    /// the round-7 boss) before the UI, the recorder and the spawner read them, and spawning comes
    /// last.
    /// </summary>
    public void StartDouququ()
    {
        #region 初始化准备
        // The previous round's picks are cleared first because AddRandomEnemy only appends.
        battleenemy_red.Clear();
        Rednum.Clear();
        battleenemy_blue.Clear();
        Bluenum.Clear();
        MapManager.Instance.ResetObstacleSP();
        InitializeUI();

        #endregion

        #region 资源初始化准备
        // The report is opened with "0" for UI models 0 and 1 and with "1" for model 2; other
        // models open no report here.
        if (UIManager.Instance.Model == 0 || UIManager.Instance.Model == 1)
        {
            BattleRecorder.Instance.InitializeReport("0");
        }
        else if (UIManager.Instance.Model == 2)
        {
            BattleRecorder.Instance.InitializeReport("1");
        }

        // Sets redCount, blueCount, totalScore, redScores and blueScores, which every later step
        // reads.
        DetermineEnemyComposition();

        #endregion

        #region 实际部分
        SelectEnemyUnits();
        UpdateEnemyUI();

        // Starts the per-model extra coroutines, which act later while the fight runs.
        HandleSpecialModes();

        // Records the final picks, after any Model 3 or boss replacement, so the report matches
        // what spawns.
        RecordSpawnData();
        #endregion

        #region 结束出发
        // Each side's groups start 1.5 s apart by index, so the fourth group begins 4.5 s after
        // the first.
        SpawnEnemyUnits();
        #endregion
    }
    /// <summary>
    /// Chooses how many unit types each side fields this round and splits one shared budget among
    /// them. Every branch gives each side at least one unit, which DistributeScore needs as a
    /// divisor.
    /// </summary>
    private void DetermineEnemyComposition()
    {
        int currentRound = DouququManager.Instance.round;

        if (UIManager.Instance.Model == 4)
        {
            // In model 4 both sides field 3 types through round 4 and 4 from round 5 on.
            if (currentRound <= 2)
            {
                redCount = 3;
                blueCount = 3;
            }
            else if (currentRound <= 4)
            {
                redCount = 3;
                blueCount = 3;
            }
            else if (currentRound <= 5)
            {
                redCount = 4;
                blueCount = 4;
            }
            else if (currentRound <= 8)
            {
                redCount = 4;
                blueCount = 4;
            }
            else
            {
                redCount = 4;
                blueCount = 4;
            }
        }
        else
        {
            // In other models the count grows with the round: 1 up to round 2, 1 or 2 at rounds 3
            // to 4, 2 at rounds 5 to 6, 2 or 3 at rounds 7 to 8, then 3.
            if (currentRound <= 2)
            {
                redCount = 1;
                blueCount = 1;
            }
            else if (currentRound <= 4)
            {
                // The integer Range excludes its upper bound, so each side independently draws 1
                // or 2 and the sides can differ.
                redCount = UnityEngine.Random.Range(1, 3);
                blueCount = UnityEngine.Random.Range(1, 3);
            }
            else if (currentRound <= 6)
            {
                redCount = 2;
                blueCount = 2;
            }
            else if (currentRound <= 8)
            {
                redCount = UnityEngine.Random.Range(2, 4);
                blueCount = UnityEngine.Random.Range(2, 4);
            }
            else
            {
                redCount = 3;
                blueCount = 3;
            }
        }
            // Each side splits the same full total, so sides with fewer types get more per type.
            // For example, a total of 83 split over 2 gives 42 and 41, and over 3 gives 28, 28 and
            // 27.
            totalScore = CaculateScore(currentRound);
            Debug.Log($"本局费用: {totalScore}, 红方单位数: {redCount}, 蓝方单位数: {blueCount}");

            // 分配分数
            redScores = DistributeScore(totalScore, redCount);
            blueScores = DistributeScore(totalScore, blueCount);
        }

    // 选择单位
    private void SelectEnemyUnits()
    {
        // Fresh copies of the pool per side; picks then remove entries from both copies.
        enemyNumbers_blue = new List<EnemyNumber>(enemyNumbers);
        enemyNumbers_red = new List<EnemyNumber>(enemyNumbers);

        // 随机选择红方单位
        for (int i = 0; i < redCount; i++)
        {
            // Red picks first from the full pool; Blue draws from what Red left, so the two sides
            // never field the same entry.
            AddRandomEnemy(battleenemy_red, Rednum, enemyNumbers_red, enemyNumbers_blue, redScores[i]);
        }

        // 随机选择蓝方单位
        for (int i = 0; i < blueCount; i++)
        {
            // An empty pool only logs an error and adds nothing, which leaves that side with fewer
            // types than blueCount.
            AddRandomEnemy(battleenemy_blue, Bluenum, enemyNumbers_blue, enemyNumbers_red, blueScores[i]);
        }

        // 特殊模式：替换敌人单位
        if (UIManager.Instance.Model == 3)
        {
            // Model 3 overrides slot i with the configured test entry and recomputes its count
            // from the same slice of the budget; slots without a test entry keep their random
            // pick.
            for (int i = 0; i < redCount; i++)
            {
                if (redtestenemynumbers.Count > i && redtestenemynumbers[i].enemy != null)
                {
                    ReplaceEnemy(battleenemy_red, Rednum, redtestenemynumbers, i, redScores[i], FACTION.RED);
                }
            }
            for (int i = 0; i < blueCount; i++)
            {
                if (bluetestenemynumbers.Count > i && bluetestenemynumbers[i].enemy != null)
                {
                    ReplaceEnemy(battleenemy_blue, Bluenum, bluetestenemynumbers, i, blueScores[i], FACTION.BLUE);
                }
            }
        }
        // In round 7 outside model 4 there is a 50% chance that Blue's whole selection becomes one
        // random boss entry at its minnum count; this runs after the Model 3 override and so
        // replaces it.
        if (UIManager.Instance.Model != 4)
        {
            if (UnityEngine.Random.Range(0f, 1f) < 0.5 && DouququManager.Instance.round == 7)
            {
                battleenemy_blue.Clear();
                Bluenum.Clear();
                int index = UnityEngine.Random.Range(0, BOSSenemynumbers.Count);
                EnemyNumber bossPrefab = BOSSenemynumbers[index];
                battleenemy_blue.Add(bossPrefab.enemy);
                Bluenum.Add(bossPrefab.minnum);
            }
        }
    }

    // 更新敌人 UI
    private void UpdateEnemyUI()
    {
        // Sprites are cleared first so icons from the previous round don't show in slots that stay
        // empty.
        ResetEnemyUI();
        // Model 4 shows the four-slot frames and the 41 and 42 select buttons and hides Xueyuan;
        // the other models do the reverse with the 31 and 32 buttons.
        if (UIManager.Instance.Model == 4)
        {
            UIManager.Instance.Red4Slot.SetActive(true);
            UIManager.Instance.Blue4Slot.SetActive(true);
            UIManager.Instance.Xueyuan.SetActive(false);
            UIManager.Instance.selectbutton41.SetActive(true);
            UIManager.Instance.selectbutton42.SetActive(true);
            UIManager.Instance.selectbutton31.SetActive(false);
            UIManager.Instance.selectbutton32.SetActive(false);
        }
        else
        {
            UIManager.Instance.Red4Slot.SetActive(false);
            UIManager.Instance.Blue4Slot.SetActive(false);
            UIManager.Instance.Xueyuan.SetActive(true);
            UIManager.Instance.selectbutton31.SetActive(true);
            UIManager.Instance.selectbutton32.SetActive(true);
            UIManager.Instance.selectbutton41.SetActive(false);
            UIManager.Instance.selectbutton42.SetActive(false);
        }

        // Slots are filled from the front, up to four per side; the slots were all hidden earlier
        // by InitializeUI, so only filled ones show. Each prefab must have an Enemy component for
        // its Icon.
        if (battleenemy_red.Count > 0)
        {
            UIManager.Instance.Red1.SetActive(true);
            UIManager.Instance.RedImage1.sprite = battleenemy_red[0].GetComponent<Enemy>().Icon;
            UIManager.Instance.RedText1.text = Rednum[0].ToString();
        }
        if (battleenemy_red.Count > 1)
        {
            UIManager.Instance.Red2.SetActive(true);
            UIManager.Instance.RedImage2.sprite = battleenemy_red[1].GetComponent<Enemy>().Icon;
            UIManager.Instance.RedText2.text = Rednum[1].ToString();
        }
        if (battleenemy_red.Count > 2)
        {
            UIManager.Instance.Red3.SetActive(true);
            UIManager.Instance.RedImage3.sprite = battleenemy_red[2].GetComponent<Enemy>().Icon;
            UIManager.Instance.RedText3.text = Rednum[2].ToString();
        }
        if (battleenemy_red.Count > 3)
        {
            UIManager.Instance.Red4.SetActive(true);
            UIManager.Instance.RedImage4.sprite = battleenemy_red[3].GetComponent<Enemy>().Icon;
            UIManager.Instance.RedText4.text = Rednum[3].ToString();
        }
        if (battleenemy_blue.Count > 0)
        {
            UIManager.Instance.Blue1.SetActive(true);
            UIManager.Instance.BlueImage1.sprite = battleenemy_blue[0].GetComponent<Enemy>().Icon;
            UIManager.Instance.BlueText1.text = Bluenum[0].ToString();
        }
        if (battleenemy_blue.Count > 1)
        {
            UIManager.Instance.Blue2.SetActive(true);
            UIManager.Instance.BlueImage2.sprite = battleenemy_blue[1].GetComponent<Enemy>().Icon;
            UIManager.Instance.BlueText2.text = Bluenum[1].ToString();
        }
        if (battleenemy_blue.Count > 2)
        {
            UIManager.Instance.Blue3.SetActive(true);
            UIManager.Instance.BlueImage3.sprite = battleenemy_blue[2].GetComponent<Enemy>().Icon;
            UIManager.Instance.BlueText3.text = Bluenum[2].ToString();
        }
        if (battleenemy_blue.Count > 3)
        {
            UIManager.Instance.Blue4.SetActive(true);
            UIManager.Instance.BlueImage4.sprite = battleenemy_blue[3].GetComponent<Enemy>().Icon;
            UIManager.Instance.BlueText4.text = Bluenum[3].ToString();
        }
    }

    // 生成敌人单位
    private void SpawnEnemyUnits()
    {
        // Indexes of battleenemy_red and Rednum must stay aligned, because the count for group i
        // is read as Rednum[i].
        for (int i = 0; i < battleenemy_red.Count; i++)
        {
            StartCoroutine(InstantiateEnemy(battleenemy_red[i], Rednum[i], FACTION.RED, i * 1.5f));
        }
        for (int i = 0; i < battleenemy_blue.Count; i++)
        {
            StartCoroutine(InstantiateEnemy(battleenemy_blue[i], Bluenum[i], FACTION.BLUE, i * 1.5f));
        }
    }
    private void InitializeUI()
    {
        // The Image children are re-enabled before their slots are hidden, undoing what
        // WaitHideNumber switched off in the previous round.
        UIManager.Instance.Red1.transform.Find("Image").gameObject.SetActive(true);
        UIManager.Instance.Red2.transform.Find("Image").gameObject.SetActive(true);
        UIManager.Instance.Red3.transform.Find("Image").gameObject.SetActive(true);
        UIManager.Instance.Red4.transform.Find("Image").gameObject.SetActive(true);
        UIManager.Instance.Blue1.transform.Find("Image").gameObject.SetActive(true);
        UIManager.Instance.Blue2.transform.Find("Image").gameObject.SetActive(true);
        UIManager.Instance.Blue3.transform.Find("Image").gameObject.SetActive(true);
        UIManager.Instance.Blue4.transform.Find("Image").gameObject.SetActive(true);
        UIManager.Instance.Red1.SetActive(false);
        UIManager.Instance.Red2.SetActive(false);
        UIManager.Instance.Red3.SetActive(false);
        UIManager.Instance.Red4.SetActive(false);
        UIManager.Instance.Blue1.SetActive(false);
        UIManager.Instance.Blue2.SetActive(false);
        UIManager.Instance.Blue3.SetActive(false);
        UIManager.Instance.Blue4.SetActive(false);
    }
    /// <summary>
    /// Model 1 hides the slot images later in the fight; model 2 adds one RandomCar unit per side.
    /// </summary>
    private void HandleSpecialModes()
    {
        if (UIManager.Instance.Model == 1)
        {
            StartCoroutine(WaitHideNumber());
        }
        if (UIManager.Instance.Model == 2)
        {
            StartCoroutine(WaitRandomCar());
        }
    }
    private void RecordSpawnData()
    {
        // Entries without an Enemy component are skipped, so the recorded list can be shorter than
        // the pick list.
        for (int i = 0; i < battleenemy_blue.Count; i++)
        {
            var enemyComponent = battleenemy_blue[i].GetComponent<Enemy>();
            if (enemyComponent != null)
            {
                BattleRecorder.Instance.RecordSpawn("Blue", enemyComponent.UnitName, Bluenum[i]);
            }
        }

        for (int i = 0; i < battleenemy_red.Count; i++)
        {
            var enemyComponent = battleenemy_red[i].GetComponent<Enemy>();
            if (enemyComponent != null)
            {
                BattleRecorder.Instance.RecordSpawn("Red", enemyComponent.UnitName, Rednum[i]);
            }
        }
    }
    /// <summary>
    /// Draws one entry uniformly from prefabList, removes it from both pools, and appends its
    /// prefab and a count sized from allscores. que and nums grow together, keeping their indexes
    /// aligned.
    /// </summary>
    private void AddRandomEnemy(
        List<GameObject> que,
        List<int> nums,
        List<EnemyNumber> prefabList,
        List<EnemyNumber> oppoList,
        float allscores)
    {
        if (prefabList.Count == 0)
        {
            Debug.LogError("prefab list is empty, cannot add enemyunit.");
            return;
        }

        // 随机选择一个预制体
        int randomIndex = UnityEngine.Random.Range(0, prefabList.Count);
        EnemyNumber selectedEnemy = prefabList[randomIndex];

        // 从列表中移除选中的预制体
        prefabList.Remove(selectedEnemy);
        // Removing the pick from the opposing pool as well is what keeps the two sides' selections
        // disjoint.
        oppoList.Remove(selectedEnemy);

        // 保存选中的预制体
        que.Add(selectedEnemy.enemy);

        // Count comes from the budget slice given for this pick, traced in CalculateUnitCount.
        int unitCount = CalculateUnitCount(selectedEnemy, allscores);
        nums.Add(unitCount);
    }
    /// <summary>
    /// Overwrites slot index in place rather than appending, so que and nums must already hold at
    /// least index + 1 entries from the random picks.
    /// </summary>
    private void ReplaceEnemy(List<GameObject> que, List<int> nums, List<EnemyNumber> testenemynumbers, int index, float allscores, FACTION faction)
    {
        if (faction == FACTION.RED)
        {
            que[index] = redtestenemynumbers[index].enemy;
            int unitCount = CalculateUnitCount(redtestenemynumbers[index], allscores);
            nums[index] = unitCount;
        }
        else
        {
            que[index] = bluetestenemynumbers[index].enemy;
            int unitCount = CalculateUnitCount(bluetestenemynumbers[index], allscores);
            nums[index] = unitCount;
        }

    }
    /// <summary>
    /// Only sprites are cleared here; the count texts keep old values until the slot is filled
    /// again.
    /// </summary>
    private void ResetEnemyUI()
    {
        UIManager.Instance.RedImage1.sprite = null;
        UIManager.Instance.RedImage2.sprite = null;
        UIManager.Instance.RedImage3.sprite = null;
        UIManager.Instance.RedImage4.sprite = null;
        UIManager.Instance.BlueImage1.sprite = null;
        UIManager.Instance.BlueImage2.sprite = null;
        UIManager.Instance.BlueImage3.sprite = null;
        UIManager.Instance.BlueImage4.sprite = null;
    }
    /// <summary>
    /// Splits totalScore into parts integers that sum exactly to totalScore: each gets the floor
    /// share and the remainder is handed out one at a time to random slots. For 83 over 3: base 27,
    /// remainder 2, giving for example [28, 27, 28], or [29, 27, 27] if the same slot is drawn
    /// twice.
    /// </summary>
    private int[] DistributeScore(int totalScore, int parts)
    {
        int[] scores = new int[parts];
        int baseScore = totalScore / parts;
        int remainder = totalScore % parts;

        for (int i = 0; i < parts; i++)
        {
            scores[i] = baseScore;
        }

        // 将余数随机分配到各个单位
        while (remainder > 0)
        {
            // Slots are drawn with replacement, so one slot can receive more than one of the
            // leftover points.
            int randomIndex = UnityEngine.Random.Range(0, parts);
            scores[randomIndex]++;
            remainder--;
        }

        return scores;
    }
    /// <summary>
    /// Buys units one at a time while budget remains, each costing quanzhong plus fujia times the
    /// units already bought, up to maxnum. Leftover budget then gives a chance of one more unit,
    /// and the result is clamped to minnum to maxnum. For quanzhong 10, fujia 2 and budget 40:
    /// costs 10, 12 and 14 buy 3 units with 4 left; the next cost is 16, so there is a 25% chance
    /// of a fourth.
    /// </summary>
    private int CalculateUnitCount(EnemyNumber prefab, float availableScore)
    {
        int unitCount = 0;
        float requiredScore = prefab.quanzhong;

        // 计算能够生成的最大单位数
        while (availableScore >= requiredScore && unitCount < prefab.maxnum)
        {
            unitCount++;
            availableScore -= requiredScore;
            requiredScore = prefab.quanzhong + (unitCount * prefab.fujia);
        }

        // 确保满足最小单位数要求
        if (unitCount < prefab.minnum)
        {
            // A budget too small for minnum units is ignored: minnum is granted anyway, so the
            // count can cost more than the slice.
            unitCount = prefab.minnum;
        }
        else if (unitCount > 0 && availableScore > 0)
        {
            // The bonus chance is leftover divided by the next unit's cost. It applies only when
            // at least one unit was bought and some budget remains, and can push the count past
            // what the budget covers.
            float nextRequiredScore = prefab.quanzhong + (unitCount * prefab.fujia);
            if (UnityEngine.Random.value < (availableScore / nextRequiredScore))
            {
                unitCount++;
            }
        }

        // 限制在最小和最大单位数之间
        unitCount = Mathf.Clamp(unitCount, prefab.minnum, prefab.maxnum);

        return unitCount;
    }
    /// <summary>
    /// Returns this round's shared budget as a random integer; the integer Range excludes its upper
    /// bound, so model 4 round 1 gives 180 to 219. Rounds after 10, and any round not listed, use
    /// the default range.
    /// </summary>
    public int CaculateScore(int round)
    {
        if (UIManager.Instance.Model == 4)
        {
            switch (round)
            {
                case 1:
                    // Model 4 budgets start higher and climb by 20 to 30 per round, with wider
                    // ranges from round 6.
                    return UnityEngine.Random.Range(180, 220);
                case 2:
                    return UnityEngine.Random.Range(200, 240);
                case 3:
                    return UnityEngine.Random.Range(220, 260);
                case 4:
                    return UnityEngine.Random.Range(240, 280);
                case 5:
                    return UnityEngine.Random.Range(260, 300);
                case 6:
                    return UnityEngine.Random.Range(280, 340);
                case 7:
                    return UnityEngine.Random.Range(290, 350);
                case 8:
                    return UnityEngine.Random.Range(300, 360);
                case 9:
                    return UnityEngine.Random.Range(310, 370);
                case 10:
                    return UnityEngine.Random.Range(320, 380);
                default:
                    return UnityEngine.Random.Range(320, 380);
            }
        }
        else
        {
            switch (round)
            {
                case 1:
                    // Other models start at 70 to 89 and climb by roughly 20 per round.
                    return UnityEngine.Random.Range(70, 90);
                case 2:
                    return UnityEngine.Random.Range(90, 110);
                case 3:
                    return UnityEngine.Random.Range(110, 130);
                case 4:
                    return UnityEngine.Random.Range(140, 160);
                case 5:
                    return UnityEngine.Random.Range(160, 200);
                case 6:
                    return UnityEngine.Random.Range(180, 220);
                case 7:
                    return UnityEngine.Random.Range(200, 240);
                case 8:
                    return UnityEngine.Random.Range(210, 270);
                case 9:
                    return UnityEngine.Random.Range(230, 290);
                case 10:
                    return UnityEngine.Random.Range(250, 310);
                default:
                    return UnityEngine.Random.Range(270, 330);
            }
        }
    }
    /// <summary>
    /// Uses realtime waits, so the hiding happens 12 real seconds after start whatever the time
    /// scale, even when paused. It first calls Guanchazhankuang, then two seconds later hides the
    /// Image children of slots 1 to 3 on both sides.
    /// </summary>
    public IEnumerator WaitHideNumber()
    {
        yield return new WaitForSecondsRealtime(10);

        UIManager.Instance.Guanchazhankuang();
        yield return new WaitForSecondsRealtime(2);
        // InitializeUI turns these Image children back on at the next StartDouququ.
        UIManager.Instance.Red1.transform.Find("Image").gameObject.SetActive(false);
        UIManager.Instance.Red2.transform.Find("Image").gameObject.SetActive(false);
        UIManager.Instance.Red3.transform.Find("Image").gameObject.SetActive(false);
        UIManager.Instance.Blue1.transform.Find("Image").gameObject.SetActive(false);
        UIManager.Instance.Blue2.transform.Find("Image").gameObject.SetActive(false);
        UIManager.Instance.Blue3.transform.Find("Image").gameObject.SetActive(false);

    }
    /// <summary>
    /// After 2 scaled seconds, adds one RandomCar on each side and registers it, so each car counts
    /// toward its side in CheckWin. The integer lane 0 to 8 gets a jitter of up to 0.5 but no
    /// lane-centre offset, so z can start slightly below 0 until ReturnToField pulls it back.
    /// </summary>
    public IEnumerator WaitRandomCar()
    {
        yield return new WaitForSeconds(2f);
        // RandomCar must have an Enemy component, because its faction is set and AddEnemy stamps
        // an ID on it.
        GameObject randomcar1 = Instantiate(RandomCar, new Vector3(12.5f, 0.1f, UnityEngine.Random.Range(0, 9)) + new Vector3(UnityEngine.Random.Range(-0.5f, 0.5f), 0f, UnityEngine.Random.Range(-0.5f, 0.5f)), Quaternion.identity);
        randomcar1.GetComponent<Enemy>().faction = FACTION.BLUE;
        AddEnemy(randomcar1, FACTION.BLUE);
        GameObject randomcar2 = Instantiate(RandomCar, new Vector3(0.5f, 0.1f, UnityEngine.Random.Range(0, 9)) + new Vector3(UnityEngine.Random.Range(-0.5f, 0.5f), 0f, UnityEngine.Random.Range(-0.5f, 0.5f)), Quaternion.identity);
        randomcar2.GetComponent<Enemy>().faction = FACTION.RED;
        AddEnemy(randomcar2, FACTION.RED);
    }
}
