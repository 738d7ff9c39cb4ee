/*
 * Runs a bow upgrade screen where the player picks one of six bows, buys it with saved money and
 * equips it. Start loads purchase flags for bows 2–6, the score and the money from PlayerPrefs
 * into public static fields and GameController. It then finds and sizes every GUI element relative
 * to the screen and shows the bow in BowSwitcher.currentBow. Each mouse press in Update either
 * shows a bow through showBowInfo, which records bow_to_select and picks a button through
 * showbutton, or runs selectBowOnCondition to equip or buy that bow. Other presses load another
 * scene.
 */
using UnityEngine;

public class bowupgradeScript : MonoBehaviour {

	/// <summary>
	/// Only the background is assigned in the Inspector; every other element is looked up by
	/// GameObject name in Start, so renaming a scene object breaks that lookup.
	/// </summary>
	public  GUITexture background;
	/// <summary>
	/// Clickable thumbnails; Update hit-tests them in order 1 to 6 to choose which bow to show.
	/// </summary>
	GUITexture bow1,bow2,bow3,bow4,bow5,bow6;
	/// <summary>
	/// Large bow previews, all placed at the same spot; showBowInfo keeps exactly one of them
	/// active.
	/// </summary>
	GUITexture bw1,bw2,bw3,bw4,bw5,bw6;
	/// <summary>
	/// Description panels, stacked like the previews and toggled together with them.
	/// </summary>
	GUITexture info1,info2,info3,info4,info5,info6;
	GUITexture availabletxt;
	GUITexture costtxt;
	GUITexture buybtn,equip,equiped;
	/// <summary>
	/// Prices for bows 2–6; bow 1 has no price and is shown as cost "0". Affordability is tested
	/// with &gt;=, so holding exactly 3000 buys bow 2 and leaves 0.
	/// </summary>
	int bow2cost=3000,bow3cost=5000,bow4cost=10000,bow5cost=15000,bow6cost=20000;
	/// <summary>
	/// Public static ownership flags, overwritten from PlayerPrefs each time Start runs.
	/// </summary>
	public static bool bow3purchased,bow4purchased,bow5purchased,bow6purchased;
	public static bool bow2purchased=false;
	GUITexture nextbtn;
	GUIText bowcost,money;
	GUITexture loadingpage;
	GUITexture boardbg,upgrade_title;
	/// <summary>
	/// Bow currently on display (1–6), written by showBowInfo and read by selectBowOnCondition. It
	/// stays 0 until showBowInfo gets a value from 1 to 6.
	/// </summary>
	int bow_to_select;
	GUIText statustext;
	GUITexture storebtn,homebtn;

