using UnityEngine;

public class Menukk : MonoBehaviour {
	
	public GameObject blackimg,title,shooter,playbtn,storebtn,moregamesbtn,settingsbtn,acivbtn,leadbtn,adfreebtn;
	public static Menukk mee;
	
	// Use this for initialization
	void Start () {
		mee = this;
		
		
		// Buttons scale in from 1.75 s, so they pop up as the 2-second title and shooter slides
		// finish.
		iTween.FadeTo(blackimg, iTween.Hash("alpha", 0, "time", 0.3));
		iTween.MoveTo(title, iTween.Hash("z", -3.2f, "time", 2,"easeType",iTween.EaseType.easeOutCubic));
		
		iTween.MoveTo(shooter, iTween.Hash("y", 1, "time", 2,"easeType",iTween.EaseType.easeOutCubic));
		iTween.ScaleTo(playbtn, iTween.Hash("x",1.2f,"y",1.2f,"time",0.75f, "delay",1.75,"easeType",iTween.EaseType.easeOutBack));
		iTween.ScaleTo(settingsbtn, iTween.Hash("x",1.370f,"y",1.370f,"time",0.75f, "delay",1.99,"easeType",iTween.EaseType.easeOutBack));
		iTween.ScaleTo(moregamesbtn, iTween.Hash("x",1.370,"y",1.370,"time",0.75, "delay",1.99,"easeType",iTween.EaseType.easeOutBack));
		// The intro is over once the buttons have scaled in, at 2.74 s; then the more-games button punches.
		Invoke("punchfun",2.74f);
		
		// Matches the 2-second intro, so the menu ad appears after the animation ends.
		Invoke("delayrunaction",2f);
	}
	
	void delayrunaction () {
		if (PromiseAdsManager.Instance) {
			PromiseAdsManager.Instance.ShowAd(GameState.MENU);
		}
	}
	
	void punchfun () {
		// Calls itself on completion, so once started it repeats every 3 s (2 s delay plus 1 s
		// punch).
		iTween.PunchScale(moregamesbtn, iTween.Hash("x", 0.5, "y", 0.5, "time", 1, "delay", 2,"onComplete","punchfun","onCompleteTarget",gameObject));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
}
