/*
 * Lays out the store screen's GUITexture elements at Start, sizing each in pixels from
 * Screen.width and placing it by viewport-relative transform position, then hides buy buttons that
 * PlayerPrefs records as already bought. Each left mouse press, unless PromiseAdsManager reports
 * the more-games view as showing, is tested against the elements' screen rectangles. Home loads
 * the menu scene, more games opens that view, and each still-active buy button starts a Google
 * Play purchase of one SKU from IntegerInApps. Elements are found by name in Start, so a click
 * handled before Start has run would find them unset.
 */
using UnityEngine;

public class StoreScript : MonoBehaviour
{
private GUITexture storebg, noaddimg, bowunlockimg, levelunlockimg, buyNoAds,buyAllBows,buyAllBowsLevels,homebtn,moregamesbtn;
	private static StoreScript _instance;
	private GUITexture chapbg;
	private	bool onTimeclick;
	
	/// <summary>
	/// Finds the scene's StoreScript on first access and caches it; it stays null while none
	/// exists.
	/// </summary>
	public static StoreScript Instance
	{
		get
		{
			if (_instance == null)
				_instance = FindObjectOfType<StoreScript>();
			
			return _instance;
		}
	}
	void Start ()
	{
		onTimeclick = false;
		
		 storebg = GameObject.Find("storebg").guiTexture;
		 // The background inset covers the full Screen.width by Screen.height from the origin.
		 storebg.pixelInset = new Rect(0,0,Screen.width,Screen.height);
		 storebg.transform.position = new Vector3(0,0,0);
		
		
		
		noaddimg = GameObject.Find("noadd").guiTexture;
		// Heights scale with width, not height, so each element keeps its proportions: on a
		// 1280-pixel-wide screen this card is about 269 by 320 pixels.
		noaddimg.pixelInset = new Rect(0,0,Screen.width*0.21f,Screen.width*0.25f);
		noaddimg.transform.position = new Vector3(0.18f,0.24f,1);
		
		bowunlockimg = GameObject.Find("unlockbows").guiTexture;
		bowunlockimg.pixelInset = new Rect(0,0,Screen.width*0.21f,Screen.width*0.25f);
		bowunlockimg.transform.position = new Vector3(0.421f,0.24f,1);
		
		levelunlockimg = GameObject.Find("levelunlock").guiTexture;
		levelunlockimg.pixelInset = new Rect(0,0,Screen.width*0.21f,Screen.width*0.25f);
		levelunlockimg.transform.position = new Vector3(0.650f,0.24f,1);
		
		buyNoAds = GameObject.Find("buyNoAds").guiTexture;
		buyNoAds.pixelInset = new Rect(0,0,Screen.width*0.13f,Screen.width*0.04f);
		buyNoAds.transform.position = new Vector3(0.221f,0.2f,1);
		
		buyAllBows = GameObject.Find("buyAllBows").guiTexture;
		buyAllBows.pixelInset = new Rect(0,0,Screen.width*0.13f,Screen.width*0.04f);
		buyAllBows.transform.position = new Vector3(0.46f,0.2f,1);
		
		buyAllBowsLevels = GameObject.Find("buyAllBowsLevels").guiTexture;
		buyAllBowsLevels.pixelInset = new Rect(0,0,Screen.width*0.13f,Screen.width*0.04f);
		buyAllBowsLevels.transform.position = new Vector3(0.69f,0.2f,1);
		
		homebtn = GameObject.Find("homebtn").guiTexture;
		homebtn.pixelInset = new Rect(0,0,Screen.width*0.09f,Screen.width*0.09f);
		homebtn.transform.position = new Vector3(0.3f,0.000f,1);

		
		moregamesbtn = GameObject.Find("moregames_btn").guiTexture;
		moregamesbtn.pixelInset = new Rect(0,0,Screen.width*0.08f,Screen.width*0.08f);
		moregamesbtn.transform.position = new Vector3(0.62f,0.01f,1);		
		
		chapbg = GameObject.Find("chapterbg").guiTexture;
		chapbg.pixelInset = new Rect(0,0,Screen.width*0.85f,Screen.width*0.45f);
		chapbg.transform.position = new Vector3(0.1f,0.01f,0.5f);
		
		GUITexture title = GameObject.Find("title").guiTexture;
		title.pixelInset = new Rect(0,0,Screen.width*0.55f,Screen.width*0.10f);
		title.transform.position = new Vector3(0.22f,0.78f,1f);
		
		checkLocks();

		}
	
