/// <summary>
/// Supplies the captions for the game's buttons and labels. Every property returns Chinese text
/// when type is zn_ch or zn_hk and English text otherwise. Since type is private, starts as zn_ch
/// and nothing in the class changes it, the properties as written return the Chinese captions.
/// Two-line captions embed "\r\n" between a button's direction and its secondary role, such as
/// speed or level up and down, so a label component can render them on separate lines. Adding a
/// language means adding another branch to each property.
/// </summary>
class LanguageManager : Singleton<LanguageManager>
{
    private LanguageType type = LanguageType.zn_ch;

    public string LeftName
    {
        get
        {
            if (this.type == LanguageType.zn_ch || this.type == LanguageType.zn_hk)
            {
                return "向左\r\n速度-";
            }
            else
            {
                return "LEFT\r\nSPEED - ";
            }
        }
    }

    public string RightName
    {
        get
        {
            if (this.type == LanguageType.zn_ch || this.type == LanguageType.zn_hk)
            {
                return "向右\r\n速度+";
            }
            else
            {
                return "RIGHT\r\nSPEED + ";
            }
        }
    }

    public string TopName
    {
        get
        {
            if (this.type == LanguageType.zn_ch || this.type == LanguageType.zn_hk)
            {
                return "向上\r\n等级+";
            }
            else
            {
                return "TOP\r\nLEVEL + ";
            }
        }
    }

    public string BottomName
    {
        get
        {
            if (this.type == LanguageType.zn_ch || this.type == LanguageType.zn_hk)
            {
                return "向下\r\n等级-";
            }
            else
            {
                return "BOTTOM\r\nLEVEL - ";
            }
        }
    }

    public string RotateName
    {
        get
        {
            if (this.type == LanguageType.zn_ch || this.type == LanguageType.zn_hk)
            {
                return "旋转\r\n选择";
            }
            else
            {
                return "ROTATE\r\nDIRECTION";
            }
        }
    }

    public string ResetName
    {
        get
        {
            if (this.type == LanguageType.zn_ch || this.type == LanguageType.zn_hk)
            {
                return "重置";
            }
            else
            {
                return "RESET";
            }
        }
    }

    public string SoundName
    {
        get
        {
            if (this.type == LanguageType.zn_ch || this.type == LanguageType.zn_hk)
            {
                return "声音";
            }
            else
            {
                return "SOUND";
            }
        }
    }

    public string StartName
    {
        get
        {
            if (this.type == LanguageType.zn_ch || this.type == LanguageType.zn_hk)
            {
                return "暂停\r\n开始";
            }
            else
            {
                return "PAUSE\r\nSTART";
            }
        }
    }

    public string ScoreName
    {
        get
        {
            if (this.type == LanguageType.zn_ch || this.type == LanguageType.zn_hk)
            {
                return "积分";
            }
            else
            {
                return "SCORE";
            }
        }
    }

    public string HiScoreName
    {
        get
        {
            if (this.type == LanguageType.zn_ch || this.type == LanguageType.zn_hk)
            {
                return "最高积分";
            }
            else
            {
                return "HI-SCORE";
            }
        }
    }

    public string LevelName
    {
        get
        {
            if (this.type == LanguageType.zn_ch || this.type == LanguageType.zn_hk)
            {
                return "等级";
            }
            else
            {
                return "LEVEL";
            }
        }
    }

    public string SpeedName
    {
        get
        {
            if (this.type == LanguageType.zn_ch || this.type == LanguageType.zn_hk)
            {
                return "速度";
            }
            else
            {
                return "SPEED";
            }
        }
    }

    public string GameOverName
    {
        get
        {
            if (this.type == LanguageType.zn_ch || this.type == LanguageType.zn_hk)
            {
                return "游戏结束";
            }
            else
            {
                return "GAMEOVER";
            }
        }
    }
}
