/*
 * An empty script with no Start, Update or OnGUI, so frames call nothing on it.
 */
using System;
using UnityEngine;

[Serializable]
public class PatrolBehavior2 : MonoBehaviour
{
}
