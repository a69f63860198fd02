// Stand-in for the touch movement controller, a standard asset from outside this project: only
// its enabled switch is used.
using System;
using UnityEngine;

[Serializable]
public class FirstPersonControl : MonoBehaviour
{
}
