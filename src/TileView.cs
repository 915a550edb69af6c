using UnityEngine;

/// <summary>
/// One tile in a MapView. index is its position in the tileList.
/// </summary>
public class TileView : MonoBehaviour
{
    [HideInInspector]
    public MapView mapView;
    /// <summary>
    /// Index in the list.
    /// </summary>
    public int index;
    /// <summary>
    /// 0 = Walkable, 1 = Block
    /// </summary>
    public int id;
}
