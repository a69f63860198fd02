/*
 * Shows an end-of-level menu once no active CapsuleCollider is left under enemiesCamp. It then
 * calls AddsMyAll.addCallAll once, records level2cleared in PlayerPrefs, and offers buttons that
 * reload this scene, load scene 0 or load scene 4.
 */
using System;
using UnityEngine;

[Serializable]
public class goTo3rdLevel : MonoBehaviour
{
	public GameObject enemiesCamp;

	private float SW;

	private float SH;

	public bool test;

	public GUISkin guiskins;

	public bool addCheck;

	public AudioClip buttonClick;

	private bool enemiesDied;

	public goTo3rdLevel()
	{
		this.addCheck = true;
	}

	public virtual void Start()
	{
		this.SW = Screen.width;
		this.SH = Screen.height;
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		// This check runs on every GUI pass, so once it holds the cleared flag is saved each pass,
		// while addCheck keeps the first addCallAll call to a single time.
		if (this.enemiesCamp.GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0)
		{
			if (this.addCheck)
			{
				AddsMyAll.addCallAll();
				this.addCheck = false;
			}
			PlayerPrefs.SetString("level2cleared", "true");
			PlayerPrefs.Save();
			if (GUI.Button(new Rect(this.SW * 0.21f, this.SH * 0.4f, this.SH * 0.3f, this.SH * 0.1f), string.Empty, this.guiskins.customStyles[0]))
			{
				Application.LoadLevel(Application.loadedLevel);
				AddsMyAll.addCallAll();
				this.audio.PlayOneShot(this.buttonClick, 2f);
			}
			if (GUI.Button(new Rect(this.SW * 0.41f, this.SH * 0.4f, this.SH * 0.3f, this.SH * 0.1f), string.Empty, this.guiskins.customStyles[1]))
			{
				Application.LoadLevel(0);
				AddsMyAll.addCallAll();
				this.audio.PlayOneShot(this.buttonClick, 2f);
			}
			if (GUI.Button(new Rect(this.SW * 0.61f, this.SH * 0.4f, this.SH * 0.3f, this.SH * 0.1f), string.Empty, this.guiskins.customStyles[2]))
			{
				Application.LoadLevel(4);
				AddsMyAll.addCallAll();
				this.audio.PlayOneShot(this.buttonClick, 2f);
			}
		}
	}

	public virtual void Main()
	{
	}
}
