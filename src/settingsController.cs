/*
 * Runs the settings screen. Start sizes the scene's GUI textures from the screen and slides or
 * fades them in with iTween. It also picks which sound icon to show from AudioListener.volume and
 * hides the promo button once all five bows are owned. Update handles taps in two modes chosen by
 * popup: normal mode covers the promo purchase, back, reset and the sound toggle, while the reset
 * confirmation accepts only yes or no. Items are hidden by parking them far left, around x -2.3,
 * and shown by moving them back into view.
 */
using System;
using UnityEngine;

public class settingsController : MonoBehaviour 
{
	/// <summary>
	/// The public textures are assigned in the Inspector; the private ones are found by name in
	/// Start.
	/// </summary>
	public GUITexture bg,title,glow,bookbg,bribevia_title,backbtn,fb,promobtn;
	private GUITexture soundoff,soundon,resetbtn;
	private GUITexture blackbg;
	private GUITexture popupbg;
	private GUITexture yesbtn;
	private GUITexture nobtn;
	/// <summary>
	/// True while the reset confirmation is shown; Update then ignores every button except yes and
	/// no.
	/// </summary>
	private bool popup;
	// Use this for initialization
	void Start () 
	{
		bg.pixelInset=new Rect(0,0,Screen.width,Screen.height);
		bg.transform.position=new Vector3(0,0,0);
		iTween.FadeTo(bg.gameObject,iTween.Hash("alpha",0.6f,"time",0.8f));
		glow.pixelInset=new Rect(0,0,Screen.width*0.25f,Screen.height*0.35f);
		glow.transform.position=new Vector3(0.37f,0.76f,0.1F);
		iTween.FadeTo(glow.gameObject,iTween.Hash("alpha",0.6f,"time",0.8f,"delay",0.5f));	
		title.pixelInset=new Rect(0,0,Screen.width*0.45f,Screen.height*0.17f);
		title.transform.position=new Vector3(0.27f,1.79f,0.2f);
		iTween.MoveTo(title.gameObject,iTween.Hash("y",0.79f,"time",0.8f,"delay",0.8f));
		
		bookbg.pixelInset=new Rect(0,0,Screen.width*0.6f,Screen.height*0.75f);
		bookbg.transform.position=new Vector3(0.2f,0.09f,0.2f);
		iTween.FadeTo(bookbg.gameObject,iTween.Hash("alpha",0.5f,"time",0.5f,"delay",0.5f));
		
		// The title inset is sized from guiControl.ydashval and guiControl.zval, which are read
		// right after buttoncalculations receives this texture's current inset size along with
		// 1280 and 480.
		guiControl.buttoncalculations(bribevia_title.pixelInset.width,bribevia_title.pixelInset.height,1280,480);
		bribevia_title.pixelInset=new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		bribevia_title.transform.position=new Vector3(0.28f,1.36f,0.2f);
		iTween.MoveTo(bribevia_title.gameObject,iTween.Hash("y",0.28f,"time",0.8f,"delay",1.3f));
		
		fb.pixelInset=new Rect(0,0,Screen.width*0.06f,Screen.height*0.1f);
		fb.transform.position=new Vector3(0.584f,1.53f,2.0f);
		iTween.MoveTo(fb.gameObject,iTween.Hash("y",0.53f,"time",0.8f,"delay",1.5f));
		
		guiControl.buttoncalculations(promobtn.pixelInset.width,promobtn.pixelInset.height,1280,480);
		// No position is set for the promo button, so it keeps its scene x and only its y is
		// animated.
		promobtn.pixelInset=new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		iTween.MoveTo(promobtn.gameObject,iTween.Hash("y",0.23f,"time",0.8f,"delay",1.5f));
		
		backbtn.pixelInset=new Rect(0,0,Screen.width*0.09f,Screen.width*0.09f);
		backbtn.transform.position=new Vector3(0.47f,-1.02f,0.3f);
		iTween.MoveTo(backbtn.gameObject,iTween.Hash("y",0.02f,"time",0.8f,"delay",1.0f));
		resetbtn=GameObject.Find("resetbtn").guiTexture;
		resetbtn.pixelInset=new Rect(0,0,Screen.width*0.072f,Screen.width*0.072f);
		resetbtn.transform.position=new Vector3(0.6f,-1.01f,2.0f);
		iTween.MoveTo(resetbtn.gameObject,iTween.Hash("y",0.01f,"time",0.5f,"delay",1.0f));
		blackbg=GameObject.Find("lc_bg_black").guiTexture;
		// The backdrop is 1.3 times the screen size, and showpopup shifts it to x -0.15 so it
		// covers the edges.
		blackbg.pixelInset=new Rect(0,0,Screen.width*1.3f,Screen.height*1.3f);
		
		popupbg=GameObject.Find("popupbg").guiTexture;
		popupbg.pixelInset=new Rect(0,0,Screen.width*0.45f,Screen.height*0.5f);
		
		yesbtn=GameObject.Find("yesbtn").guiTexture;
		yesbtn.pixelInset=new Rect(0,0,Screen.width*0.15f,Screen.width*0.05f);
		
		nobtn=GameObject.Find("nobtn").guiTexture;
		nobtn.pixelInset=new Rect(0,0,Screen.width*0.15f,Screen.width*0.05f);
		
		soundoff=GameObject.Find("soundoff").guiTexture;
		soundoff.pixelInset=new Rect(0,0,Screen.width*0.072f,Screen.width*0.072f);
		// Shows the icon that matches the current state: at volume 1 the on icon is in view and
		// the off icon is parked at x -2.35, and any other volume does the reverse.
		if(AudioListener.volume==1)
		{
			soundoff.transform.position=new Vector3(-2.35f,-1.02f,1);
		}else
		{
			soundoff.transform.position=new Vector3(0.35f,-1.02f,1);
			iTween.MoveTo(soundoff.gameObject,iTween.Hash("y",0.02f,"time",0.5f,"delay",1.0f));
		}
		// The promo button is dropped when every flag from bow2buy to bow6buy is 1.
		if(PlayerPrefs.GetInt("bow2buy")==1 && PlayerPrefs.GetInt("bow3buy")==1 
			&& PlayerPrefs.GetInt("bow4buy")==1 && PlayerPrefs.GetInt("bow5buy")==1
			&& PlayerPrefs.GetInt("bow6buy")==1)
		{
			promobtn.gameObject.SetActive(false);
		}
		soundon=GameObject.Find("soundon").guiTexture;
		soundon.pixelInset=new Rect(0,0,Screen.width*0.072f,Screen.width*0.072f);
		if(AudioListener.volume==1)
		{
			soundon.transform.position=new Vector3(0.35f,-1.02f,2);
			iTween.MoveTo(soundon.gameObject,iTween.Hash("y",0.02f,"time",0.5f,"delay",1.0f));
		}else
		{
			soundon.transform.position=new Vector3(-2.35f,0.02f,2);
		}
		// Parks the popup pieces off screen and clears popup, so Update starts in normal mode.
		hidepopup();
	}
	
