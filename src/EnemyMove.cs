/*
 * Drives one unit's movement each frame: it picks a destination, asks PathFinder for a route,
 * steps along it, and sets the unit's layer and Animator state to match. Start gets or adds the
 * collider and rigidbody, then binds target and ourteam to EnemyManager's faction lists. Update
 * runs in a fixed order: a random separation push among allies, a spine layer switch near
 * obstacles, rebuilding the three opponent lists from target, CheckBlock, CheckTargetUnit, a path
 * refresh every 0.2 s, and finally Move. Blocking is kept two-way: this unit's BlockUnit holds an
 * opponent whose BlockedUnits lists this unit.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnemyMove : MonoBehaviour
{
    //预览模式
    public bool isShowing;

    //普通变量
    public Enemy enemy;
    public EnemyAttack enemyAttack;
    public GameObject spine;
    public Animator animator;

    public List<GameObject> target;//一器一干调用对方场上敌人对象 可持续关联
    public List<GameObject> ourteam;//一器一干调用己方场上敌人对象 可持续关联

    public CapsuleCollider Collider;
    public Rigidbody Rigidbody;

    /// <summary>
    /// Unnormalized vector from the unit toward its next waypoint; Move normalizes it, and
    /// ScaleOverTime reads the sign of its x to face left or right.
    /// </summary>
    public Vector3 MoveDirection;
    public Vector3 TargetPosition;//可设置

    /// <summary>
    /// Opponent currently blocking this unit; while set, Move holds the unit still unless it stands
    /// on an obstacle cell, and Update adds to blocktime.
    /// </summary>
    public GameObject BlockUnit;
    /// <summary>
    /// Units that have this one as their BlockUnit; entries are added and removed by those units'
    /// CheckBlock.
    /// </summary>
    public List<GameObject> BlockedUnits;

    public GameObject closestTarget;//临时存储值

    //辅助变量
    EnemyManager enemyManager;
    /// <summary>
    /// Seconds since the last separation pass in Update; reset once it passes 0.4 s.
    /// </summary>
    float unittimer;
    /// <summary>
    /// Seconds spent with a BlockUnit, reset to 0 only when CheckBlock releases the block. At 1.5 s
    /// or more this unit stops pushing allies, and above 1.5 s ApplyForceToEnemy skips pushing it.
    /// </summary>
    public float blocktime;
    /// <summary>
    /// Lets SetClip run only one facing coroutine at a time.
    /// </summary>
    bool isScaling;
    /// <summary>
    /// Cleared at the start of each Update and set again by CheckTargetUnit, so only this frame's
    /// result reaches Move.
    /// </summary>
    public bool isnotmove;
    /// <summary>
    /// Set when only hidden opponents remain; Move then uses its wander branch and
    /// RandomMoveDirection copies its point into TargetPosition. Only CheckTargetUnit's NormalUnits
    /// case clears it.
    /// </summary>
    public bool israndommove;
    public int level;

    //本运行周期记录数据
    public List<GameObject> NormalUnits;
    public List<GameObject> YinniUnits;
    public List<GameObject> UntargetableUnits;
    /// <summary>
    /// Redrawn every 3 s within ±2 on x and z around the point (6.5, 0.1, 4.5).
    /// </summary>
    public Vector3 RandomTargetPoint;

    Coroutine randomposition;
    /// <summary>
    /// Seconds since the last path query; Update queries again once it exceeds 0.2 s.
    /// </summary>
    float Pathfindtimer;
    bool isins;

    void Start() 
    {
        // Reuses an existing collider or adds one, then overwrites its shape either way, so values
        // set in the Inspector are replaced.
        if (gameObject.GetComponent<CapsuleCollider>() != null) 
        {
            Collider = gameObject.GetComponent<CapsuleCollider>();
        }
        else 
        {
            Collider = gameObject.AddComponent<CapsuleCollider>();
        }
        ConfigureCapsuleCollider(Collider);

        if (gameObject.GetComponent<Rigidbody>() != null) 
        {
            Rigidbody = gameObject.GetComponent<Rigidbody>();
        }
        else 
        {
            Rigidbody = gameObject.AddComponent<Rigidbody>();
        }
        ConfigureRigidbody(Rigidbody);

        enemy = gameObject.GetComponent<Enemy>();
        enemyAttack = gameObject.GetComponent<EnemyAttack>();
        // Needs an Enemy component whose spine is set; the Animator on that spine drives all
        // animation in Move.
        spine = enemy.spine;
        animator = spine.GetComponent<Animator>();
        enemyManager = EnemyManager.Instance;

        // target and ourteam share the manager's list objects rather than copies, so units added
        // or removed there show up here without refreshing. A RED unit takes BlueEnemies as target.
        if (enemy.faction == FACTION.RED)
        {
            target = enemyManager.BlueEnemies;
            ourteam = enemyManager.RedEnemies;
        }
        else
        {
            target = enemyManager.RedEnemies;
            ourteam = enemyManager.BlueEnemies;
        }

        // Preview units neither wander nor get the default destination, so TargetPosition keeps
        // whatever it already holds.
        if (!isShowing) 
        {
            StartCoroutine(RandomMoveDirection());
            TargetPosition = new Vector3(6.5f, 0.1f, 4.5f);
        }
        // Initial heading toward (6.5, 0.1, 4.5), kept until the first path query after 0.2 s
        // replaces it.
        MoveDirection = new Vector3(6.5f, 0.1f, 4.5f) - gameObject.transform.position;
    }

    void Update()
    {
        Pathfindtimer += Time.deltaTime;

        isnotmove = false;

        if (BlockUnit != null) 
        {
            blocktime += Time.deltaTime;
        }

        unittimer += Time.deltaTime;
        // The separation pass runs at most once per 0.4 s, and only for blockable units.
        if (unittimer > 0.4f && !enemy.isunblockable) 
        {
            // Skipped under any of three status flags or after 1.5 s blocked; otherwise it runs on
            // a 30% roll, so passes come about every 1.3 s on average (0.4 / 0.3).
            if (!enemy.isxuanyun && !enemy.iszifu && !enemy.isdongjie && blocktime < 1.5f && UnityEngine.Random.Range(0.0f, 1.0f) < 0.3f)
            {
                // Only same-faction units are checked: for each ally closer than 0.15 this unit is
                // nudged up to 0.25 on x and z, and each ally within 0.7 is pushed on a 60% roll.
                if (enemy.faction == FACTION.RED)
                {
                    foreach (GameObject v in enemyManager.RedEnemies)
                    {
                        if (v != this.gameObject)
                        {
                            if (Vector3.Distance(v.transform.position, gameObject.transform.position) <= 0.15f)
                            {
                                if (gameObject.layer == 7 && gameObject.GetComponent<EnemyMove>().blocktime > 3.0f) continue;
                                else transform.position += new Vector3(UnityEngine.Random.Range(-0.25f, 0.25f), 0, UnityEngine.Random.Range(-0.25f, 0.25f));
                            }

                            if (Vector3.Distance(v.transform.position, gameObject.transform.position) <= 0.7f && UnityEngine.Random.Range(0.0f, 1.0f) < 0.6f)
                            {
                                ApplyForceToEnemy(v);
                            }
                        }
                    }
                }
                else
                {
                    // Same pass for BLUE units over the BLUE list.
                    foreach (GameObject v in enemyManager.BlueEnemies)
                    {
                        if (v != this.gameObject)
                        {
                            if (Vector3.Distance(v.transform.position, gameObject.transform.position) <= 0.15f)
                            {
                                if (gameObject.layer == 9 && gameObject.GetComponent<EnemyMove>().blocktime > 3.0f) continue;
                                else transform.position += new Vector3(UnityEngine.Random.Range(-0.25f, 0.25f), 0, UnityEngine.Random.Range(-0.25f, 0.25f));
                            }

                            if (Vector3.Distance(v.transform.position, gameObject.transform.position) <= 0.7f && UnityEngine.Random.Range(0.0f, 1.0f) < 0.6f)
                            {
                                ApplyForceToEnemy(v);
                            }
                        }
                    }
                }
            }

            // Resets whether or not the pass ran, so a failed 30% roll waits another 0.4 s.
            unittimer = 0;
        }

        // Tests this cell and the one 1 unit lower in z; if either is an obstacle the spine
        // hierarchy goes to layer 0, otherwise to layer 6. The root object's layer is set
        // separately in Move and CheckBlock.
        if (PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) || PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position + new Vector3(0, 0, -1))))
        {
            SetLayerRecursively(spine.transform, 0);
        }
        else 
        {
            SetLayerRecursively(spine.transform, 6);
        }

        // The three lists must be rebuilt from target before CheckTargetUnit reads them, and
        // CheckBlock must run before Move reads BlockUnit.
        CheckYinni();
        CheckUntargetable();
        CheckNormalUnits();
        CheckBlock();
        CheckTargetUnit();

        // Between queries Move keeps the last MoveDirection, a fixed vector that is recomputed
        // only here.
        if (Pathfindtimer > 0.2f)
        {
            Pathfindtimer = 0;
            SetTargetPosition(TargetPosition);
        }
        Move();
    }

    /// <summary>
    /// Starts a 0.2 s facing transition unless one is running; Move calls this every frame the unit
    /// moves, so a new one starts as soon as the last ends.
    /// </summary>
    public void SetClip()
    {
        if (isScaling) return;
        StartCoroutine(ScaleOverTime(0.2f));
    }

    /// <summary>
    /// Chooses the destination by priority: nearest opponent that is neither hidden nor
    /// untargetable, else stand still if any untargetable opponent exists, else wander if any
    /// hidden one exists, else stand still outside preview. Example: NormalUnits at distances 3 and
    /// 1.5 leave closestTarget and TargetPosition on the one at 1.5.
    /// </summary>
    private void CheckTargetUnit()
    {        
        if (NormalUnits.Count > 0)
        {     
            float closestDistance = float.MaxValue;                
            foreach (GameObject v in NormalUnits)
            {
                if (Vector3.Distance(v.transform.position, gameObject.transform.position) < closestDistance)
                {
                    closestDistance = Vector3.Distance(v.transform.position, gameObject.transform.position);
                    closestTarget = v;
                    TargetPosition = closestTarget.transform.position;
                }
            }

            // Clearing israndommove here is the only way wander mode ends.
            isnotmove = false;
            israndommove = false;
            return;
        }

        if(UntargetableUnits.Count > 0)
        {
            closestTarget = null;
            isnotmove = true;
            return;
        }

        if(YinniUnits.Count > 0)
        {
            closestTarget = null;
            israndommove = true;
            return;
        }

        // With no opponents left, a non-preview unit holds position; a preview unit keeps its
        // flags as they are.
        if (!isShowing)
        {
            if (!isShowing) isnotmove = true;
        }
    }

    /// <summary>
    /// Runs for the object's lifetime and is started only outside preview. Every 3 s it draws a new
    /// point and makes it the destination only in wander mode, so a unit entering wander mode can
    /// wait up to 3 s for its target to change.
    /// </summary>
    public IEnumerator RandomMoveDirection() 
    {
        while (true)
        {
            RandomTargetPoint = new Vector3(UnityEngine.Random.Range(-2.0f, 2.0f), 0, UnityEngine.Random.Range(-2.0f, 2.0f)) + new Vector3(6.5f, 0.1f, 4.5f);       
            if (israndommove)
            {
                TargetPosition = RandomTargetPoint;
            }

            yield return new WaitForSeconds(3.0f);
        }
    }

    /// <summary>
    /// Heads for path[1], the waypoint after the first one; with zero or one waypoint it steers
    /// straight at the target.
    /// </summary>
    public void SetTargetPosition(Vector3 targetposition) 
    {
        List<Vector3> path = PathFinder.Instance.FindPath(gameObject.transform.position, targetposition);
        if (path.Count > 1)
        {
            MoveDirection = path[1] - gameObject.transform.position;
        }
        else 
        {
            MoveDirection = targetposition - gameObject.transform.position;
        }
    }

    /// <summary>
    /// Shifts a waypoint 0.4 away from a neighbouring obstacle cell, choosing which cells to test
    /// from the waypoint's quadrant relative to currentpos. Example: toward +x and +z, an obstacle
    /// 1 below in z shifts it −0.4 in x; otherwise an obstacle 1 below in x shifts it −0.4 in z;
    /// otherwise it comes back unchanged. Equal x or z values fall into the last branch.
    /// </summary>
    Vector3 SetBian(Vector3 pathpoint, Vector3 currentpos)
    {
        
        if (pathpoint.x > currentpos.x && pathpoint.z > currentpos.z)
        {
            if (PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(pathpoint + new Vector3(0, 0, -1))))
            {
                return pathpoint + new Vector3(-0.4f, 0, 0);
            }
            else if (PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(pathpoint + new Vector3(-1, 0, 0))))
            {
                return pathpoint + new Vector3(0, 0, -0.4f);
            }
            else
            {
                return pathpoint;
            }
        }
        else if (pathpoint.x > currentpos.x && pathpoint.z < currentpos.z)
        {
            if (PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(pathpoint + new Vector3(0, 0, 1))))
            {
                return pathpoint + new Vector3(-0.4f, 0, 0);
            }
            else if (PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(pathpoint + new Vector3(-1, 0, 0))))
            {
                return pathpoint + new Vector3(0, 0, 0.4f);
            }
            else
            {
                return pathpoint;
            }
        }
        else if (pathpoint.x < currentpos.x && pathpoint.z > currentpos.z)
        {
            if (PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(pathpoint + new Vector3(0, 0, -1))))
            {
                return pathpoint + new Vector3(0.4f, 0, 0);
            }
            else if (PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(pathpoint + new Vector3(1, 0, 0))))
            {
                return pathpoint + new Vector3(0, 0, -0.4f);
            }
            else
            {
                return pathpoint;
            }
        }
        else 
        {
            if (PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(pathpoint + new Vector3(0, 0, 1))))
            {
                return pathpoint + new Vector3(0.4f, 0, 0);
            }
            else if (PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(pathpoint + new Vector3(1, 0, 0))))
            {
                return pathpoint + new Vector3(0, 0, 0.4f);
            }
            else
            {
                return pathpoint;
            }
        }

    }

    private void Move()
    {
        // Dead units stop here with the animator speed restored; layer and IsMoving are left as
        // they were.
        if (!enemy.alive)
        {
            animator.speed = 1.0f;
            return;
        }

        // Wander mode stops within 0.1 of its point and ignores attack range and isFar.
        if (israndommove) 
        {
            if (!isnotmove && BlockUnit == null && enemy.alive && enemyAttack.atkmotivationtimer <= 0 && Vector3.Distance(TargetPosition, gameObject.transform.position) > 0.1f && !enemy.isshufu && !enemy.iszifu && !enemy.isxuanyun && !enemy.isdongjie)
            {
                SetClip();
                if (enemy.faction == FACTION.RED)
                {
                    // Layers 8 (RED) and 10 (BLUE) mark a moving unit; 7 and 9 mark a stopped one,
                    // matching CheckBlock.
                    gameObject.layer = 8;
                }
                else
                {
                    gameObject.layer = 10;
                }

                this.gameObject.transform.position += MoveDirection.normalized * enemy.currentMOVESPEED * Time.deltaTime;

                animator.SetBool("IsMoving", true);
                // Animation rate follows speed: currentMOVESPEED 1.5 over a BASEMOVESPEED of 1.0
                // plays at 1.5x.
                animator.speed = enemy.currentMOVESPEED / enemy.BASEMOVESPEED;
            }
            else
            {
                if (enemy.faction == FACTION.RED)
                {
                    gameObject.layer = 7;
                }
                else
                {
                    gameObject.layer = 9;
                }

                animator.SetBool("IsMoving", false);
                animator.speed = 1.0f;
            }

            return;
        }

        // Normal mode moves when the unit is free and farther than a stop distance from
        // TargetPosition: currentATDS for isFar units, 0.8 otherwise. A unit on an obstacle cell
        // always moves, regardless of block, status flags or distance. Example: an isFar unit with
        // currentATDS 2 stops within 2, a unit that is not isFar within 0.8.
        if (!isnotmove && BlockUnit == null && enemy.alive && enemyAttack.atkmotivationtimer <= 0 && enemy.isFar && Vector3.Distance(TargetPosition, gameObject.transform.position) > enemy.currentATDS && !enemy.isshufu && !enemy.iszifu && !enemy.isxuanyun && !enemy.isdongjie || 
            (!isnotmove && BlockUnit == null && enemy.alive && enemyAttack.atkmotivationtimer <= 0 && !enemy.isFar && Vector3.Distance(TargetPosition, gameObject.transform.position) > 0.8f && !enemy.isshufu && !enemy.iszifu && !enemy.isxuanyun && !enemy.isdongjie) ||
            PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)))
        {
            SetClip();
            if (enemy.faction == FACTION.RED)
            {
                gameObject.layer = 8;
            }
            else 
            {
                gameObject.layer = 10;
            }

            // Space.World keeps the step independent of the unit's rotation.
            this.gameObject.transform.Translate(MoveDirection.normalized * enemy.currentMOVESPEED * Time.deltaTime, Space.World);

            animator.SetBool("IsMoving", true);
            animator.speed = enemy.currentMOVESPEED / enemy.BASEMOVESPEED;
        }
        else
        {
            // Speed is reset to 1 only when unblocked with no attack wind-up running; while
            // blocked or winding up it is left unchanged.
            if (BlockUnit == null)
            {
                if (enemy.faction == FACTION.RED)
                {
                    gameObject.layer = 7;
                }
                else
                {
                    gameObject.layer = 9;
                }

                animator.SetBool("IsMoving", false);
                if (enemyAttack.atkmotivationtimer <= 0)
                {
                    animator.speed = 1.0f;
                }
            }
            else
            {
                if (enemy.faction == FACTION.RED)
                {
                    gameObject.layer = 7;
                }
                else
                {
                    gameObject.layer = 9;
                }

                animator.SetBool("IsMoving", false);
            }
        }
    }
    public void CheckBlock()
    {
        // Acquires a block only while free: the nearest opponent at any distance becomes BlockUnit
        // and this unit joins its BlockedUnits, and the range check below drops it again the same
        // frame if it is over 0.8 away. With equal distances the later list entry wins because of
        // <=.
        if (BlockUnit == null && !enemy.isunblockable)
        {      
            float closestDistance = 1e9f;
            GameObject closestUnit = null;
            
            foreach (GameObject v in target)
            {
                if (!enemy.isunblockable && enemy.alive && Vector3.Distance(v.transform.position, gameObject.transform.position) <= closestDistance)
                {
                    closestDistance = Vector3.Distance(v.transform.position, gameObject.transform.position);
                    closestUnit = v;
                }
            }
            
            BlockUnit = closestUnit;

            if(closestUnit != null) closestUnit.GetComponent<EnemyMove>().BlockedUnits.Add(gameObject);

            //错误路径矫正
            if (PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position))) 
            {
                // A unit standing on an obstacle cell is never left blocked, which lets Move carry
                // it off the cell.
                BlockUnit = null;
            }
        }

        if (BlockUnit != null)
        {
            // Releases when the blocker is over 0.8 away, dead or unblockable; blocktime resets
            // and both sides of the pair are updated.
            if (Vector3.Distance(BlockUnit.transform.position, gameObject.transform.position) > 0.8f || !BlockUnit.GetComponent<Enemy>().alive || BlockUnit.GetComponent<Enemy>().isunblockable)
            {
                blocktime = 0;
                BlockUnit.GetComponent<EnemyMove>().BlockedUnits.Remove(gameObject);
                BlockUnit = null;
            }
        }


        // A held block sets the stopped layer (7 RED, 9 BLUE) at once, before Move runs.
        if (BlockUnit != null)
        {
            if (enemy.faction == FACTION.RED)
            {
                gameObject.layer = 7;
            }
            else
            {
                gameObject.layer = 9;
            }
        }

    }
    /// <summary>
    /// Opponents that are neither hidden nor untargetable, with null entries skipped; rebuilt from
    /// scratch each frame.
    /// </summary>
    private void CheckNormalUnits() 
    {
        NormalUnits.Clear();
        foreach (GameObject v in target) 
        {
            if(v != null && !v.GetComponent<Enemy>().isYinni && !v.GetComponent<Enemy>().isUntargetable) 
            {
                NormalUnits.Add(v);
            }
        }
    }
    /// <summary>
    /// A unit that is both hidden and untargetable lands here and in UntargetableUnits, but never
    /// in NormalUnits.
    /// </summary>
    private void CheckYinni() 
    {
        YinniUnits.Clear();
        foreach (GameObject v in target)
        {
            if (v != null && v.GetComponent<Enemy>().isYinni)
            {
                YinniUnits.Add(v);
            }
        }
    }
    private void CheckUntargetable() 
    {
        UntargetableUnits.Clear();
        foreach (GameObject v in target)
        {
            if (v != null && v.GetComponent<Enemy>().isUntargetable)
            {
                UntargetableUnits.Add(v);
            }
        }
    }
    /// <summary>
    /// Faces the spine left (x scale −0.3) or right (+0.3) by lerping linearly from its current
    /// scale over duration seconds. Free units face along MoveDirection; blocked units face
    /// closestTarget, which must then be set. Example: with duration 0.2 and 0.05 s frames, each
    /// frame covers a quarter of the change.
    /// </summary>
    IEnumerator ScaleOverTime(float duration)
    {
        isScaling = true;

        Vector3 startScale = spine.transform.localScale;
        Vector3 targetScale;
        if (BlockUnit == null)
        {
            if (MoveDirection.x < 0)
            {
                targetScale = new Vector3(-0.3f, 0.3f, 0.3f);
            }
            else
            {
                targetScale = new Vector3(0.3f, 0.3f, 0.3f);
            }
        }
        else
        {
            if ((closestTarget.transform.position - gameObject.transform.position).x < 0)
            {
                targetScale = new Vector3(-0.3f, 0.3f, 0.3f);
            }
            else
            {
                targetScale = new Vector3(0.3f, 0.3f, 0.3f);
            }
        }

        float elapsedTime = 0f;

        while (elapsedTime < duration)
        {
            elapsedTime += Time.deltaTime;
            float t = elapsedTime / duration;
            spine.transform.localScale = Vector3.Lerp(startScale, targetScale, t);
            yield return null;
        }

        // Covers a duration of 0 or less, where the loop never runs.
        spine.transform.localScale = targetScale;

        isScaling = false;
    }

    void ApplyForceToEnemy(GameObject enemyObject)
    {
        // No push for an ally that is dead, under any of three status flags, blocked over 1.5 s or
        // winding up an attack.
        if (enemyObject.GetComponent<Enemy>().isxuanyun || enemyObject.GetComponent<Enemy>().isdongjie || !enemyObject.GetComponent<Enemy>().alive || enemyObject.GetComponent<Enemy>().iszifu ||
            enemyObject.GetComponent<EnemyMove>().blocktime > 1.5f || enemyObject.GetComponent<EnemyAttack>().atkmotivationtimer > 0.0f) return;

        // Also skipped when the only opponent is untargetable.
        if (target.Count == 1 && target[0].GetComponent<Enemy>().isUntargetable) return; 

        Rigidbody enemyRigidbody = enemyObject.GetComponent<Rigidbody>();
        if (enemyRigidbody != null)
        {
            // 计算从目标敌人到当前敌人的方向
            Vector3 directionToEnemy = (this.transform.position - enemyObject.transform.position).normalized;

            float dis = Vector3.Distance(this.transform.position, enemyObject.transform.position);
            // Strength is 6 / distance, capped at 12 so units closer than 0.5 are not pushed
            // harder, and cut to 10% when the pusher is the faster unit. Example: at 0.6 apart 6 /
            // 0.6 = 10; at 0.3 apart 20 is capped to 12.
            float magnitude = 6.0f / dis;
            if (magnitude > 12.0f) magnitude = 12.0f;
            if(enemy.currentMOVESPEED > enemyObject.GetComponent<Enemy>().currentMOVESPEED){ magnitude = 0.1f * magnitude; }

            // 施加力
            if (Time.timeScale != 0) enemyRigidbody.AddExplosionForce(magnitude, this.transform.position, 0.4f, 0, ForceMode.VelocityChange);
        }
        else
        {
            Debug.LogWarning("Enemy does not have a Rigidbody component.", enemyObject);
        }
    }
    private void SetLayerRecursively(Transform parentTransform, int newLayer)
    {
        // 设置父对象的Layer
        parentTransform.gameObject.layer = newLayer;

        // 遍历所有子对象并递归调用以设置Layer
        foreach (Transform child in parentTransform)
        {
            // 递归调用以设置子对象的Layer
            SetLayerRecursively(child, newLayer);
        }
    }
    /// <summary>
    /// Frozen Y position and rotation keep pushes to sliding on x and z, and the drag of 15 slows a
    /// pushed unit quickly.
    /// </summary>
    public void ConfigureRigidbody(Rigidbody rb)
    {
        if (rb == null)
        {
            return;
        }

        // 配置 Rigidbody 的属性
        rb.mass = 15;
        rb.drag = 15;
        rb.angularDrag = 0.05f;
        rb.useGravity = true;
        rb.isKinematic = false;
        rb.constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionY;
    }

    /// <summary>
    /// Upright capsule (direction 1 is the Y axis), 1.5 tall with radius 0.2, centred 0.75 up so
    /// its bottom sits at the object's origin.
    /// </summary>
    public void ConfigureCapsuleCollider(CapsuleCollider capsuleCollider)
    {
        if (capsuleCollider == null)
        {
            return;
        }

        // 配置 Capsule Collider 的属性
        capsuleCollider.isTrigger = false;
        capsuleCollider.center = new Vector3(0.0f, 0.75f, 0.0f);
        capsuleCollider.radius = 0.2f;
        capsuleCollider.height = 1.5f;
        capsuleCollider.direction = 1;
    }
}
