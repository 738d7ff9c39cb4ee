// Plain stand-in for the billing service, which is not rebuilt: every purchase answers unpaid and
// nothing is granted.
using UnityEngine;

public class GoogleIAB
{
	public static void purchaseProduct(string sku, string developerPayload)
	{
		MonoBehaviour.print("purchase " + sku + ": unpaid");
	}
}
