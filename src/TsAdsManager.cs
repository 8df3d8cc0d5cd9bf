using UnityEngine;
using ChartboostSDK;
using GoogleMobileAds.Api;
using System;

/*!
  * \brief Enum variable use to select the Position of admob Banner
  */
public enum AMPosition
{
    Top,
    Bottom
}

/*!
  * \brief Enum variable use to select the Account Name, After that you can call
  *        interstitial/banner AD's or you can also call LoadMoreFun() function,
  *        which will load related game to this game not yours.
  */
public enum AccountName
{
    PublisherOne,
    PublisherTwo,
    PublisherThree,
    PublisherFour,
    PublisherFive,
    PublisherSix,
    PublisherSeven,
    Others
}

/*!
  * \brief Enum variable use to select the Type of Game which You Develop.
  */
public enum GameType
{
    Game2D,
    Game3D
}

/// <summary>
/// Settings live in statics, so every scene shares one banner, one interstitial and the store
/// links.
/// </summary>
public class TsAdsManager : MonoBehaviour 
{
    static string AMInterstitialLoc = null;
    static string AndroidUnityIDLoc = null;
    static string IOSUnityIDLoc = null;
    static string AppleUrlLoc = null;
    static string BannerPosLoc = null;
    static string GooglePackageLoc = null;
    static string AccountNameLoc = null;
    static string GameGenreLoc = null;
    static bool BannerTestLoc = false;
    
    /// <summary>
    /// Static, so it survives scene loads: only the first TsAdsManager to start sets up ads; later
    /// ones do nothing.
    /// </summary>
    public static bool FirstTimeFlag = false;

    /*!
   * \brief Admob Banner ID for Android
   */ 
    [Header("Google Ad Id's")]
    public string PSBannerID = string.Empty;
    
    /*!
    * \brief Admob Interstitial ID for Android
    */ 
    [Space(8)]
    public string PSInterstitialID = string.Empty;

    /*!
    * \brief Unity Ads ID for Android
    */
    [Space(8)]
    public string PSUnityID = string.Empty;


    /*!
   * \brief Use to give your game package/bundle name for Play store Name.
   */ 
    [Space(20)]
    public string GooglePackage = string.Empty;    


    /*!
   * \brief Admob Banner ID for iOS
   */ 
    [Header("Apple Ad Id's")]
    [Space(8)]
    public string APBannerID = string.Empty;

    /*!
   * \brief Admob Interstitial ID for iOS
   */ 
    [Space(8)]
    public string APInterstitialID = string.Empty;

    /*!
   * \brief Unity Ads ID for iOS
   */
    [Space(8)]
    public string APUnityID = string.Empty;
     

    /*!
   * \brief URL of the game on the App Store
   */
    [Space(8)]
    public string AppleURL = string.Empty;


    /*!
   * \brief Select the Admob Banner Position.
   */
    [Space(20)]
    public AMPosition BannerPosition;

    [Space(20)]
    public AccountName GameAccount;

    [Space(20)]
    public GameType GameGenre;


    /*!
   * \brief Bool variable to check whether iOS banner is test able or not.
   */
    public bool IOSBannerTest;

    public static GoogleMobileAds.Api.BannerView banner;
    /// <summary>
    /// Starting point
    /// </summary>
    void Start()
    {
        if (FirstTimeFlag == false)
        {
            FirstTimeFlag = true;

            // Enum values are kept as names and compared as strings later, so renaming an enum
            // member changes behaviour.
            BannerPosLoc = BannerPosition.ToString();
            AccountNameLoc = GameAccount.ToString();
            GameGenreLoc = GameGenre.ToString();



            /// Initializing Platform Specific Ad ID's from Admob To local variables. for easy Access.

#if UNITY_IOS
            AMBannerLoc = APBannerID;
            AMInterstitialLoc = APInterstitialID;
            IOSUnityIDLoc = APUnityID;
            AppleUrlLoc = AppleURL;
#else
            AMBannerLoc = PSBannerID;
            AMInterstitialLoc = PSInterstitialID;
            AndroidUnityIDLoc = PSUnityID;
#endif
            GooglePackageLoc = GooglePackage;

            // Must follow the copies above, since these read the statics and createAdRequest reads
            // GameGenreLoc.
            InitializeAdmobBanner();
            InitializeAdmobInterstitial();
            InitializeUnityAds();
            InitializeChartboost();

             
        }
    }

    /// <summary>
    /// function of use to Initialize Admob Banner
    /// </summary>
    static string AMBannerLoc = null;
    static void InitializeAdmobBanner()
    {
        // Any position other than Top places the banner at the bottom.
        if (BannerPosLoc.Equals("Top"))
        {
            banner = new GoogleMobileAds.Api.BannerView(AMBannerLoc, GoogleMobileAds.Api.AdSize.SmartBanner, GoogleMobileAds.Api.AdPosition.Top);
        }
        else
        {
            banner = new GoogleMobileAds.Api.BannerView(AMBannerLoc, GoogleMobileAds.Api.AdSize.SmartBanner, GoogleMobileAds.Api.AdPosition.Bottom);
        }

        AdRequest request = createAdRequest();

        banner.LoadAd(request);


        banner.Show();
    }