		/// <summary>
		/// Missing PlayerPrefs keys read as 0 or empty, so they count as not bought.
		/// buyAllBowsLevels hides only when archerylocks is at least 15 and all five bow keys are
		/// 1. Nothing here shows a button again.
		/// </summary>
		public void checkLocks() 
		{
			if(PlayerPrefs.GetString("NoAds") == "true"  && buyNoAds)
				buyNoAds.gameObject.SetActive(false);
				
			if((PlayerPrefs.GetInt("bow2buy") == 1) && (PlayerPrefs.GetInt("bow3buy") ==1 ) && (PlayerPrefs.GetInt("bow4buy") ==1 ) && (PlayerPrefs.GetInt("bow5buy") ==1 ) && (PlayerPrefs.GetInt("bow6buy") ==1 ))  
				buyAllBows.gameObject.SetActive(false);
				
			if(PlayerPrefs.GetInt("archerylocks")>=15 && (PlayerPrefs.GetInt("bow2buy") == 1) && (PlayerPrefs.GetInt("bow3buy") ==1 ) && (PlayerPrefs.GetInt("bow4buy") ==1 ) && (PlayerPrefs.GetInt("bow5buy") ==1 ) && (PlayerPrefs.GetInt("bow6buy") ==1 ))  
				buyAllBowsLevels.gameObject.SetActive(false);
				
		
		}
		
		
	
		void buttonsClickFunction (Vector2 position) 
		{
			// Home and more games test Input.mousePosition, while buy buttons test the position
			// argument. Update passes that same mouse position.
			if(homebtn.GetScreenRect().Contains(Input.mousePosition))
			{
				print("kkkkkkkkkkkkkkkkkkkk");
				Application.LoadLevelAsync("menupage");
			}
			if(moregamesbtn.GetScreenRect().Contains(Input.mousePosition) && PromiseAdsManager.Instance)
			{
				PromiseAdsManager.Instance.ShowMoreGamesNew();
			}
			
			
			
			// The activeInHierarchy check keeps a hidden, already-owned item from being bought
			// again. SKU indices 0, 1 and 2 match the three buy buttons in order.
			if(buyNoAds.GetScreenRect().Contains(position) && buyNoAds.gameObject.activeInHierarchy)
				GoogleIAB.purchaseProduct( IntegerInApps.Instance.allSkus[0] , "payload that gets stored and returned" );
		
			if(buyAllBows.GetScreenRect().Contains(position) && buyAllBows.gameObject.activeInHierarchy)
				GoogleIAB.purchaseProduct( IntegerInApps.Instance.allSkus[1] , "payload that gets stored and returned" );
				
			if(buyAllBowsLevels.GetScreenRect().Contains(position) && buyAllBowsLevels.gameObject.activeInHierarchy )
				GoogleIAB.purchaseProduct( IntegerInApps.Instance.allSkus[2] , "payload that gets stored and returned" );
		}
		
		
		void Update ()
		{
			if(Input.GetMouseButtonDown (0)) 
			{
				// Clicks are ignored while the more-games view is up, so they cannot reach store
				// buttons beneath it.
				if(!PromiseAdsManager.Instance.IsMoreGamesShowing)
				buttonsClickFunction(Input.mousePosition);	
			}
		}
}
