using System;

/// <summary>
/// 玩法回调: what a mode calls back for its sounds and its level-up flashing; the mode's caller
/// sets them.
/// </summary>
public class PlayManager : Singleton<PlayManager>
{
    public Action<moldType> PlayClickSound;
    public ColorDelegate ShowHearten;
    public Action<moldType> PlayGameOverSound;
}
