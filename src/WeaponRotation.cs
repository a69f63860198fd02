/*
 * Spins its object about the local z axis at rotationSpeed degrees per second, 5 by default, at
 * any frame rate.
 */
using System;
using UnityEngine;

[Serializable]
public class WeaponRotation : MonoBehaviour
{
	public float rotationSpeed;

	public WeaponRotation()
	{
		this.rotationSpeed = 5f;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		this.transform.Rotate(0f, 0f, Time.deltaTime * this.rotationSpeed);
	}

	public virtual void OnGUI()
	{
	}

	public virtual void Main()
	{
	}
}
