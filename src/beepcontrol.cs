using UnityEngine;

/// <summary>
/// The level's beep; the level-complete page stops it through obj.
/// </summary>
public class beepcontrol : MonoBehaviour 
{
	public static beepcontrol obj;
	
	void Start () 
	{
		obj=this;
	}
	
	public void stopBeepSound()
	{
		audio.Stop();
	}
}
