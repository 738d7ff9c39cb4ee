/*
 * Builds and runs the level-complete screen. Start finds the scene's GUI textures and texts, sizes
 * them from the screen and parks them off screen. showPage, reached through the static me, pauses
 * play and slides everything in with staggered iTween animations. It then credits the score once,
 * saves score, money and the unlock value to PlayerPrefs, and asks for an ad. Update reads button
 * taps only after showPage has set pageenabled. Start must run before showPage, since showPage
 * uses the fields Start fills.
 */
using System;
using UnityEngine;

public class levelcompleteScript : MonoBehaviour 
{
	private GUITexture background,blackbg;
	/// <summary>
	/// Holds the instance whose Start ran last, so other scripts can reach showPage without a
	/// reference of their own.
	/// </summary>
	public static levelcompleteScript me;
	private GUITexture next_btn,fbinvite,home_btn,moregames_btn,store_btn;
	private bool pageenabled;
	private GUIText score_t,bonus_t,total_t,time_t,coins_t;
	/// <summary>
	/// Guards the score credit in showPage, so calling it again on this instance does not add the
	/// same score twice.
	/// </summary>
	private bool scoreonce;
	private GUITexture achievements,leaderboards;
	
	void Start()
	{
		me=this;
		scoreonce=false;
		score_t=GameObject.Find("score_text").guiText;
		// GUIText positions are viewport coordinates, so a y below 0 keeps each line off screen
		// until showPage moves it up.
		score_t.transform.position=new Vector3(0.6f,-1.555f,5.0f);
		// Font size follows screen height: at 720 pixels, 720*0.03 = 21.6 rounds up to 22.
		score_t.fontSize=Mathf.CeilToInt(Screen.height*0.03f);
		
		bonus_t=GameObject.Find("bonusscore_text").guiText;
		bonus_t.transform.position=new Vector3(0.6f,-1.51f,5.0f);
		bonus_t.fontSize=Mathf.CeilToInt(Screen.height*0.03f);
		
		total_t=GameObject.Find("totalscore_text").guiText;
		total_t.transform.position=new Vector3(0.6f,-1.46f,5.0f);
		total_t.fontSize=Mathf.CeilToInt(Screen.height*0.03f);
		
		time_t=GameObject.Find("timeplayer_text").guiText;
		time_t.transform.position=new Vector3(0.6f,-1.645f,5.0f);
		time_t.fontSize=Mathf.CeilToInt(Screen.height*0.03f);
		
		coins_t=GameObject.Find("coinsearned_text").guiText;
		coins_t.transform.position=new Vector3(0.6f,-1.6f,5.0f);
		coins_t.fontSize=Mathf.CeilToInt(Screen.height*0.03f);
		
		next_btn=GameObject.Find("nextbtn_texture").guiTexture;
		// Button sizes follow screen width; at 1280 wide the next button is 281.6 by 64 pixels.
		next_btn.pixelInset=new Rect(0,0,Screen.width*0.22f,Screen.width*0.05f);
		next_btn.transform.position=new Vector3(0.41f,-1.22f,2f);
		
		// Unlike the other elements, the home button is looked up among this object's children
		// rather than the whole scene.
		home_btn=transform.FindChild("home_btn").guiTexture;
		home_btn.pixelInset=new Rect(0,0,Screen.width*0.085f,Screen.width*0.085f);
		home_btn.transform.position=new Vector3(0.04f,-1.10f,2f);
		
		moregames_btn=GameObject.Find("moregames_btn").guiTexture;
		moregames_btn.pixelInset=new Rect(0,0,Screen.width*0.08f,Screen.width*0.08f);
		moregames_btn.transform.position=new Vector3(0.19f,-1.1f,2);
		
		store_btn=GameObject.Find("store_btn").guiTexture;
		store_btn.pixelInset=new Rect(0,0,Screen.width*0.08f,Screen.width*0.08f);
		store_btn.transform.position=new Vector3(0.88f,-1.1f,2);
		
		blackbg=GameObject.Find("lc_bg_black").guiTexture;
		// Full-screen backdrop that showPage fades to half alpha to dim the game behind the panel.
		blackbg.pixelInset=new Rect(0,0,Screen.width,Screen.height);
		blackbg.transform.position=new Vector3(0,0,1);
		
		background=GameObject.Find("lc_main").guiTexture;
		background.pixelInset=new Rect(0,0,Screen.width*0.7f,Screen.height*0.99f);
		// The panel starts above the screen at y 1.5, and showPage slides it down to 0.03.
		background.transform.position=new Vector3(0.17f,1.5f,1.2f);
	}
	
