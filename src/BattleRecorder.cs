/*
 * Collects one battle's spawn counts per team and its winner, then appends that report to a JSON
 * history file under persistent data. InitializeReport must run before recording: a fresh report
 * has a null winner, and RecordSpawn records only while the winner is "Undecided". SaveToJson
 * reads the whole history, adds the current report, rewrites the file and starts a new empty
 * report.
 */
using UnityEngine;

using System.Collections.Generic;

using System.IO;

using System.Linq;



public class BattleRecorder : MonoBehaviour

{

    public static BattleRecorder Instance;

    private BattleReport currentReport = new BattleReport();



    [System.Serializable]

    private class BattleReportWrapper

    {

        public List<BattleReport> reports = new List<BattleReport>();

    }



    void Awake()

    {

        if (Instance == null)

        {

            Instance = this;

            DontDestroyOnLoad(gameObject);

        }

        else if (Instance != this)

        {

            Destroy(gameObject);

        }

    }



    public void InitializeReport(string mode)

    {

        currentReport.gameMode = mode;

        currentReport.redTeam.monsters.Clear();

        currentReport.blueTeam.monsters.Clear();

        currentReport.winner = "Undecided";

    }



    public void RecordSpawn(string team, string monsterType, int num)

    {

        // 如果已分出胜负，则不再记录

        if (currentReport.winner != "Undecided") return;



        // Any team other than "red", in any letter case, is counted for blue.
        var teamData = team.ToLower() == "red" ? currentReport.redTeam : currentReport.blueTeam;

        teamData.AddMonster(monsterType, num);

    }



    public void SetWinner(string team)

    {

        currentReport.winner = team;

    }



    public void SaveToJson(string fileName = "battle_history.json")

    {

        string path = Path.Combine(Application.persistentDataPath, fileName);

        BattleReportWrapper wrapper = new BattleReportWrapper();

        

        // 读取现有记录（如果存在）

        if (File.Exists(path))

        {

            string oldJson = File.ReadAllText(path);

            // The existing history is read and parsed before the try block, so the try covers only
            // serializing and writing the file.
            wrapper = JsonUtility.FromJson<BattleReportWrapper>(oldJson) ?? new BattleReportWrapper();

        }



        // 添加新记录

        wrapper.reports.Add(currentReport);

        

        // 保存更新后的历史记录

        try

        {

            // The full history is rewritten pretty-printed on each save, so the file grows with
            // every battle.
            string json = JsonUtility.ToJson(wrapper, true);

            File.WriteAllText(path, json);

            Debug.Log($"战斗记录已保存至: {path}");

            Debug.Log($"文件大小: {new FileInfo(path).Length} 字节");

        }

        catch (System.Exception e)

        {

            Debug.LogError("保存失败: " + e.Message);

        }



        // 清空当前报告（防止重复保存）

        currentReport = new BattleReport();

    }

}



[System.Serializable]

public class TeamData 

{

    public List<MonsterCount> monsters = new List<MonsterCount>();

    

    /// <summary>
    /// Summed on each read; JsonUtility serializes fields only, so this value is not written to the
    /// JSON.
    /// </summary>
    public int total => monsters.Sum(mc => mc.count);



    public void AddMonster(string type, int count)

    {

        // Counts merge by type: adding ("A", 2) then ("A", 3) leaves one entry with count 5.
        int index = monsters.FindIndex(mc => mc.type == type);

        if (index >= 0 && monsters[index].type != null)

        {

            var existing = monsters[index];

            existing.count += count; // 累加结构体字段后写回列表

            monsters[index] = existing;

        }

        else

        {

            monsters.Add(new MonsterCount(type, count)); // 使用构造函数

        }

    }

}



// 数据结构定义

[System.Serializable]

public struct MonsterCount

{

    public string type;

    public int count;



    public MonsterCount(string t, int c)

    {

        type = t;

        count = c;

    }

}



[System.Serializable]

public class BattleReport

{

    public string gameMode;

    public string winner;

    public TeamData redTeam = new TeamData();

    public TeamData blueTeam = new TeamData();

}
