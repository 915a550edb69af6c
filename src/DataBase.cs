/*
 * Holds one level record of six integers and writes or reads them as Int32 values in a fixed
 * order. Read must consume the fields in the same order that Write emits them, 24 bytes per
 * record.
 */
using System.IO;

public class DataBase
{
    public int id;
    public int score;
    public int step;
    public int status;
    public int target1;
    public int target2;

    public DataBase(int tar1, int tar2, int id)
    {
        this.id = id;
        this.target1 = tar1;
        this.target2 = tar2;
    }

    public DataBase()
    {
    }

    public void Write(ref BinaryWriter w)
    {
        w.Write(this.id);
        w.Write(this.score);
        w.Write(this.step);
        w.Write(this.status);
        w.Write(this.target1);
        w.Write(this.target2);
    }

    public void Read(ref BinaryReader r)
    {
        this.id = r.ReadInt32();
        this.score = r.ReadInt32();
        this.step = r.ReadInt32();
        this.status = r.ReadInt32();
        this.target1 = r.ReadInt32();
        this.target2 = r.ReadInt32();
    }
}
