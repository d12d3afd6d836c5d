/*
 * Waits 5 seconds and then loads the level named by MainMenuScript.leveltoload. On start it
 * removes three native banners and, unless the "ADSUNLOCK" preference is 1, shows an ad.
 */
using UnityEngine;
using admob;

public class Loading : MonoBehaviour
{
	
	
	public float timer;


    // Use this for initialization
    void Start ()
	{
        Time.timeScale =1;

        timer = 5f;

        Admob.Instance().removeNativeBanner("Levels");
        Admob.Instance().removeNativeBanner("Panel");
        Admob.Instance().removeNativeBanner("Panel2");
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            // When an AdMob interstitial is ready it is shown and the next one is requested;
            // otherwise a StartApp ad is shown and loaded instead. In both cases a native banner
            // is placed at top centre.
            if (Admob.Instance().isInterstitialReady())
            {
                Admob.Instance().showInterstitial();
                Admob.Instance().loadInterstitial();
                Admob.Instance().showNativeBannerRelative(new admob.AdSize(580,320),admob.AdPosition.TOP_CENTER,0,"YOUR_ADMOB_NATIVE_AD_UNIT_ID","loading");
            }
            else
            {
                StartApp.StartAppWrapper.showAd();
                StartApp.StartAppWrapper.loadAd();
                Admob.Instance().showNativeBannerRelative(new admob.AdSize(580,320),admob.AdPosition.TOP_CENTER,0,"YOUR_ADMOB_NATIVE_AD_UNIT_ID","loading");
            }
        }
    }
	
	// Update is called once per frame
	void Update ()
	{

        
       
        if (timer > 0) {
			
			timer -= Time.deltaTime;
			

		}
		
		if (timer <= 0) {
			
			Application.LoadLevel (MainMenuScript.leveltoload);
			
			
		}
		
		
		
	}
}
