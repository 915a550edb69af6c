///////////////////////////////广告类型/////////////////////////
public enum AdType
{
    /// <summary>
    /// Every value is explicit, so reordering members keeps their numbers, and an unset AdType
    /// reads as Null.
    /// </summary>
    Null = 0,                           //空
    ShowBanner = 1,                     //显示横幅广告
    CloseBanner = 2,                    //关闭横幅广告
    ShowNativeBanner = 3,               //显示原生信息流广告
    CloseNativeBanner = 4,              //关闭原生信息流广告
    ShowInterstitialAd = 5,             //全屏插页广告
    ShowReward = 6,                     //激励广告
    ShowFullScreenVideo = 7,            //全屏视频广告
    ShowNativeInterstitialAd = 8,       //原生插屏广告
    ShowSplashAd = 9,                   //启动界面广告
}
