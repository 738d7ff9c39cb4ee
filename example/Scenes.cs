// The engine's part of loading a scene: builds each scene's objects under the names the scripts
// look up, sets the fields the Unity inspector would set, and attaches the real scripts.
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Engine.Load calls the builder after destroying the old scene, then runs one frame. Each
	/// script's Awake runs inside AddComponent, before the fields set after it, while Start runs in
	/// that first frame with every object and field in place.
	/// </summary>
	public static void Register()
	{
		Engine.scenes["menupage"] = Menupage;
		Engine.scenes["store"] = Store;
		Engine.scenes["settings"] = Settings;
		Engine.scenes["upgrade"] = Upgrade;
		Engine.scenes["level"] = Level;
	}

	static GameObject Make(string name, float x, float y, float z)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, z);
		return o;
	}

	/// <summary>
	/// The inset's width and height become the size of the GetScreenRect rect, which is zero unless
	/// given.
	/// </summary>
	static GUITexture Texture(string name, float width = 0, float height = 0)
	{
		GUITexture texture = new GameObject(name).AddComponent<GUITexture>();
		texture.pixelInset = new Rect(0, 0, width, height);
		return texture;
	}

	/// <summary>
	/// Each texture starts at position 0,0,0 with an empty inset.
	/// </summary>
	static void Textures(params string[] names)
	{
		foreach (string name in names)
			Texture(name);
	}

	static void Texts(params string[] names)
	{
		foreach (string name in names)
			new GameObject(name).AddComponent<GUIText>();
	}

	/// <summary>An AudioSource beside the script, and each AudioClip field given a clip of its name.</summary>
	static void Sounds(MonoBehaviour script)
	{
		script.gameObject.AddComponent<AudioSource>();
		// GetFields returns only public fields; each AudioClip field gets a clip named after the
		// field. The AudioSource is added first, so the script's audio finds it.
		foreach (FieldInfo field in script.GetType().GetFields())
			if (field.FieldType == typeof(AudioClip))
				field.SetValue(script, new AudioClip(field.Name));
	}

	static void Menupage()
	{
		// The ads object comes first, so its Awake sets PromiseAdsManager.Instance before any
		// later script is added.
		new GameObject("ads").AddComponent<PromiseAdsManager>();
		Menukk menu = new GameObject("menu").AddComponent<Menukk>();
		menu.blackimg = Texture("blackimg").gameObject;
		menu.title = Make("title", 0, 0, 10);
		menu.shooter = Make("shooter", 0, -5, 0);
		menu.playbtn = Make("playbtn", 0, 0, 0);
		menu.settingsbtn = Make("settingsbtn", 0, 0, 0);
		menu.moregamesbtn = Make("moregamesbtn", 0, 0, 0);
		// The buttons start with zero x and y scale while z stays 1; the menu test expects them at
		// 1.2 and 1.37 after 3 s.
		foreach (GameObject button in new[] { menu.playbtn, menu.settingsbtn, menu.moregamesbtn })
			button.transform.localScale = new Vector3(0, 0, 1);
	}

	static void Store()
	{
		new GameObject("ads").AddComponent<PromiseAdsManager>();
		new GameObject("inapps").AddComponent<IntegerInApps>();
		// All textures exist before the store script is added, so they are already there when its
		// Awake runs.
		Textures("storebg", "noadd", "unlockbows", "levelunlock", "buyNoAds", "buyAllBows", "buyAllBowsLevels", "homebtn", "moregames_btn", "chapterbg", "title");
		new GameObject("store").AddComponent<StoreScript>();
	}

	static void Settings()
	{
		new GameObject("inapps").AddComponent<IntegerInApps>();
		settingsController settings = new GameObject("settings").AddComponent<settingsController>();
		settings.bg = Texture("bg");
		settings.title = Texture("title");
		settings.glow = Texture("glow");
		settings.bookbg = Texture("bookbg");
		// Only bribevia_title and promobtn get a size; the settings test checks that
		// bribevia_title keeps its 512 width. promobtn's size and position give it a rect that
		// tap:promobtn can hit.
		settings.bribevia_title = Texture("bribevia_title", 512, 96);
		settings.backbtn = Texture("backbtn");
		settings.fb = Texture("fb");
		settings.promobtn = Texture("promobtn", 256, 64);
		settings.promobtn.transform.position = new Vector3(0.4f, -0.77f, 2);
		Textures("resetbtn", "lc_bg_black", "popupbg", "yesbtn", "nobtn", "soundoff", "soundon");
	}

	static void Upgrade()
	{
		new GameObject("ads").AddComponent<PromiseAdsManager>();
		bowupgradeScript upgrade = new GameObject("upgrade").AddComponent<bowupgradeScript>();
		upgrade.background = Texture("background");
		// Each bow gets three textures; bow 2, for example, gives boww2, bow02 and bowinfo2.
		for (int bow = 1; bow <= 6; bow++)
			Textures("boww" + bow, "bow0" + bow, "bowinfo" + bow);
		Textures("available_txt", "cost", "buybtn", "equip", "equiped", "nextbtn", "store_btn", "homebtn", "loading..", "boardbg", "upgrade_title");
		Texts("bowcost", "money", "statustext");
	}

	static void Level()
	{
		new GameObject("ads").AddComponent<PromiseAdsManager>();
		GameObject page = new GameObject("levelcomplete");
		page.AddComponent<levelcompleteScript>();
		// home_btn and beep are children of the page, so hiding the page hides them through
		// activeInHierarchy.
		Texture("home_btn").transform.parent = page.transform;
		beepcontrol beep = new GameObject("beep").AddComponent<beepcontrol>();
		beep.transform.parent = page.transform;
		// The beep is already playing when the scene is built, so the level-complete test can see
		// it stopped.
		beep.gameObject.AddComponent<AudioSource>().clip = new AudioClip("beep");
		beep.audio.Play();
		Textures("nextbtn_texture", "moregames_btn", "store_btn", "lc_bg_black", "lc_main");
		Texts("score_text", "bonusscore_text", "totalscore_text", "timeplayer_text", "coinsearned_text");

		Sounds(new GameObject("sound").AddComponent<soundcontroller>());
		Sounds(new GameObject("music").AddComponent<soundcontrollerBG>());

		Make("target_x", 11, 0, 0).AddComponent<MovingObjScript>();
		// Only target_y has its axis and end points set, running on y from 3 to -3.
		MovingObjScript target = Make("target_y", 0, 3, 0).AddComponent<MovingObjScript>();
		target.dir = "y";
		target.starty = 3;
		target.endy = -3;

		// Only the first camera is tagged MainCamera, so Camera.main finds it; the tap test shows
		// the second, with testing, swapping which camera is enabled.
		Make("Main Camera", 0, 0, 0).AddComponent<Camera>().gameObject.tag = "MainCamera";
		GameObject camera = Make("Camera", 0, 0, 0);
		camera.AddComponent<Camera>();
		camera.AddComponent<testing>();
	}
}
