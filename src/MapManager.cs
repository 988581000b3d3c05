/*
 * Lets a persistent singleton pick which obstacles are active for a match and reset the SP charge
 * on each Yuanshijitan. UpdateNewObstacles hides every obstacle, usually leaves them all off, and
 * then has PathFinder rebuild its blocked-cell grid.
 */
using UnityEngine;
using System.Collections.Generic;
public class MapManager : MonoBehaviour
{
    public static MapManager Instance;
    public LayerMask obstacleLayer;
    public List<GameObject> Obstacles;
    public List<Yuanshijitan> yuanshijitans;

    void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
            DontDestroyOnLoad(gameObject); // 确保场景切换时引擎单例不会被销毁
        }

        if (Instance != null && Instance != this)
        {
            Destroy(gameObject);
            return;
        }
        Instance = this;
    }
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void UpdateNewObstacles()
    {
        // Hide every obstacle first, so at most one of them is active after a reroll.
        foreach (GameObject obstacle in Obstacles)
        {
            obstacle.SetActive(false);
        }
        // Random.Range(0f, 1f) > 0.7f holds about 30% of the time, so most rerolls leave the map
        // with no obstacles.
        if (Random.Range(0f, 1f) > 0.7f)
        {
            int index = Random.Range(0, Obstacles.Count);
            Obstacles[index].SetActive(true);
        }
        // PathFinder builds its grid from physics checks, so it must rebuild here or it will still
        // route around the old obstacle.
        PathFinder.Instance.InitializeObstacleMap();
    }
    public void ResetObstacleSP()
    {
        foreach (var yuanshijitan in yuanshijitans)
        {
            yuanshijitan.SP = 0;//重置源石技艺充能
        }
    }
}
