using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;
using ChartboostSDK;

public class TsAdsManager : MonoBehaviour 
{

	[Space(20.0f)]
	
	public AMPosition BannerPosition;
	
	[Space(20.0f)]
	
	public AccountName GameAccount;
	
	[Space(20.0f)]
	
	public GameType GameGenre;
	
	public bool IOSBannerTest;
	
	/// <summary>
	/// Your Admob credentials here.
	/// </summary>
	
	[Header("Google Ad Id's")]
	
	public string PSBannerID=string.Empty;
	
	[Space(8)]
	
	public string PSInterstitialID=string.Empty;
	
	[Space(8)]
	
	
	public string PSUnityID=string.Empty;
	
	[Space(20.0f)]
	public string GooglePackage=string.Empty;

	/// <summary>
	/// Your iTunes AppID and Ad Credentials here.
	/// </summary>

	[Header("Apple Ad Id's")]
	
	[Space(8)]
	
	public string APBannerID=string.Empty;
	
	[Space(8)]
	
	public string APInterstitialID=string.Empty;
	
	
	[Space(8)]
	
	public string APUnityID=string.Empty;
	
	[Space(8)]
	
	public string AppleURL=string.Empty;
	
	
	//*********Fetch Data In Forms of Strings*********//
	
	private static string AMBannerLoc=null;
	
	private static string AMInterstitialLoc=null;
	
	private static string AndroidUnityIDLoc=null;
	
	private static string IOSUnityIDLoc=null;
	
	
	
	private static string AppleUrlLoc=null;
	
	private static string BannerPosLoc=null;

	private static string GooglePackageLoc=null;
	
	private static string AccountNameLoc=null;
	
	private static string GameGenreLoc=null;
	
	/// <summary>
	/// No shown code sets or reads this.
	/// </summary>
	private static bool BannerTestLoc;
	
	/// <summary>
	
	/// FirstTimeFlag
	/// 
	/// A Flag That Guards The App From Reinitiaing The Admob Banner.Which Causes Several 'Show Requested' Issues
	/// </summary>
	
	public static bool FirstTimeFlag;
	
	/// <summary>
	/// Reference to the Admob class.
	/// </summary>
	
	public static BannerView banner;

	public static InterstitialAd interstitial;
	
	/// <summary>
	/// Only the first Start in a session copies the inspector values into the static fields and
	/// sets up the ad SDKs. Later instances are ignored, so the banner is never created twice.
	/// </summary>
	void Start()
	{
		
		if(!FirstTimeFlag){
			
			FirstTimeFlag=true;
			
			BannerPosLoc=BannerPosition.ToString();
			
			AccountNameLoc=GameAccount.ToString();
			
			GameGenreLoc=GameGenre.ToString();
			
			AMBannerLoc=PSBannerID;
			
			AMInterstitialLoc=PSInterstitialID;
			
			AndroidUnityIDLoc=PSUnityID;
			
			GooglePackageLoc=GooglePackage;
			
			InitializeAdmobBanner();
			
			InitializeAdmobInterstitial();
			
			InitializeUnityAds();
			
			InitializeChartboost();
		
		}
		
	}
	
	/// <summary>
	/// Initializes the admob banner with credentials provided by user.
	/// </summary>
	
	static void InitializeAdmobBanner()
	{
		
		// Any position other than "Top" puts the banner at the bottom.
		if(BannerPosLoc.Equals("Top"))
		{
			banner=new BannerView(AMBannerLoc,AdSize.SmartBanner,AdPosition.Top);
		}
		else
		{
			banner=new BannerView(AMBannerLoc,AdSize.SmartBanner,AdPosition.Bottom);
		}
		banner.LoadAd(createAdRequest());
		banner.Show();
		
	}
	
	/// <summary>
	
	/// Initializes the admob Intersitial with credentials provided by user.
	/// </summary>
	/// 
	public static void InitializeAdmobInterstitial(){
		
		// Reads the static ID that Start copied in. Every call replaces the previous interstitial
		// with a fresh one and sends a new request for it.
		interstitial = new InterstitialAd(AMInterstitialLoc);
		interstitial.LoadAd(createAdRequest());
	}

