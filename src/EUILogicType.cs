/// <summary>
/// 界面类型: each name is also its panel's name and its view, UI/name.
/// </summary>
public enum EUILogicType
{
    LoginUI,
    RecordUI,
    MainUI,
    BattleEndUI,
    LoadingUI,
    GMUI,
    MessageBoxUI,
    PopWordUI,
    ChangeDayEffectUI,
    WaitLoadingUI,
    GameSetUI,
}
