using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Tile-map editor data. data holds one int per tile, and TileView.id uses 0 for walkable and 1 for
/// block. newRow and newColumn are hidden from the Inspector.
/// </summary>
public class MapView : MonoBehaviour
{
    /// <summary>
    /// mapid
    /// </summary>
    public int mapID;
    /// <summary>
    /// The index of row.
    /// </summary>
    public int row;
    /// <summary>
    /// The index of column.
    /// </summary>
    public int column;
    /// <summary>
    /// The width of a tile.
    /// </summary>
    public float tileWidth;
    /// <summary>
    /// The height of a tile.
    /// </summary>
    public float tileHeight;
    /// <summary>
    /// Map's data.
    /// </summary>
    public int[] data;

    [HideInInspector]
    public int newRow;

    [HideInInspector]
    public int newColumn;

    public Sprite texture_Walkable;
    public Sprite texture_Block;

    [HideInInspector]
    public List<GameObject> tileList = new List<GameObject>();

    /// <summary>
    /// Drops the sprite references when the component is destroyed.
    /// </summary>
    void OnDestroy()
    {
        texture_Walkable = null;
        texture_Block = null;
    }
}
