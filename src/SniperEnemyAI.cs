using System;
using UnityEngine;

[Serializable]
public class SniperEnemyAI : MonoBehaviour
{
	// While true, PlayerFire hides the gameplay controls.
	[NonSerialized]
	public static bool enemiesStop;
}