	void Start()
	{
		// Writes the stored purchase flags to the console.
		print("PlayerPrefs.GetInt bow1buy : "+PlayerPrefs.GetInt("bow1buy"));
		print("PlayerPrefs.GetInt bow2buy : "+PlayerPrefs.GetInt("bow2buy"));
		print("PlayerPrefs.GetInt bow3buy : "+PlayerPrefs.GetInt("bow3buy"));
		print("PlayerPrefs.GetInt bow4buy : "+PlayerPrefs.GetInt("bow4buy"));
		print("PlayerPrefs.GetInt bow5buy : "+PlayerPrefs.GetInt("bow5buy"));

		// Only a stored value of exactly 1 counts as owned. A missing key reads as 0, so a new
		// player owns none of bows 2–6.
		if(PlayerPrefs.GetInt("bow2buy")==1)
		{
			bow2purchased=true;		
		}
		else
		{
			bow2purchased=false;
		}

		if(PlayerPrefs.GetInt("bow3buy")==1)
		{
			bow3purchased=true;
		
		}
		else
		{
			bow3purchased=false;
		}
		
		if(PlayerPrefs.GetInt("bow4buy")==1)
		{
			bow4purchased=true;
		}
		else
		{
			bow4purchased=false;
		}
		if(PlayerPrefs.GetInt("bow5buy")==1)
		{
			bow5purchased=true;
		}
		else
		{
			bow5purchased=false;
		}
		if(PlayerPrefs.GetInt("bow6buy")==1)
		{
			bow6purchased=true;
		}
		else
		{
			bow6purchased=false;
		}
		
		// A stored score of zero or less, or a missing key, leaves the total at 0.
		if(PlayerPrefs.GetInt("archeryscore")>0)
		{
			GameController.totalscore=PlayerPrefs.GetInt("archeryscore");
			
		}
		else
		{
			GameController.totalscore=0;
		}
		
		// Money is loaded the same way; a negative stored amount becomes 0.
		if(PlayerPrefs.GetInt("archerymoney")>0)
		{
			GameController.moneyavailable=PlayerPrefs.GetInt("archerymoney");
		}
		else
		{
			GameController.moneyavailable=0;
		}
		

		// pixelInset gives the size in pixels. Transform x and y place the element as fractions of
		// the screen, and z orders drawing, with higher values drawn in front.
		background.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
		background.transform.position = new Vector3(0f, 0f, 0f);

		bow1 = GameObject.Find("boww1").guiTexture;
		// Thumbnails are squares with a side of 20% of screen height; on a 1080-pixel-tall screen
		// that is 216 pixels. They form a left column at x 0.08 and a right column at x 0.785.
		bow1.pixelInset = new Rect(0f, 0f, Screen.height *0.2f, Screen.height *0.2f);
		bow1.transform.position = new Vector3(0.08f, 0.55f, 1);

		bow2 = GameObject.Find("boww2").guiTexture;
		bow2.pixelInset = new Rect(0f, 0f, Screen.height *0.2f, Screen.height *0.2f);
		bow2.transform.position = new Vector3(0.08f, 0.335f, 1);

		bow3 = GameObject.Find("boww3").guiTexture;
		bow3.pixelInset = new Rect(0f, 0f, Screen.height *0.2f, Screen.height *0.2f);
		bow3.transform.position = new Vector3(0.08f, 0.12f, 1);

		bow4 = GameObject.Find("boww4").guiTexture;
		bow4.pixelInset = new Rect(0f, 0f, Screen.height *0.2f, Screen.height *0.2f);
		bow4.transform.position = new Vector3(0.785f, 0.54f, 1);
		
		bow5 = GameObject.Find("boww5").guiTexture;
		bow5.pixelInset = new Rect(0f, 0f, Screen.height *0.2f, Screen.height *0.2f);
		bow5.transform.position = new Vector3(0.785f, 0.34f, 1);

		bow6 = GameObject.Find("boww6").guiTexture;
		bow6.pixelInset = new Rect(0f, 0f, Screen.height *0.2f, Screen.height *0.2f);
		bow6.transform.position = new Vector3(0.785f, 0.13f, 1);



		availabletxt = GameObject.Find("available_txt").guiTexture;
		availabletxt.pixelInset = new Rect(0f, 0f, Screen.width*0.17f, Screen.width*0.05f);
		availabletxt.transform.position=new Vector3(0.77f,0.84f,2);




		// The previews scale with screen width and start hidden until showBowInfo activates one.
		bw1= GameObject.Find("bow01").guiTexture;
		bw1.pixelInset = new Rect(0f, 0f, Screen.width *0.2f, Screen.width *0.25f);
		bw1.transform.position=new Vector3(0.41f,0.2f,2);
		bw1.gameObject.SetActive(false);

		bw2= GameObject.Find("bow02").guiTexture;
		bw2.pixelInset = new Rect(0f, 0f, Screen.width *0.2f, Screen.width *0.25f);
		bw2.transform.position=new Vector3(0.41f,0.2f,2);
		bw2.gameObject.SetActive(false);

		bw3= GameObject.Find("bow03").guiTexture;
		bw3.pixelInset = new Rect(0f, 0f, Screen.width *0.2f, Screen.width *0.25f);
		bw3.transform.position=new Vector3(0.41f,0.2f,2);
		bw3.gameObject.SetActive(false);

		bw4= GameObject.Find("bow04").guiTexture;
		bw4.pixelInset = new Rect(0f, 0f, Screen.width *0.2f, Screen.width *0.25f);
		bw4.transform.position=new Vector3(0.41f,0.2f,2);
		bw4.gameObject.SetActive(false);

		bw5= GameObject.Find("bow05").guiTexture;
		bw5.pixelInset = new Rect(0f, 0f, Screen.width *0.2f, Screen.width *0.25f);
		bw5.transform.position=new Vector3(0.41f,0.2f,2);
		bw5.gameObject.SetActive(false);

		bw6= GameObject.Find("bow06").guiTexture;
		bw6.pixelInset = new Rect(0f, 0f, Screen.width *0.2f, Screen.width *0.25f);
		bw6.transform.position=new Vector3(0.41f,0.2f,2);
		bw6.gameObject.SetActive(false);


		// Info panels use z 3, so they draw in front of the previews at z 2.
		info1= GameObject.Find("bowinfo1").guiTexture;
		info1.pixelInset = new Rect(0f, 0f, Screen.width *0.2f, Screen.width *0.12f);
		info1.transform.position=new Vector3(0.27f,0.25f,3);
		info1.gameObject.SetActive(false);

		info2= GameObject.Find("bowinfo2").guiTexture;
		info2.pixelInset = new Rect(0f, 0f, Screen.width *0.2f, Screen.width *0.12f);
		info2.transform.position=new Vector3(0.27f,0.25f,3);
		info2.gameObject.SetActive(false);

		info3= GameObject.Find("bowinfo3").guiTexture;
		info3.pixelInset = new Rect(0f, 0f, Screen.width *0.2f, Screen.width *0.12f);
		info3.transform.position=new Vector3(0.27f,0.25f,3);
		info3.gameObject.SetActive(false);

		info4= GameObject.Find("bowinfo4").guiTexture;
		info4.pixelInset = new Rect(0f, 0f, Screen.width *0.2f, Screen.width *0.12f);
		info4.transform.position=new Vector3(0.27f,0.25f,3);
		info4.gameObject.SetActive(false);
		
		info5= GameObject.Find("bowinfo5").guiTexture;
		info5.pixelInset = new Rect(0f, 0f, Screen.width *0.2f, Screen.width *0.12f);
		info5.transform.position=new Vector3(0.27f,0.25f,3);
		info5.gameObject.SetActive(false);
		
		info6= GameObject.Find("bowinfo6").guiTexture;
		info6.pixelInset = new Rect(0f, 0f, Screen.width *0.2f, Screen.width *0.12f);
		info6.transform.position=new Vector3(0.27f,0.25f,3);
		info6.gameObject.SetActive(false);

		costtxt = GameObject.Find("cost").guiTexture;
		costtxt.pixelInset = new Rect(0f, 0f, Screen.width*0.18f, Screen.width*0.06f);
		costtxt.transform.position=new Vector3(0.55f,0.64f,2);

		bowcost = GameObject.Find("bowcost").guiText;
		// Font size is 4% of screen height, rounded; a 720-pixel-tall screen gives 28.8, which
		// rounds to 29.
		bowcost.fontSize = Mathf.RoundToInt(Screen.height*0.04f) ;
		bowcost.transform.position = new Vector3(0.64f,0.695f, 3);

		money = GameObject.Find("money").guiText;
		money.fontSize = Mathf.RoundToInt(Screen.height*0.04f) ;
		money.transform.position = new Vector3(0.86f,0.885f, 3);
		// The money label is set here and changes again only after a purchase in
		// selectBowOnCondition.
		money.text=GameController.moneyavailable.ToString();

		buybtn = GameObject.Find("buybtn").guiTexture;
		buybtn.pixelInset = new Rect(0f, 0f, Screen.width *0.15f, Screen.width *0.06f);
		buybtn.transform.position=new Vector3(0.43f,0.03f,0.3f);
		// Buy, equip and equipped all start hidden; the showBowInfo call at the end of Start
		// reveals one of them.
		buybtn.gameObject.SetActive(false);

		equip = GameObject.Find("equip").guiTexture;
		equip.pixelInset = new Rect(0f, 0f, Screen.width *0.19f, Screen.width *0.06f);
		equip.transform.position=new Vector3(0.4f,0.03f,0.3f);
		equip.gameObject.SetActive(false);
	
		equiped = GameObject.Find("equiped").guiTexture;
		equiped.pixelInset = new Rect(0f, 0f, Screen.width *0.19f, Screen.width *0.06f);
		equiped.transform.position = new Vector3(0.4f,0.03f, 0.3f);
		equiped.gameObject.SetActive(false);

		nextbtn = GameObject.Find("nextbtn").guiTexture;
		nextbtn.pixelInset = new Rect(0f, 0f, Screen.width *0.09f, Screen.width *0.09f);
		nextbtn.transform.position = new Vector3(0.71f,0.01f, 3);

		storebtn = GameObject.Find("store_btn").guiTexture;
		storebtn.pixelInset = new Rect(0f, 0f, Screen.width *0.09f, Screen.width *0.09f);
		storebtn.transform.position = new Vector3(0.28f,0.01f, 3);

		homebtn = GameObject.Find("homebtn").guiTexture;
		homebtn.pixelInset = new Rect(0f, 0f, Screen.width *0.09f, Screen.width *0.09f);
		homebtn.transform.position = new Vector3(0.18f,0.01f, 3);

		statustext= GameObject.Find("statustext").guiText;
		statustext.fontSize = Mathf.RoundToInt(Screen.height*0.04f) ;
		statustext.transform.position = new Vector3(0.52f,0.18f, 4);

		// Full-screen loading overlay at z 10 draws over everything else; it is shown only when
		// the next button is pressed.
		loadingpage = GameObject.Find("loading..").guiTexture;
		loadingpage.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
		loadingpage.transform.position = new Vector3(0f, 0f, 10f);
		loadingpage.gameObject.SetActive(false);

		boardbg = GameObject.Find("boardbg").guiTexture;
		boardbg.pixelInset = new Rect(0f, 0f, Screen.width *0.6f, Screen.height *0.7f);
		boardbg.transform.position = new Vector3(0.19f, 0.11f, 0.1f);

		upgrade_title = GameObject.Find("upgrade_title").guiTexture;
		upgrade_title.pixelInset = new Rect(0f, 0f, Screen.width *0.4f, Screen.height *0.2f);
		upgrade_title.transform.position = new Vector3(0.299f, 0.75f, 0.15f);

		// Must run after every lookup above, because showBowInfo touches the previews, panels,
		// labels and buttons. If currentBow is outside 1–6, nothing is shown and bow_to_select
		// stays 0.
		showBowInfo(BowSwitcher.currentBow);

		// Schedules runAdd by method name after 2 seconds; renaming runAdd would leave this call
		// with nothing to run.
		Invoke("runAdd",2.0f);

	}
	void runAdd()
	{
		// The ad is requested only when a manager instance exists.
		if (PromiseAdsManager.Instance) {
			PromiseAdsManager.Instance.ShowAd(GameState.OTHERS);
		}
	}

