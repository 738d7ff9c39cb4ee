/*
 * Plays game sound effects through the object's single audio source. Each call swaps the clip, so
 * a new sound cuts off the one playing. The static bowBool lets bowpull play only once until
 * bowreleasee sets it back. Because it is static, that flag is shared by every instance.
 */
using UnityEngine;

public class soundcontroller : MonoBehaviour 
{
	public AudioClip menumiddle;
	public AudioClip levelcompletesound;
	public AudioClip levelfailsound;
	public AudioClip bowpullsound;
	public AudioClip bowreleasesound;
    public static bool bowBool=true;
	public AudioClip arrowhitsound;
	public AudioClip bottleblastsound;
	public AudioClip potblast;
	public void levelcompletesoundd()
	{
		audio.clip=levelcompletesound;
		audio.Play();
	}
	
	public void levelfailsoundd()
	{
		audio.clip=levelfailsound;
		audio.Play();
	}
	
	public void bowpull()
	{
        if (bowBool)
        {
            bowBool = false;
            audio.clip = bowpullsound;
            audio.Play();
        }
	}
	
	public void bowreleasee()
	{
		audio.clip=bowreleasesound;
		audio.Play();
        bowBool = true;
	}

	public void playArrowHitSound()
	{
		audio.clip=arrowhitsound;
		audio.Play();
	}	

	public void playBottleBlastSound()
	{
		audio.clip=bottleblastsound;
		audio.Play();
	}	

	public void playPotBlastSound()
	{
		audio.clip=potblast;
		audio.Play();
	}
}