	public void showPage()
	{
		// Stops the beep sound and sets the global pause flag before anything animates.
		beepcontrol.obj.stopBeepSound();
		GameController.gamePaused=true;
		iTween.FadeTo(blackbg.gameObject,iTween.Hash("alpha",0.5f,"time",1));
		iTween.MoveTo(background.gameObject,iTween.Hash("y",0.03f,"time",1));
		// The next button is brought on screen only below level 25; at level 25 it stays at y
		// -1.22, out of view, so it cannot be tapped.
		if(GameController.currentLevel<25)
		{
			iTween.MoveTo(next_btn.gameObject,iTween.Hash("y",0.13f,"time",0.8,"delay",0.5f,"easeType","easeOutBack"));
		}
		iTween.MoveTo(home_btn.gameObject,iTween.Hash("y",0.05f,"time",0.8f,"delay",1.0f,"easeType","easeOutBack"));
		iTween.MoveTo(moregames_btn.gameObject,iTween.Hash("y",0.05f,"time",0.8f,"delay",1.2f,"easeType","easeOutBack"));
		iTween.MoveTo(store_btn.gameObject,iTween.Hash("y",0.05f,"time",0.8f,"delay",1.3f,"easeType","easeOutBack"));
		
		// Delays rise from 1.7 to 2.1 seconds, so the result lines arrive one after another once
		// the panel and buttons are in.
		iTween.MoveTo(time_t.gameObject,iTween.Hash("y",0.69f,"time",0.8f,"delay",1.7f,"easeType","easeOutBack"));
		iTween.MoveTo(score_t.gameObject,iTween.Hash("y",0.5f,"time",0.8f,"delay",1.8f,"easeType","easeOutBack"));
		iTween.MoveTo(bonus_t.gameObject,iTween.Hash("y",0.4f,"time",0.8f,"delay",1.9f,"easeType","easeOutBack"));
		iTween.MoveTo(total_t.gameObject,iTween.Hash("y",0.3f,"time",0.8f,"delay",2.0f,"easeType","easeOutBack"));
		iTween.MoveTo(coins_t.gameObject,iTween.Hash("y",0.595f,"time",0.8f,"delay",2.1f,"easeType","easeOutBack"));
		pageenabled=true;
		if(!scoreonce)
		{
			// Score plus bonus goes to the running total, but only the score becomes spendable
			// money; coins_t below shows that same score.
			GameController.totalscore+=GameController.score+GameController.bonusscore;
			GameController.moneyavailable+=GameController.score;
			PlayerPrefs.SetInt("archeryscore",GameController.totalscore);
			PlayerPrefs.SetInt("archerymoney",GameController.moneyavailable);
			scoreonce=true;
		}
		// Shows the timer as minutes:seconds; for example, 125 gives 02:05.
		time_t.text=string.Format("{0:00}:{1:00}",GameController.timer/60,GameController.timer%60);
		score_t.text=GameController.score.ToString();
		bonus_t.text=GameController.bonusscore.ToString();
		total_t.text=GameController.totalscore.ToString();
		coins_t.text=GameController.score.ToString();
		print("trace currentlevel:"+GameController.currentLevel);
		
		// Reads the stored unlock value. Each branch below writes only when the stored value is at
		// or below the new one, so it can raise the value but never lower it.
		int locklevels=PlayerPrefs.GetInt("archerylocks");
		
		// Finished level maps to stored value: 1 gives 2, 2 gives 3, 3 gives 4, 5 gives 5, 9 gives
		// 8 and 25 gives 22. Levels 4, 8, 12 and 16 have no branch and leave the value as it is.
		// For example, finishing level 10 with 7 stored writes 9.
		if(GameController.currentLevel==1)
		{
			if(locklevels<=2)
				{
					PlayerPrefs.SetInt("archerylocks",2);
				}
		}
		if(GameController.currentLevel==2)
		{
			if(locklevels<=3)
				{
					PlayerPrefs.SetInt("archerylocks",3);
				}
		}
		if(GameController.currentLevel==3)
		{
			if(locklevels<=4)
				{
					PlayerPrefs.SetInt("archerylocks",4);
				}
		}
		if(GameController.currentLevel==5)
		{
			if(locklevels<=5)
				{
					PlayerPrefs.SetInt("archerylocks",5);
				}
		}
		if(GameController.currentLevel==6)
		{
			if(locklevels<=6)
				{
					PlayerPrefs.SetInt("archerylocks",6);
				}
		}
		if(GameController.currentLevel==7)
		{
			if(locklevels<=7)
				{
					PlayerPrefs.SetInt("archerylocks",7);
				}
		}
		if(GameController.currentLevel==9)
		{
			if(locklevels<=8)
				{
					PlayerPrefs.SetInt("archerylocks",8);
				}
		}
		if(GameController.currentLevel==10)
		{
			if(locklevels<=9)
				{
					PlayerPrefs.SetInt("archerylocks",9);
				}
		}
		if(GameController.currentLevel==11)
		{
			if(locklevels<=10)
				{
					PlayerPrefs.SetInt("archerylocks",10);
				}
		}
		if(GameController.currentLevel==13)
		{
			if(locklevels<=11)
				{
					PlayerPrefs.SetInt("archerylocks",11);
				}
		}
		if(GameController.currentLevel==14)
		{
			if(locklevels<=12)
				{
					PlayerPrefs.SetInt("archerylocks",12);
				}
		}
		if(GameController.currentLevel==15)
		{
			if(locklevels<=13)
				{
					PlayerPrefs.SetInt("archerylocks",13);
				}
		}
		if(GameController.currentLevel==17)
		{
			if(locklevels<=14)
				{
					PlayerPrefs.SetInt("archerylocks",14);
				}
		}
		if(GameController.currentLevel==18)
		{
			if(locklevels<=15)
				{
					PlayerPrefs.SetInt("archerylocks",15);
				}
		}
		if(GameController.currentLevel==19)
		{
			if(locklevels<=16)
				{
					PlayerPrefs.SetInt("archerylocks",16);
				}
		}
		if(GameController.currentLevel==20)
		{
			if(locklevels<=17)
				{
					PlayerPrefs.SetInt("archerylocks",17);
				}
		}
		if(GameController.currentLevel==21)
		{
			if(locklevels<=18)
				{
					PlayerPrefs.SetInt("archerylocks",18);
				}
		}
		if(GameController.currentLevel==22)
		{
			if(locklevels<=19)
				{
					PlayerPrefs.SetInt("archerylocks",19);
				}
		}
		if(GameController.currentLevel==23)
		{
			if(locklevels<=20)
				{
					PlayerPrefs.SetInt("archerylocks",20);
				}
		}
		if(GameController.currentLevel==24)
		{
			if(locklevels<=21)
				{
					PlayerPrefs.SetInt("archerylocks",21);
				}
		}
		if(GameController.currentLevel==25)
		{
			if(locklevels<=22)
				{
					PlayerPrefs.SetInt("archerylocks",22);
				}
		}
		
		// Requests a level-complete ad only when the ad manager's instance exists.
		if(PromiseAdsManager.Instance)
		{
			PromiseAdsManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);
		}
	}
	void Update()
	{
		// Taps are ignored until showPage has run.
		if(pageenabled)
		{
			if(Input.GetMouseButtonDown(0))
			{
				// The checks are separate ifs, so a tap inside overlapping rects triggers every
				// matching action. Next loads the facts scene and records currentLevel+1 as the
				// level to load.
				if(next_btn.GetScreenRect().Contains(Input.mousePosition))
				{
					Application.LoadLevel("factspage");
					GameController.leveltoload=GameController.currentLevel+1;
				}
				if(home_btn.GetScreenRect().Contains(Input.mousePosition))
				{
					Application.LoadLevel("menupage");
				}
				if(store_btn.GetScreenRect().Contains(Input.mousePosition))
				{
					// The store scene loads asynchronously, unlike the menu and facts scenes.
					Application.LoadLevelAsync("store");
				}
				if(moregames_btn.GetScreenRect().Contains(Input.mousePosition))
				{
					if(PromiseAdsManager.Instance)
					{
					PromiseAdsManager.Instance.ShowMoreGamesNew();
					}
				}
			}
		}
	}
}
