/*
 * Builds, saves and loads 100 level records keyed 1 to 100, plus a sound flag. Init fills records
 * 1 to 15 from the GlobalData table and the rest with random targets. Save writes the count, each
 * record, then the flag, and Load reads that layout back into Datas. Datas is filled with Add, so
 * calling Init or Load on an already filled dictionary throws on duplicate keys.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class GlobalData
{
    public static int[,] data = new int[,]
    {
        {5, 0},
        {10, 0},
        {15, 0},
        {20, 0},
        {5, 5},
        {15, 15},
        {15, 20},
        {25, -20},
        {40, 35},
        {55, -30},
        {60, -30},
        {45, -75},
        {35, -60},
        {100, -20},
        {27, -81},
    };

    /// <summary>
    /// Must equal the number of rows in data, since Init reads rows 0 to len - 1.
    /// </summary>
    public static int len = 15;


}


public class GameData : Singleton<GameData>
{
    public string FileName = "gamedata";

    public bool sound;

    public Dictionary<int, DataBase> Datas = new Dictionary<int, DataBase>();

    public void Init()
    {
        this.sound = true;
        for (int i = 0; i < GlobalData.len; i++)
        {
            Datas.Add(i + 1, new DataBase(GlobalData.data[i, 0], GlobalData.data[i, 1], i + 1));
        }

        for (int i = GlobalData.len; i < 100; i++)
        {
            int s = UnityEngine.Random.Range(0, 3);
            int t1, t2;
            // j rounds i down to a multiple of 10. For example, i 23 gives j 20 and draws from 460
            // to 479; when s is 1 and both draws are 471, t1 is 470 (made even) and t2 is 314.
            int j = i / 10 * 10;

            if (s == 1)
            {
                t1 = UnityEngine.Random.Range(i * j, (i + 1) * j) / 2 * 2;
                t2 = UnityEngine.Random.Range(i * j, (i + 1) * j) / 3 * 2;
            }
            else if (s == 2)
            {
                t1 = -UnityEngine.Random.Range(i * j, (i + 1) * j) / 2 * 2;
                t2 = UnityEngine.Random.Range(i * j, (i + 1) * j) / 4 * 2;
            }
            else
            {
                t1 = UnityEngine.Random.Range(i * j, (i + 1) * j) / 2 * 2;
                t2 = -UnityEngine.Random.Range(i * j, (i + 1) * j) / 5 * 2;
            }
            Datas.Add(i + 1, new DataBase(t1, t2, i + 1));
        }

        // Record 1 starts unlocked with status 1, and Load restores this if a saved file has it at
        // 0.
        Datas[1].status = 1;
    }

    public void Save()
    {
        string path = FilePath.GetDataFilePath(this.FileName, false);
        FileUtils.ensureFolder(path);
        FileStream fs = new FileStream(path, FileMode.Create);
        BinaryWriter w = new BinaryWriter(fs);
        // The layout is an Int32 count, then six Int32 values per record, then 1 or 0 for sound;
        // Load expects exactly this order.
        w.Write(this.Datas.Count);
        foreach (var x in this.Datas)
        {
            x.Value.Write(ref w);
        }

        if (this.sound)
        {
            w.Write(1);
        }
        else
        {
            w.Write(0);
        }
        w.Close();
        fs.Close();
    }

    public bool BHaveSave()
    {
        if (FileUtils.FileExists(FilePath.GetDataFilePath(this.FileName, false)))
        {
            return true;
        }
        return false;
    }
    public void Load()
    {
        string path = FilePath.GetDataFilePath(this.FileName, false);
        using FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
        BinaryReader r = new BinaryReader(fs);
        var n = r.ReadInt32();
        for (int i = 0; i < n; i++)
        {
            DataBase p = new DataBase();
            p.Read(ref r);
            Datas.Add(p.id, p);
        }

        if (r.ReadInt32() == 1)
        {
            this.sound = true;
        }
        else
        {
            this.sound = false;
        }
        r.Close();
        fs.Close();
        if (Datas[1].status == 0)
        {
            Datas[1].status = 1;
        }
    }
}
