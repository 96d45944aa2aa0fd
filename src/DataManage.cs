/*
 * Builds one shared instance lazily, on first access to Instance. The constructor makes 30 level
 * entries with ids 1 to 30, reads tab separated hint rows, and reads the names of the goods that
 * start unusable, one per line. Progress is a single number: the highest playable level, kept in
 * PlayerPrefs under "unlockLevel".
 */
using System.Collections.Generic;
using UnityEngine;

public class LevelData
{
    public int id;
}

public class BarrierData
{
    /// <summary>
    /// The highest level that can be played.
    /// </summary>
    public int unlockLevel;
}

public class HintData
{
    public int Id;
    public string TipImg;
}

/// <summary>
/// The game's data: the levels, the saved progress, the hints and the goods that start unusable.
/// </summary>
public class DataManage
{
    const int levelCount = 30;
    static DataManage instance;
    public static DataManage Instance
    {
        get
        {
            // The constructor reads text assets, so the first access must happen once Resources
            // can load.
            if (instance == null)
            {
                instance = new DataManage();
            }
            return instance;
        }
    }

    public List<LevelData> levelDataList = new List<LevelData>();
    public List<HintData> hintDataList = new List<HintData>();
    public List<string> unusableGoodsList = new List<string>();

    DataManage()
    {
        for (int i = 1; i <= levelCount; i++)
        {
            levelDataList.Add(new LevelData { id = i });
        }
        foreach (string line in GameTool.ReadLines(UtilPath.hintData))
        {
            string[] cells = line.Split('\t');
            // Each hint line needs at least two cells and a numeric first cell. Otherwise Split or
            // int.Parse throws, and Instance fails.
            hintDataList.Add(new HintData { Id = int.Parse(cells[0]), TipImg = cells[1] });
        }
        unusableGoodsList.AddRange(GameTool.ReadLines(UtilPath.goodsData));
    }

    public BarrierData GetBarrierData()
    {
        // GetInt gives 0 when nothing is saved, so a fresh start yields 1 and only level 1 is
        // playable.
        return new BarrierData { unlockLevel = System.Math.Max(1, PlayerPrefs.GetInt("unlockLevel")) };
    }

    public void SaveBarrierData(BarrierData barrier)
    {
        PlayerPrefs.SetInt("unlockLevel", barrier.unlockLevel);
        PlayerPrefs.Save();
    }

    public HintData GetHintData(int id)
    {
        // Null when no hint row has this id.
        return hintDataList.Find(h => h.Id == id);
    }
}
