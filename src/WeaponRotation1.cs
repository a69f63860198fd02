/*
 * Spins its object about the local y axis at rotationSpeed degrees per second, 5 by default, at
 * any frame rate.
 */
using System;
using UnityEngine;

[Serializable]
public class WeaponRotation1 : MonoBehaviour
{
	public float rotationSpeed;

	public WeaponRotation1()
	{
		this.rotationSpeed = 5f;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		this.transform.Rotate(0f, Time.deltaTime * this.rotationSpeed, 0f);
	}

	public virtual void OnGUI()
	{
	}

	public virtual void Main()
	{
	}
}
