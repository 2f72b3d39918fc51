using UnityEngine;
using System;

using GoogleMobileAds;
using GoogleMobileAds.Api;

public class intersticialxd : MonoBehaviour {

	void Start ()
	{
		// The ad unit ID for the ad  
		var adUnitId = "YOUR_AD_UNIT_ID"; 

		// Prepares the interstitial.
		EasyGoogleMobileAds.GetInterstitialManager ().PrepareInterstitial (adUnitId);


		
	}

	public void Mostrar(){
			//GENERACION DE NUMERO ALEATORIO
			var  myInt = UnityEngine.Random.Range(0, 10);
			// Range(0, 10) gives 0 to 9, so values 5 to 9 show the ad: about half of the runs.
			if(myInt>4){
			EasyGoogleMobileAds.GetInterstitialManager ().ShowInterstitial ();
						
			
			
		}
	}
}
