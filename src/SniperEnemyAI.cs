using System;
using UnityEngine;

[Serializable]
public class SniperEnemyAI : MonoBehaviour
{
	// While true, the sniper enemies hold still and PlayerFire hides the gameplay controls.
	[NonSerialized]
	public static bool enemiesStop;
}
