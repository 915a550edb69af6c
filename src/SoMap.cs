/*
 * ScriptableObject asset holding a map's id, position, tile sizes, dimensions and data.
 */
using UnityEngine;

public class SoMap : ScriptableObject
{
    public int mapID;
    public Vector2 worldPos;
    public float tileWidth;
    public float tileHeight;
    public int row;
    public int column;
    public int[] data;
}