	public static void ShowAdmobInterstitial(){
		interstitial.Show();
	}
	
	 static AdRequest createAdRequest() {
		// For "Game2D" the request is tagged for child-directed treatment. Every other genre sends
		// an untagged request.
		if(GameGenreLoc.Equals("Game2D")){
			return new AdRequest.Builder().TagForChildDirectedTreatment(true).Build();
		}
		else if(GameGenreLoc.Equals("Game3D")){
			return new AdRequest.Builder().Build();
		}
		
		return new AdRequest.Builder().Build();
	}
	
	/// <summary>
	/// Shows the admob banner ad again after it was hidden.
	/// </summary>
	
	public static void VisibleAdmob()
	{
		banner.Show();
	}
	
	/// <summary>
	/// Hides the admob banner ad from the Scene.
	/// </summary>
	/// 
	
	public static void HideAdmob()
	{
		banner.Hide();
	}
	
	
	
	/// <summary>
	/// Initializes the unity Ads.
	/// </summary>
	
	public void InitializeUnityAds()
	{
		
		if(Advertisement.isSupported)
		{
			
			// Only the Android ID is ever passed, on any platform.
			Advertisement.Initialize(AndroidUnityIDLoc);
		}
	}
	
	
	/// <summary>
	/// Shows a unity ad.
	/// </summary>
	
	
	public static void ShowUnityAd()
	{
		
		// When no Unity ad is ready, the AdMob interstitial is shown in its place.
		if(Advertisement.IsReady())
		{
			Advertisement.Show();
		}
		else
		{
			
			//Show Admob Admob Interstitial
			ShowAdmobInterstitial();
		}
		
	}
	
	
	/// <summary>
	
	/// Initializes the Chartboost.
	
	/// </summary>
	/// 
	
	void InitializeChartboost()
	{
		Chartboost.cacheInterstitial(CBLocation.Default);
	}
	
	
	/// <summary>
	/// Shows the charboost.
	/// </summary>
	public static void ShowChartboost()
	{
		Chartboost.showInterstitial(CBLocation.Default);
	}
	
	
	
	///<summary>
	/// Opens the game's page on Google Play
	/// </summary>
	
	public static void RateUs()
	{
		// No store page opens while the exit dialog is showing.
		if(!GameManager.Instance.b_ExitDialogEnable){
				Application.OpenURL("market://details?id="+GooglePackageLoc);
		}
	}
	
	
	/// <summary>
	/// Loads the more fun apps
	/// </summary>
	
	public static void LoadMoreFun()
	{
		
		if(!GameManager.Instance.b_ExitDialogEnable){
			
			// The publisher search opened depends on the account name. An account that matches
			// none of these opens nothing.
			if(AccountNameLoc.Equals("JalvaNex"))
			{
					Application.OpenURL("market://search?q=pub:Example Publisher One");
			}
			else if (AccountNameLoc.Equals("GarleTec"))
			{
					Application.OpenURL("market://search?q=pub:Dorralor Studio");
				
			}
			else if (AccountNameLoc.Equals("BrameFen"))
			{
					Application.OpenURL("market://search?q=pub:Example Publisher Two");
				
			}
			else if (AccountNameLoc.Equals("TalriZa"))
			{
					Application.OpenURL("market://search?q=pub:Example Publisher Three");
				
			}
			else if (AccountNameLoc.Equals("BrataLio"))
			{
					Application.OpenURL("market://search?q=pub:Example Publisher Four");
				
			}
			else if (AccountNameLoc.Equals("SelvaLin"))
			{
					Application.OpenURL("market://search?q=pub:Example Publisher Five");
			}
			else if (AccountNameLoc.Equals("RenbeBex"))
			{
					Application.OpenURL("market://search?q=pub:RenbeBex");
				
			}
			
		}
		
		
	}
}//Class
