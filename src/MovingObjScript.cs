/*
 * Moves the object back and forth forever along one axis with linear iTween moves. For dir "x" it
 * runs to endx, then to startx, then back, chaining legs through completion callbacks; "y" does
 * the same with endy and starty.
 */
using UnityEngine;

public class MovingObjScript : MonoBehaviour {
	
	
	/// <summary>
	/// speed is each leg's duration in seconds, so larger means slower; the first leg starts
	/// wherever the object already sits.
	/// </summary>
	public float startx = 11f ,starty,endx = -9f ,endy,speed = 1f;
	public string dir = "x";
	
	void Start () {
	
		if(dir == "x")
			iTween.MoveTo(gameObject,iTween.Hash("x",endx,"time",speed,"easeType",iTween.EaseType.linear,"OnComplete","complete1"));
		if(dir == "y")
			iTween.MoveTo(gameObject,iTween.Hash("y",endy,"time",speed,"easeType",iTween.EaseType.linear,"OnComplete","complete3"));
	}
	void complete1(){
		iTween.MoveTo(gameObject,iTween.Hash("x",startx,"time",speed,"easeType",iTween.EaseType.linear,"OnComplete","complete2"));
	}
	void complete2(){
		iTween.MoveTo(gameObject,iTween.Hash("x",endx,"time",speed,"easeType",iTween.EaseType.linear,"OnComplete","complete1"));
		
	}
	void complete3(){
		iTween.MoveTo(gameObject,iTween.Hash("y",starty,"time",speed,"easeType",iTween.EaseType.linear,"OnComplete","complete4"));
	}
	void complete4(){
		iTween.MoveTo(gameObject,iTween.Hash("y",endy,"time",speed,"easeType",iTween.EaseType.linear,"OnComplete","complete3"));
		
	}
}
