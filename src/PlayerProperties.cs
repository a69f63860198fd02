using System;
using UnityEngine;

[Serializable]
public class PlayerProperties : MonoBehaviour
{
	[NonSerialized]
	public static float playerHealth;

	public GameObject GunMachine;

	public GameObject GunTT;

	public GameObject RL;

	public virtual void loadPlayerProperties()
	{
		// Each level starts at full health; PlayerFire's health bar reads 1000 as full.
		PlayerProperties.playerHealth = 1000;
	}
}
