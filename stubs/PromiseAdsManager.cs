// Plain stand-in for the ad service, which is not rebuilt: it shows no ad, it only prints the place
// an ad was asked for, and the more-games page it would open.
using UnityEngine;

public class PromiseAdsManager : MonoBehaviour
{
	public static PromiseAdsManager Instance;
	public bool IsMoreGamesShowing;

	void Awake()
	{
		Instance = this;
	}

	public void ShowAd(GameState state)
	{
		print("ad: " + state);
	}

	public void ShowMoreGamesNew()
	{
		print("more games");
		IsMoreGamesShowing = true;
	}
}
