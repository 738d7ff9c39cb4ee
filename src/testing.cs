using UnityEngine;

/// <summary>
/// Each click swaps which of the two cameras renders.
/// </summary>
public class testing : MonoBehaviour 
{
	private Camera cam2,cam1;
	private bool cam2on;
	// Use this for initialization
	void Start () 
	{
		cam2=GameObject.Find("Camera").camera;
		// Cached before the main camera is disabled, because Camera.main only finds enabled
		// cameras.
		cam1=Camera.main;
		cam2.enabled=cam2on;
		Camera.main.enabled=!cam2on;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetMouseButtonDown(0))
		{
			cam2.enabled=!cam2on;
			cam1.enabled=cam2on;
			cam2on=!cam2on;
		}
	}
}