    /// <summary>
    /// function of use to Initialize Admob Interstitial
    /// </summary>
    public static GoogleMobileAds.Api.InterstitialAd interstitial;
    public static void InitializeAdmobInterstitial()
    {       
        // Each call replaces the previous InterstitialAd with a new one and starts loading it.
        interstitial = new GoogleMobileAds.Api.InterstitialAd(AMInterstitialLoc);   
        interstitial.LoadAd(createAdRequest());
    }

    
    /// <summary>
    /// function of use to Show Admob Interstitial
    /// </summary>
    public static void ShowAdmobInterstitial()
    {
        // Shows the interstitial from the last InitializeAdmobInterstitial call.
        interstitial.Show();
    }


    static AdRequest createAdRequest()
    {
        // 2D games tag requests for child-directed treatment; 3D and any other value send an
        // untagged request.
        if (GameGenreLoc.Equals("Game2D"))
            return new GoogleMobileAds.Api.AdRequest.Builder().TagForChildDirectedTreatment(true).Build();
        else if (GameGenreLoc.Equals("Game3D"))
            return new GoogleMobileAds.Api.AdRequest.Builder().Build();

        return new AdRequest.Builder().Build();
    }



    /// <summary>
    /// function of use to Display Admob Banner.
    /// </summary>
    public static void VisibleAdmob()
    {
        banner.Show();
    }

    /// <summary>
    /// function of use to Hide Admob Banner.
    /// </summary>
    public static void HideAdmob()
    {
        banner.Hide();
    }


    /// <summary>
    /// function of use to Initialize Unity Ads
    /// </summary>
    public void InitializeUnityAds()
    {
        string unityPlayerID = null;        

#if UNITY_IOS
        unityPlayerID = IOSUnityIDLoc;
#else
        unityPlayerID = AndroidUnityIDLoc;
#endif
        // Initialization is skipped where Unity Ads is unsupported.
        if (UnityEngine.Advertisements.Advertisement.isSupported)
        {
            UnityEngine.Advertisements.Advertisement.Initialize(unityPlayerID);
        }
        
    }
    
    /// <summary>
    /// function of use to Show Unity Ads
    /// </summary>
    public static void ShowUnityAd()
    {
        // Falls back to the Admob interstitial when no Unity ad is ready.
        if (UnityEngine.Advertisements.Advertisement.IsReady())
        {
            UnityEngine.Advertisements.Advertisement.Show();
        }
        else
        {
            ShowAdmobInterstitial();
        }
    }



    /// <summary>
    /// Initialize Chartboost Interstitial
    /// </summary>
    void InitializeChartboost()
    {
        // Caches an interstitial at the default location for ShowChartboost to display.
        Chartboost.cacheInterstitial(CBLocation.Default);
    }

    /// <summary>
    /// function of use to Show Chartboost Interstitial
    /// </summary>
    public static void ShowChartboost()
    {
        Chartboost.showInterstitial(CBLocation.Default);
    }



    /// <summary>
    /// funcion of use to redirect Rate Us
    /// </summary>
    public static void RateUs()
    {
        // Store links open only while the GameManager exit dialog is closed.
        if (!GameManager.Instance.b_ExitDialogEnable)
        {
#if UNITY_IOS
            Application.OpenURL(AppleUrlLoc);
#else
            Application.OpenURL("market://details?id=" + GooglePackageLoc);
#endif
        }
    }

    /// <summary>
    /// funcion of use to redirect Load More Fun
    /// </summary>
    public static void LoadMoreFun()
    {
        if (!GameManager.Instance.b_ExitDialogEnable)
        {
            // Each account maps to its publisher search; Others opens nothing.
            if (AccountNameLoc.Equals("PublisherOne"))
            {
                Application.OpenURL("market://search?q=pub:Publisher One");
            }
            else if (AccountNameLoc.Equals("PublisherTwo"))
            {
                Application.OpenURL("market://search?q=pub:Publisher Two");
            }
            else if (AccountNameLoc.Equals("PublisherThree"))
            {
                Application.OpenURL("market://search?q=pub:Publisher Three");
            }
            else if (AccountNameLoc.Equals("PublisherFour"))
            {
                Application.OpenURL("market://search?q=pub:Publisher Four");
            }
            else if (AccountNameLoc.Equals("PublisherFive"))
            {
                Application.OpenURL("market://search?q=pub:Publisher Five");
            }
            else if (AccountNameLoc.Equals("PublisherSix"))
            {
                Application.OpenURL("market://search?q=pub:Publisher Six");
            }else if (AccountNameLoc.Equals("PublisherSeven"))
            {
                Application.OpenURL("market://search?q=pub:Publisher Seven");
            }
        }
    }
}
