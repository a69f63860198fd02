using System;
using UnityEngine;

[Serializable]
public class StaticEnemyAI : MonoBehaviour
{
	// True while an enemy's attack ray reaches the player; PlayerFire flashes the blood overlay.
	[NonSerialized]
	public static bool isfire;
}
