/*
 * Plays or stops the background clip on this object's audio source.
 */
using UnityEngine;

public class soundcontrollerBG : MonoBehaviour 
{
	public AudioClip soundbg;
	void Start()
	{
	}
	public void playBGSound(){
		audio.clip=soundbg;
		audio.Play();
	}
	
	public void StopBGSound()
	{
		audio.clip=soundbg;
		audio.Stop();
	}
}