	/// <summary>
	/// Shows the preview and info panel for bow cbow, hides the other five, and sets the cost
	/// label, status text and button. An owned bow gets an empty status and the "equiped" or
	/// "equip" button, depending on whether it is BowSwitcher.currentBow. An unowned bow always
	/// gets the buy button, with status AVAILABLE or NOT ENOUGH MONEY. With 4000 money, cbow 3
	/// (cost 5000) shows NOT ENOUGH MONEY next to the buy button.
	/// </summary>
	public void showBowInfo(int cbow)
	{
		// Bow 1 has no purchase flag and is treated as always owned.
		if(cbow==1)
		{
			bow_to_select=1;
			bowcost.text="0";
			bw1.gameObject.SetActive(true);
			info1.gameObject.SetActive(true);

			bw2.gameObject.SetActive(false);
			info2.gameObject.SetActive(false);

			bw3.gameObject.SetActive(false);
			info3.gameObject.SetActive(false);

			bw4.gameObject.SetActive(false);
			info4.gameObject.SetActive(false);

			bw5.gameObject.SetActive(false);
			info5.gameObject.SetActive(false);
			
			bw6.gameObject.SetActive(false);
			info6.gameObject.SetActive(false);
			
			// Clears any earlier SELECTED or PURCHASED message.
			statustext.text=string.Empty;

			if(BowSwitcher.currentBow==1)
			{
				showbutton("equiped");
			}
			else
			{
				showbutton("equip");
			}
		}
		
		if(cbow==2)
		{
			bow_to_select=2;
			bowcost.text=bow2cost.ToString();
			bw1.gameObject.SetActive(false);
			info1.gameObject.SetActive(false);
			
			bw2.gameObject.SetActive(true);
			info2.gameObject.SetActive(true);
			
			bw3.gameObject.SetActive(false);
			info3.gameObject.SetActive(false);
			
			bw4.gameObject.SetActive(false);
			info4.gameObject.SetActive(false);
			
			bw5.gameObject.SetActive(false);
			info5.gameObject.SetActive(false);
			
			bw6.gameObject.SetActive(false);
			info6.gameObject.SetActive(false);

			// Ownership is checked before money, so an owned bow never shows a price status.
			if(bow2purchased==true)
			{
				statustext.text=string.Empty;

				if(BowSwitcher.currentBow==2)
				{
					showbutton("equiped");
				}
				else
				{
					showbutton("equip");
				}
			}
			else if(GameController.moneyavailable>=bow2cost)
			{
				statustext.text="AVAILABLE";
				showbutton("buy");
			}
			else
			{
				statustext.text="NOT  ENOUGH  MONEY";
				// The buy button stays visible even when the player cannot pay; a press on it then
				// changes nothing except the PlayerPrefs writes at the end of
				// selectBowOnCondition.
				showbutton("buy");
			}
		}
		
		if(cbow==3)
		{
			bow_to_select=3;
			bowcost.text=bow3cost.ToString();
			bw1.gameObject.SetActive(false);
			info1.gameObject.SetActive(false);
			
			bw2.gameObject.SetActive(false);
			info2.gameObject.SetActive(false);
			
			bw3.gameObject.SetActive(true);
			info3.gameObject.SetActive(true);
			
			bw4.gameObject.SetActive(false);
			info4.gameObject.SetActive(false);
			
			bw5.gameObject.SetActive(false);
			info5.gameObject.SetActive(false);
			
			bw6.gameObject.SetActive(false);
			info6.gameObject.SetActive(false);

			if(bow3purchased==true)
			{
				statustext.text=string.Empty;

				if(BowSwitcher.currentBow==3)
				{
					showbutton("equiped");
				}
				else
				{
					showbutton("equip");
				}
			}
			else if(GameController.moneyavailable>=bow3cost)
			{
				statustext.text="AVAILABLE";
				showbutton("buy");
			}
			else
			{
				statustext.text="NOT  ENOUGH  MONEY";
				showbutton("buy");
			}
		}
		
		if(cbow==4)
		{
			bow_to_select=4;
			bowcost.text=bow4cost.ToString();
			bw1.gameObject.SetActive(false);
			info1.gameObject.SetActive(false);
			
			bw2.gameObject.SetActive(false);
			info2.gameObject.SetActive(false);
			
			bw3.gameObject.SetActive(false);
			info3.gameObject.SetActive(false);
			
			bw4.gameObject.SetActive(true);
			info4.gameObject.SetActive(true);
			
			bw5.gameObject.SetActive(false);
			info5.gameObject.SetActive(false);
			
			bw6.gameObject.SetActive(false);
			info6.gameObject.SetActive(false);
			// Same three-way choice as bows 2 and 3, using bow 4's flag and price.
			if(bow4purchased==true)
			{
				statustext.text=string.Empty;

				if(BowSwitcher.currentBow==4)
				{
					showbutton("equiped");
				}
				else
				{
					showbutton("equip");
				}
			}
			else if(GameController.moneyavailable>=bow4cost)
			{
				statustext.text="AVAILABLE";
				showbutton("buy");
			}
			else
			{
				statustext.text="NOT  ENOUGH  MONEY";
				showbutton("buy");
			}
		}
		
		if(cbow==5)
		{
			bow_to_select=5;
			bowcost.text=bow5cost.ToString();
			bw1.gameObject.SetActive(false);
			info1.gameObject.SetActive(false);
			
			bw2.gameObject.SetActive(false);
			info2.gameObject.SetActive(false);
			
			bw3.gameObject.SetActive(false);
			info3.gameObject.SetActive(false);
			
			bw4.gameObject.SetActive(false);
			info4.gameObject.SetActive(false);
			
			bw5.gameObject.SetActive(true);
			info5.gameObject.SetActive(true);
			
			bw6.gameObject.SetActive(false);
			info6.gameObject.SetActive(false);

			// Same three-way choice, using bow 5's flag and price.
			if(bow5purchased==true)
			{
				statustext.text=string.Empty;

				if(BowSwitcher.currentBow==5)
				{
					showbutton("equiped");
				}
				else
				{
					showbutton("equip");
				}
			}
			else if(GameController.moneyavailable>=bow5cost)
			{
				statustext.text="AVAILABLE";
				showbutton("buy");
			}
			else
			{
				statustext.text="NOT  ENOUGH  MONEY";
				showbutton("buy");
			}

		}
		if(cbow==6)
		{
			bow_to_select=6;
			bowcost.text=bow6cost.ToString();
			bw1.gameObject.SetActive(false);
			info1.gameObject.SetActive(false);
			
			bw2.gameObject.SetActive(false);
			info2.gameObject.SetActive(false);
			
			bw3.gameObject.SetActive(false);
			info3.gameObject.SetActive(false);
			
			bw4.gameObject.SetActive(false);
			info4.gameObject.SetActive(false);
			
			bw5.gameObject.SetActive(false);
			info5.gameObject.SetActive(false);
			
			bw6.gameObject.SetActive(true);
			info6.gameObject.SetActive(true);
			
			// Same three-way choice, using bow 6's flag and price.
			if(bow6purchased==true)
			{
				statustext.text=string.Empty;
				
				if(BowSwitcher.currentBow==6)
				{
					showbutton("equiped");
				}
				else
				{
					showbutton("equip");
				}
			}
			else if(GameController.moneyavailable>=bow6cost)
			{
				statustext.text="AVAILABLE";
				showbutton("buy");
			}
			else
			{
				statustext.text="NOT  ENOUGH  MONEY";
				showbutton("buy");
			}
		}
	}
	/// <summary>
	/// Acts only on the frame the left button goes down. The thumbnail tests form an else-if chain,
	/// so at most one bow is shown per press. The navigation and buy tests are separate ifs and can
	/// all fire on the same press. Screen rects and mouse position both use pixels with the origin
	/// at the bottom left.
	/// </summary>
	void Update()
	{
		if(Input.GetMouseButtonDown(0))
		{
			if(bow1.GetScreenRect().Contains(Input.mousePosition))
			{

				showBowInfo(1);

			}
			else if(bow2.GetScreenRect().Contains(Input.mousePosition))
			{
				showBowInfo(2);
			}
			else if(bow3.GetScreenRect().Contains(Input.mousePosition))
			{
				showBowInfo(3);
			}
			else if(bow4.GetScreenRect().Contains(Input.mousePosition))
			{
				showBowInfo(4);
			}
			else if(bow5.GetScreenRect().Contains(Input.mousePosition))
			{
				showBowInfo(5);
			}
			else if(bow6.GetScreenRect().Contains(Input.mousePosition))
			{
				showBowInfo(6);
			}

			if(nextbtn.GetScreenRect().Contains(Input.mousePosition))
			{

				loadingpage.gameObject.SetActive(true);
				// The scene name is "level" followed by GameController.leveltoload; for example, 3
				// gives "level3". The overlay is activated first so it covers the screen while
				// loading.
				Application.LoadLevelAsync("level"+GameController.leveltoload); 
			}
			if(homebtn.GetScreenRect().Contains(Input.mousePosition))
			{
				// Home and store load without showing the loading overlay.
				Application.LoadLevelAsync("menupage"); 
			}

			if(storebtn.GetScreenRect().Contains(Input.mousePosition))
			{
				Application.LoadLevelAsync("store"); 
			}

			// The buy and equip buttons sit in almost the same place; a tap on either buys or equips.
			if(buybtn.GetScreenRect().Contains(Input.mousePosition) || equip.GetScreenRect().Contains(Input.mousePosition))
			{
				// Acts on bow_to_select, the last bow shown, not on which of the two buttons was
				// hit.
				selectBowOnCondition();
			}
		}
	}
		/// <summary>
		/// Makes exactly one of the buy, equip and equipped buttons active for the strings "buy",
		/// "equip" and "equiped". Any other string leaves all three as they were.
		/// </summary>
		void showbutton(string btn)
		{
			
			 if(btn=="buy")
			{
				buybtn.gameObject.SetActive(true);
				equip.gameObject.SetActive(false);
				equiped.gameObject.SetActive(false);
			}
			
			 if(btn=="equip")
			{
				buybtn.gameObject.SetActive(false);
				equip.gameObject.SetActive(true);
				equiped.gameObject.SetActive(false);
			}
			
			 if(btn=="equiped")
			{
				buybtn.gameObject.SetActive(false);
				equip.gameObject.SetActive(false);
				equiped.gameObject.SetActive(true);
			}
		}

