using UnityEngine;

/// <summary>
/// The game's in-app products: allSkus 0 is no ads, 1 all bows, 2 all bows and levels.
/// </summary>
public class IntegerInApps : MonoBehaviour 
{
	public static IntegerInApps Instance;
	public string[] allSkus={"noads","allbows","allbowsandlevels"};
	
	void Awake () 
	{
		Instance=this;
	}
}
