/*
 * Runs grid-based A* pathfinding on the XZ plane through a persistent singleton.
 * InitializeObstacleMap tests each cell with a physics sphere against obstacleLayer and stores the
 * result in gridObstacles, which FindPath reads. The map is rebuilt on Awake, on every scene load,
 * and whenever MapManager asks for it. FindPath turns world positions into cells and searches
 * four-neighbour moves of cost one with a Manhattan heuristic. It returns either every cell point
 * or a line-of-sight simplified list; any failure returns a one-point list holding the start
 * position.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

public class PathFinder : MonoBehaviour
{
    public static PathFinder Instance;
    public LayerMask obstacleLayer;
    public GameObject pathpoint;
    /// <summary>
    /// Cell count along X and Z; 14 by 10 gives 140 cells, each sampled once per rebuild.
    /// </summary>
    public Vector2Int gridSize = new Vector2Int(14, 10);
    public float cellSize = 1f;

    [Header("Debug")]
    public bool enableDebugLogs = true;
    public bool simplifyPath = true;


    // 寻路方向
    private readonly Vector2Int[] directions = new Vector2Int[] {
        Vector2Int.right, Vector2Int.left, Vector2Int.up, Vector2Int.down
    };
    /// <summary>
    /// Indexed [x, y], where y is the world Z cell; true means the cell is blocked.
    /// </summary>
    private bool[,] gridObstacles;
    public GridAlignmentMode alignmentMode = GridAlignmentMode.CenterAligned;
    public enum GridAlignmentMode
    {
        CenterAligned,    // (0.5, 1.5, ...)
        IntegerBased,      // (0, 1, ...)
    }

    /// <summary>
    /// 初始化引擎
    /// </summary>
    void Awake()
    {
        // Only the first instance subscribes to sceneLoaded and builds the map; a later copy is
        // destroyed before it does either.
        if (Instance == null)
        {
            Instance = this;
            DontDestroyOnLoad(gameObject); // 确保场景切换时引擎单例不会被销毁
            SceneManager.sceneLoaded += OnSceneLoaded;
            InitializeObstacleMap();
        }
        else if (Instance != this)
        {
            Destroy(gameObject);
        }
    }
    /// <summary>
    /// 初始化障碍物地图
    /// </summary>
    public void InitializeObstacleMap()
    {
        // A new array is allocated on every rebuild, so a changed gridSize takes effect here.
        gridObstacles = new bool[gridSize.x, gridSize.y];
        for (int x = 0; x < gridSize.x; x++)
        {
            for (int y = 0; y < gridSize.y; y++)
            {
                gridObstacles[x, y] = IsObstacle(new Vector2Int(x, y));
            }
        }
    }

    public List<Vector3> FindPath(Vector3 startPosition, Vector3 targetPosition)
    {
        Vector2Int startGrid = WorldToGrid(startPosition);
        Vector2Int endGrid = WorldToGrid(targetPosition);

        // 验证网格坐标有效性
        if (!IsWithinGridBounds(startGrid) || !IsWithinGridBounds(endGrid))
        {
            LogWarning($"坐标超出网格范围: start{startGrid}, end{endGrid}");
            // Returning only the start point gives callers a path that holds the agent in place
            // instead of failing with null.
            return GetSafePath(startPosition);
        }

        // 起点终点障碍物检查
        if (gridObstacles[startGrid.x, startGrid.y] || gridObstacles[endGrid.x, endGrid.y])
        {
            LogWarning($"起点或终点在障碍物上: start{startGrid}, end{endGrid}");
            return GetSafePath(startPosition);
        }

        // Nodes are created lazily per search, so no state leaks between calls.
        Node[,] nodes = new Node[gridSize.x, gridSize.y];
        List<Node> openList = new List<Node>();

        Node startNode = new Node(startGrid, 0,
    CalculateHCost(startGrid, endGrid), null);
        nodes[startGrid.x, startGrid.y] = startNode;
        openList.Add(startNode);

        while (openList.Count > 0)
        {
            // A linear scan of the open list, which is acceptable for grids of a few hundred
            // cells.
            Node current = GetLowestFCostNode(openList);
            openList.Remove(current);
            current.IsClosed = true;

            // The first time the goal is popped it has the lowest F; with unit costs and a
            // Manhattan heuristic, that path is a shortest one.
            if (current.GridPosition == endGrid)
            {
                List<Vector2Int> gridPath = ReconstructGridPath(current);

                // 根据配置选择路径类型
                if (!simplifyPath)
                {
                    // 返回原始网格路径
                    return ConvertToWorldPath(gridPath);
                }
                else
                {
                    // 返回简化后的路径
                    return SimplifyPath(startPosition, gridPath);
                }
            }

            foreach (var dir in directions)
            {
                Vector2Int neighborGrid = current.GridPosition + dir;

                if (IsWithinGridBounds(neighborGrid) &&
                    !gridObstacles[neighborGrid.x, neighborGrid.y])
                {
                    // A new neighbour starts at G = int.MaxValue, so the first relaxation always
                    // wins and sets its parent.
                    Node neighborNode = nodes[neighborGrid.x, neighborGrid.y] ??
                        new Node(neighborGrid, int.MaxValue, 0);
                    nodes[neighborGrid.x, neighborGrid.y] = neighborNode;

                    if (neighborNode.IsClosed) continue;

                    // Every step costs 1, since only the four axis directions are searched.
                    int newG = current.GCost + 1;
                    if (newG < neighborNode.GCost)
                    {
                        neighborNode.Parent = current;
                        neighborNode.GCost = newG;
                        neighborNode.HCost = CalculateHCost(neighborGrid, endGrid);

                        // A node whose G improves while it is still open keeps its list entry;
                        // only its costs change.
                        if (!openList.Contains(neighborNode))
                            openList.Add(neighborNode);
                    }
                }
            }
        }

        LogWarning($"未找到路径! start{startGrid}, end{endGrid}");
        // The open list has run out without reaching the goal, so the goal cell cannot be reached
        // through free cells.
        return GetSafePath(startPosition);
    }
    /// <summary>
    /// 路径清洗
    /// </summary>
    /// <param name="gridPath"></param>
    /// <returns></returns>
    List<Vector3> SimplifyPath(Vector3 actualStart, List<Vector2Int> gridPath)
    {
        // The first entry is the caller's exact position rather than its cell point, so the agent
        // doesn't snap to the cell first.
        List<Vector3> simplified = new List<Vector3> { actualStart }; // 从实际起点开始
        if (gridPath.Count <= 1) return simplified;

        List<Vector3> worldPath = gridPath
            .ConvertAll(p => (Vector3)GridToWorld(p));

        // 从第二个点开始（第一个点已用actualStart替代）
        int i = 0;
        Vector3 prev = actualStart; // 从实际起点开始计算
        int next;
        // Greedy skip: from prev, scan back from the last point and jump to the farthest one in
        // clear sight. With five points, if prev can see worldPath[4], the loop adds only that
        // point and ends. If no point is visible, next stays i + 1 and the path advances one cell.
        for (; i < worldPath.Count - 1; i = next)
        {
            next = i + 1;
            for (int j = worldPath.Count - 1; j > i; j--)
            {
                if (HasLineOfSightWorld(prev, worldPath[j]))
                {
                    next = j;
                    break;
                }
            }
            simplified.Add(worldPath[next]);
            prev = worldPath[next];
        }

        // 最终验证
        for (int k = 1; k < simplified.Count; k++)
        {
            // Each simplified segment is checked again. If any is blocked, the unsimplified cell
            // points are returned, led by the real start.
            if (!HasLineOfSightWorld(simplified[k - 1], simplified[k]))
            {
                LogWarning("路径简化后存在视线阻挡，使用原始路径");
                List<Vector3> fallback = new List<Vector3> { actualStart };
                fallback.AddRange(worldPath);
                return fallback;
            }
        }
        // Marker objects are spawned for each kept point and are never removed here.
        if (enableDebugLogs && pathpoint!=null)
        {
            foreach (var item in simplified)
            {
                Instantiate(pathpoint, item, Quaternion.identity);
            }
        }
        return simplified;
    }
    private bool HasLineOfSightWorld(Vector3 start, Vector3 end)
    {
        // Points under 0.01 apart are treated as the same spot and count as visible.
        if (Vector3.Distance(start, end) < 0.01f) return true; // 距离太近视为相同点

        float radius = cellSize * 0.4f;
        float yOffset = cellSize * 0.5f;

        Vector3 startPos = start + Vector3.up * yOffset;
        Vector3 endPos = end + Vector3.up * yOffset;

        // A capsule of radius 0.4 cells, raised half a cell, sweeps the whole segment first.
        if (Physics.CheckCapsule(startPos, endPos, radius, obstacleLayer))
            return false;

        // Spheres are then sampled every half cell, capped at 100. For example, with cellSize 1
        // and distance 3, steps is 6 and samples fall at t = 1/6 through 5/6.
        int steps = Mathf.Min(100, Mathf.CeilToInt(Vector3.Distance(start, end) / (cellSize * 0.5f)));
        for (int i = 1; i < steps; i++)
        {
            float t = (float)i / steps;
            Vector3 point = Vector3.Lerp(start, end, t) + Vector3.up * yOffset;
            if (Physics.CheckSphere(point, radius, obstacleLayer))
                return false;
        }
        return true;
    }
    // 路径重建方法
    List<Vector2Int> ReconstructGridPath(Node endNode)
    {
        List<Vector2Int> path = new List<Vector2Int>();
        // Follows Parent links from the goal back to the start, whose parent is null, then
        // reverses the list into start-to-goal order.
        for (Node node = endNode; node != null; node = node.Parent)
        {
            path.Add(node.GridPosition);
        }
        path.Reverse();
        return path;
    }
    List<Vector3> ConvertToWorldPath(List<Vector2Int> gridPath)
    {
        return gridPath.ConvertAll(p => (Vector3)GridToWorld(p));
    }
    // 辅助方法
    int CalculateHCost(Vector2Int from, Vector2Int to)
    {
        // Manhattan distance fits four-way movement; from (0,0) to (3,2) it is 5.
        return Mathf.Abs(from.x - to.x) + Mathf.Abs(from.y - to.y);
    }

    List<Vector3> GetSafePath(Vector3 startPosition)
    {
        return new List<Vector3> { startPosition };
    }
    public Vector2Int WorldToGrid(Vector3 worldPos)
    {
        switch (alignmentMode)
        {
            case GridAlignmentMode.CenterAligned:
                // Floors X and Z by cellSize and clamps to the grid, so the result is always a
                // valid cell. For example, x 2.7 and z 3.2 give (2,3), and x 20 gives 13 on a
                // 14-wide grid.
                return new Vector2Int(
                    Mathf.Clamp(Mathf.FloorToInt(worldPos.x / cellSize), 0, gridSize.x - 1),
                    Mathf.Clamp(Mathf.FloorToInt(worldPos.z / cellSize), 0, gridSize.y - 1)
                );
            case GridAlignmentMode.IntegerBased:
                return new Vector2Int(
                    Mathf.Clamp(Mathf.FloorToInt(worldPos.x / cellSize), 0, gridSize.x - 1),
                    Mathf.Clamp(Mathf.FloorToInt(worldPos.z / cellSize), 0, gridSize.y - 1)
                );
            default:
                throw new System.ArgumentOutOfRangeException(nameof(alignmentMode));
        }
    }

    // 优化世界坐标转换
    public Vector3 GridToWorld(Vector2Int gridPos)
    {
        switch (alignmentMode)
        {
            case GridAlignmentMode.CenterAligned:
                // With cellSize 1, cell (2,3) maps to (2.5, 0, 3.5) here and to (2, 0, 3) in
                // IntegerBased mode; Y is always 0.
                return new Vector3(
                    gridPos.x * cellSize + cellSize * 0.5f,
                    0,
                    gridPos.y * cellSize + cellSize * 0.5f
                );
            case GridAlignmentMode.IntegerBased:
                return new Vector3(gridPos.x * cellSize, 0, gridPos.y * cellSize);
            default:
                throw new System.ArgumentOutOfRangeException(nameof(alignmentMode));
        }
    }
    public bool IsWithinGridBounds(Vector2Int grid)
    {
        return grid.x >= 0 && grid.x < gridSize.x &&
               grid.y >= 0 && grid.y < gridSize.y;
    }
    /// <summary>
    /// The sphere sits half a cell above the cell point, with radius 0.4 cells, so colliders in
    /// neighbouring cells don't mark this one.
    /// </summary>
    public bool IsObstacle(Vector2Int grid)
    {
        // 获取网格中心的世界坐标
        Vector3 worldPos = GridToWorld(grid);

        // 计算球体中心高度（网格中心高度）
        Vector3 center = worldPos + Vector3.up * cellSize * 0.5f;

        // 球体半径设置为网格尺寸的40%，避免与相邻网格重叠
        float radius = cellSize * 0.4f;

        // 检查球体区域内是否有障碍物
        return Physics.CheckSphere(center, radius, obstacleLayer);
    }

    /// <summary>
    /// 每次场景加载都需要重新初始化障碍物地图
    /// </summary>
    /// <param name="scene"></param>
    /// <param name="mode"></param>
    private void OnSceneLoaded(Scene scene, LoadSceneMode mode)
    {
        // Rebuilds the grid against the new scene's colliders, because the singleton outlives
        // scene changes.
        InitializeObstacleMap();
    }
    private void OnDestroy()
    {
        // Only the registered instance unsubscribes, which matches the subscription made in Awake.
        if (Instance == this)
        {
            SceneManager.sceneLoaded -= OnSceneLoaded;
        }
    }

    private Node GetLowestFCostNode(List<Node> nodes)
    {
        // The list must be non-empty; FindPath calls this only inside its Count > 0 loop.
        Node lowest = nodes[0];
        for (int i = 1; i < nodes.Count; i++)
        {
            // On equal F the lower H wins, which favours nodes nearer the goal. On a full tie the
            // earliest node in the list is kept.
            if (nodes[i].FCost < lowest.FCost ||
                (nodes[i].FCost == lowest.FCost && nodes[i].HCost < lowest.HCost))
            {
                lowest = nodes[i];
            }
        }
        return lowest;
    }

    private void LogWarning(string message)
    {
        if (enableDebugLogs) Debug.LogWarning(message);
    }

    /// <summary>
    /// Per-search bookkeeping for one cell: its cost so far, its heuristic, a parent link for
    /// rebuilding the path, and a closed flag.
    /// </summary>
    private class Node
    {
        public Vector2Int GridPosition;
        public int GCost;
        public int HCost;
        public Node Parent;
        public bool IsClosed;

        public int FCost => GCost + HCost;

        public Node(Vector2Int pos, int g, int h, Node parent = null)
        {
            GridPosition = pos;
            GCost = g;
            HCost = h;
            Parent = parent;
            IsClosed = false;
        }
    }
}