	void showpopup()
	{
		// Depths 9 to 11 keep the backdrop under the panel and the panel under its buttons.
		blackbg.transform.position=new Vector3(-0.15f,0,9);
		popupbg.transform.position=new Vector3(0.27f,0.26f,10);
		yesbtn.transform.position=new Vector3(0.33f,0.38f,11);
		nobtn.transform.position=new Vector3(0.52f,0.38f,11);
		
		popup=true;
	}
	
	void hidepopup()
	{
		blackbg.transform.position=new Vector3(-3.15f,0,9);
		popupbg.transform.position=new Vector3(-2.27f,0.26f,10);
		yesbtn.transform.position=new Vector3(-2.37f,0.33f,11);
		nobtn.transform.position=new Vector3(-2.52f,0.33f,11);
		
		popup=false;
	}
	
	/// <summary>
	/// Polls the five bow flags after a purchase request. It hides the promo button once all are 1;
	/// otherwise it reschedules itself two seconds later and keeps doing so while any flag is not
	/// 1.
	/// </summary>
	void promofun()
	{
		if(PlayerPrefs.GetInt("bow2buy")==1 && PlayerPrefs.GetInt("bow3buy")==1 
			&& PlayerPrefs.GetInt("bow4buy")==1 && PlayerPrefs.GetInt("bow5buy")==1
			&& PlayerPrefs.GetInt("bow6buy")==1)
		{
			promobtn.gameObject.SetActive(false);
		}else
		{
			Invoke("promofun",2f);
		}
	}
	
	void Update()
	{
		if(Input.GetMouseButtonDown(0))
		{
			if(!popup)
			{
				// The activeInHierarchy check keeps a hidden promo button from starting a
				// purchase.
				if(promobtn.GetScreenRect().Contains(Input.mousePosition) && promobtn.gameObject.activeInHierarchy)
				{
					// Requests the product at index 1 of the IntegerInApps SKU list, then starts
					// polling the bow flags.
					GoogleIAB.purchaseProduct( IntegerInApps.Instance.allSkus[1] , "payload that gets stored and returned" );
					promofun();
				}
				if(backbtn.GetScreenRect().Contains(Input.mousePosition))
				{
					Application.LoadLevel("menupage");
				}
				if(resetbtn.GetScreenRect().Contains(Input.mousePosition))
				{
					showpopup();
				}
				// The else if matters: the first branch moves the on icon to where the off icon
				// was, so a plain if would catch the same tap on it and undo the change.
				if(soundoff.GetScreenRect().Contains(Input.mousePosition))
				{
					soundoff.transform.position=new Vector3(-2.35f,0.02f,2);
					soundon.transform.position=new Vector3(0.35f,0.02f,1);
					AudioListener.volume=1;
					GameController.mute=false;
				}else if(soundon.GetScreenRect().Contains(Input.mousePosition))
				{
					soundon.transform.position=new Vector3(-2.35f,0.02f,2);
					soundoff.transform.position=new Vector3(0.35f,0.02f,1);
					AudioListener.volume=0;
					GameController.mute=true;
				}
			}
			else
			{
				if(yesbtn.GetScreenRect().Contains(Input.mousePosition))
				{
					// Yes puts progress back to its starting values, both in PlayerPrefs and in
					// the matching GameController statics, then closes the popup.
					PlayerPrefs.SetInt("archerylocks",1);
					GameController.currentLevel=1;
					PlayerPrefs.SetInt("archeryscore",0);
					PlayerPrefs.SetInt("archerymoney",0);
					GameController.totalscore=0;
					GameController.moneyavailable=0;
					PlayerPrefs.SetInt("bow2buy",0);
					PlayerPrefs.SetInt("bow3buy",0);
					PlayerPrefs.SetInt("bow4buy",0);
					PlayerPrefs.SetInt("bow5buy",0);
					PlayerPrefs.SetInt("bow6buy",0);
					hidepopup();
				}
				if(nobtn.GetScreenRect().Contains(Input.mousePosition))
				{
					hidepopup();
				}
			}
		}
	}
}
