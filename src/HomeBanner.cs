using UnityEngine;
using UnityEngine.SceneManagement;
using EasyMobile;
using UnityEngine.UI;
using System;


public class HomeBanner : MonoBehaviour
{
    // Start is called before the first frame update
    private void Start()
    {
        // Exceptions from clearing an existing banner are swallowed, so the bottom banner below is
        // still requested.
        try
        {
			AdManager.HideBannerAd();
			AdManager.DestroyBannerAd();
        }
        catch(Exception)
        {
        }
		AdManager.ShowBannerAd(BannerAdPosition.Bottom, BannerAdSize.Banner);
	}

	// Update is called once per frame
	void Update()
    {
		
	}

	void OnDestroy()
	{
        try
        {
        }
        catch(Exception)
        {
        }
	}
}
