// Stand-in for the ad plug-in, a service that is not rebuilt: it shows no ad and logs the request.
using UnityEngine;

public class AddsMyAll
{
	public static void addCallAll()
	{
		Debug.Log("ad requested");
	}
}
