/*
 * Holds the student roster as parallel lists indexed like xueyuans: sprite, name, faction, wins
 * and an already-picked flag. Start copies each Xueyuan's data into those lists.
 * SelectRandonXueyuan seats one unpicked student at random on the red or blue side as an avatar.
 * CheckIsWin adds a win to every student on the winning faction. UIManager resets factions and
 * already before each round's picks.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class XueyuanManager : MonoBehaviour
{
    public static XueyuanManager Instance;
    public List<Xueyuan> xueyuans;
    public List<Sprite> sprites;
    public List<string> names;
    public List<FACTION> factions;
    public List<int> wintimes;
    public List<bool> already;
    public GameObject reds, blues;
    public GameObject touzixueyuantouxiang;
    public Canvas parentCanvas; // 引用父级Canvas

    void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
            DontDestroyOnLoad(gameObject); // 确保场景切换时XueyuanManager单例不会被销毁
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
        // Writing through the list indexer does not grow a list, so sprites, names, factions and
        // wintimes must already hold at least xueyuans.Count entries.
        for(int i = 0; i < xueyuans.Count; i++)
        {
            sprites[i] = xueyuans[i].sprite;
            names[i] = xueyuans[i].name;
            factions[i] = xueyuans[i].currentFaction;
            wintimes[i] = xueyuans[i].wintime;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    public void SelectRandonXueyuan()
    {
        // 获取Canvas的RectTransform
        RectTransform canvasRect;
        if (parentCanvas != null)
        {
            canvasRect = parentCanvas.GetComponent<RectTransform>();
        }
        else
        {
            // 自动查找父级Canvas（替代方案）
            Canvas foundCanvas = GetComponentInParent<Canvas>();
            if (foundCanvas != null)
            {
                canvasRect = foundCanvas.GetComponent<RectTransform>();
            }
            else
            {
                Debug.LogError("未找到Canvas组件！");
                return;
            }
        }

        // 获取画布宽度
        float canvasWidth = canvasRect.rect.width;
        // Cell size is one thirty-fifth of the canvas width; a 1920-wide canvas gives about 54.9
        // units.
        float cellsize = canvasWidth / 35;
        // 设置网格尺寸
        reds.GetComponent<GridLayoutGroup>().cellSize = new Vector2(cellsize, cellsize);
        blues.GetComponent<GridLayoutGroup>().cellSize = new Vector2(cellsize, cellsize);


        int index;
        // Draws again until it finds an index not marked already. At least one unpicked student
        // must remain, or the loop never ends.
        do
        {
            index = Random.Range(0, xueyuans.Count);
        }
        while (already[index]);
        int xueyuanIndex = index;
        // 根据该学员的属性进行后续操作
        //选择阵营   
        if (Random.Range(0, 2) == 0)
        {
            factions[xueyuanIndex] = FACTION.RED;
            GameObject spawnedXueyuan = Instantiate(touzixueyuantouxiang);
            spawnedXueyuan.transform.SetParent(reds.transform);
            spawnedXueyuan.GetComponent<Image>().sprite = sprites[xueyuanIndex];
        }
        else
        {
            factions[xueyuanIndex] = FACTION.BLUE;
            GameObject spawnedXueyuan = Instantiate(touzixueyuantouxiang);
            spawnedXueyuan.transform.SetParent(blues.transform);
            spawnedXueyuan.GetComponent<Image>().sprite = sprites[xueyuanIndex];
        }
        // Marks the student so later draws in the same round skip it, until UIManager clears the
        // flags.
        already[xueyuanIndex] = true;//该学员不再被选中



    }
    public void CheckIsWin(FACTION currentWin)
    {
        for (int i = 0; i < xueyuans.Count; i++)
        {
            // Compares against the per-round factions list, so only students seated this round on
            // the winning side gain a win.
            if(factions[i] == currentWin)
            {
                wintimes[i]++;
            }
        }
    }
}
