// Stand-in for the Google Mobile Ads plug-in, an ad service: the types that src/ names and the
// interstitial component that LevelComplete adds by name. It shows no ad.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
	}

	public class AdRequest
	{
	}
}

public class AdmobInterstitial : MonoBehaviour
{
}