	/// <summary>
	/// Equips or buys the bow in bow_to_select. An owned bow is only equipped by setting
	/// BowSwitcher.currentBow. An unowned, affordable bow has its price deducted, is equipped, is
	/// marked owned, and its flag is saved. For example, with 12000 money and bow 4 (cost 10000),
	/// money becomes 2000, bow4buy becomes 1, and the label shows 2000. An unaffordable bow is left
	/// unchanged.
	/// </summary>
	void selectBowOnCondition()
	{
		if(bow_to_select==1)
		{
			// Bow 1 needs no purchase and is equipped at once.
			statustext.text="SELECTED";
			BowSwitcher.currentBow=1;
			showbutton("equiped");
		}
		if(bow_to_select==2)
		{

			if(bow2purchased==true)
			{
				 
				statustext.text="SELECTED";
				BowSwitcher.currentBow=2;
				showbutton("equiped");
			}
			else if(GameController.moneyavailable>=bow2cost)
			{
				statustext.text="PURCHASED";
				showbutton("equiped");
				
				// Money is deducted before the label on 638 is refreshed, so the label shows the
				// new balance.
				GameController.moneyavailable=GameController.moneyavailable-bow2cost;
				BowSwitcher.currentBow=2;
				bow2purchased = true;
				// The ownership flag is written at once; the new money total is written at the end
				// of the method.
				PlayerPrefs.SetInt("bow2buy", 1);
				money.text=GameController.moneyavailable.ToString();
			}
		}
	
		if(bow_to_select==3)
		{
			if(bow3purchased==true)
			{ 
				statustext.text="SELECTED";
				BowSwitcher.currentBow=3;
				showbutton("equiped");
			}
			else if(GameController.moneyavailable>=bow3cost)
			{
				statustext.text="PURCHASED";
				showbutton("equiped");
				
				GameController.moneyavailable=GameController.moneyavailable-bow3cost;
				BowSwitcher.currentBow=3;
				bow3purchased = true;
			
				PlayerPrefs.SetInt("bow3buy", 1);
				money.text=GameController.moneyavailable.ToString();
			}

		}
		if(bow_to_select==4)
		{
			if(bow4purchased==true)
			{ 
				statustext.text="SELECTED";
				BowSwitcher.currentBow=4;
				showbutton("equiped");
			}
			else if(GameController.moneyavailable>=bow4cost)
			{
				statustext.text="PURCHASED";
				showbutton("equiped");
				GameController.moneyavailable=GameController.moneyavailable-bow4cost;
				BowSwitcher.currentBow=4;
				bow4purchased = true;
				
				PlayerPrefs.SetInt("bow4buy", 1);
				money.text=GameController.moneyavailable.ToString();
			}
			
		}
		if(bow_to_select==5)
		{
		
			if(bow5purchased==true)
			{ 
				statustext.text="SELECTED";
				BowSwitcher.currentBow=5;
				showbutton("equiped");
			}
			else if(GameController.moneyavailable>=bow5cost)
			{
				statustext.text="PURCHASED";
				showbutton("equiped");
				GameController.moneyavailable=GameController.moneyavailable-bow5cost;
				BowSwitcher.currentBow=5;
				bow5purchased = true;
				
				PlayerPrefs.SetInt("bow5buy", 1);
				money.text=GameController.moneyavailable.ToString();
			}
		}

		if(bow_to_select==6)
		{
			
			if(bow6purchased==true)
			{ 
				statustext.text="SELECTED";
				BowSwitcher.currentBow=6;
				showbutton("equiped");
			}
			else if(GameController.moneyavailable>=bow6cost)
			{
				statustext.text="PURCHASED";
				showbutton("equiped");
				GameController.moneyavailable=GameController.moneyavailable-bow6cost;
				BowSwitcher.currentBow=6;
				bow6purchased = true;
				
				PlayerPrefs.SetInt("bow6buy", 1);
				money.text=GameController.moneyavailable.ToString();
			}
		}
		
		
		// Runs on every buy or equip press, even when nothing was bought, and writes back the
		// score and money currently held in GameController. The equipped bow is kept only in
		// BowSwitcher.currentBow and is not written here.
		PlayerPrefs.SetInt("archeryscore",GameController.totalscore);
		PlayerPrefs.SetInt("archerymoney",GameController.moneyavailable);
	}



}
