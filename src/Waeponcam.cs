/*
 * Runs a selection screen. Start hides nine weapon, vehicle and enemy objects, and OnGUI draws a
 * panel texture on the right plus four image buttons. The first button returns to the main camera
 * and turns off the weapon camera, the army camera and the six weapon and vehicle objects. Each of
 * the other three buttons shows exactly one of Rocket, Ak or Gun and hides the other two.
 */
using System;
using UnityEngine;

[Serializable]
public class Waeponcam : MonoBehaviour
{
	public Texture Enemywepanmain;

	public GUISkin mySkin;

	private float SW;

	private float SH;

	public AudioClip buttonClick;

	public GameObject mainCam;

	public GameObject ArmyCam;

	public GameObject weaponCam;

	public GameObject Rocket;

	public GameObject Gun;

	public GameObject Ak;

	public GameObject Heli;

	public GameObject Perashoot;

	public GameObject Jeeps;

	public GameObject gunEnemy;

	public GameObject FlameThrougherEnemy;

	public GameObject RifleEnemy;

	public virtual void Start()
	{
		// Screen size is read once at start; later resolution changes do not move the buttons.
		this.SW = Screen.width;
		this.SH = Screen.height;
		this.Rocket.SetActive(false);
		this.Gun.SetActive(false);
		this.Ak.SetActive(false);
		this.Heli.SetActive(false);
		this.Perashoot.SetActive(false);
		this.Jeeps.SetActive(false);
		this.gunEnemy.SetActive(false);
		this.FlameThrougherEnemy.SetActive(false);
		this.RifleEnemy.SetActive(false);
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		// The panel uses the current screen size, while the buttons use the sizes cached in Start.
		GUI.DrawTexture(new Rect(Screen.width * 0.68f, Screen.height * 0.05f, Screen.width * 0.3f, Screen.height * 0.9f), this.Enemywepanmain);
		// Both the width and the height of each button come from screen height, so every button
		// keeps a 3:1 shape. The skin needs at least four custom styles, indexed 0 to 3.
		if (GUI.Button(new Rect(this.SW * 0.1f, this.SH * 0.1f, this.SH * 0.3f, this.SH * 0.1f), string.Empty, this.mySkin.customStyles[3]))
		{
			// The click plays only when the saved SoundOn string is exactly True.
			if (PlayerPrefs.GetString("SoundOn") == "True")
			{
				this.audio.PlayOneShot(this.buttonClick, 2f);
			}
			this.mainCam.SetActive(true);
			this.weaponCam.SetActive(false);
			this.ArmyCam.SetActive(false);
			this.Rocket.SetActive(false);
			this.Gun.SetActive(false);
			this.Ak.SetActive(false);
			this.Heli.SetActive(false);
			this.Perashoot.SetActive(false);
			this.Jeeps.SetActive(false);
		}
		if (GUI.Button(new Rect(this.SW * 0.71f, this.SH * 0.45f, this.SH * 0.3f, this.SH * 0.1f), string.Empty, this.mySkin.customStyles[2]))
		{
			if (PlayerPrefs.GetString("SoundOn") == "True")
			{
				this.audio.PlayOneShot(this.buttonClick, 2f);
			}
			this.Rocket.SetActive(true);
			this.Gun.SetActive(false);
			this.Ak.SetActive(false);
		}
		if (GUI.Button(new Rect(this.SW * 0.81f, this.SH * 0.55f, this.SH * 0.3f, this.SH * 0.1f), string.Empty, this.mySkin.customStyles[1]))
		{
			if (PlayerPrefs.GetString("SoundOn") == "True")
			{
				this.audio.PlayOneShot(this.buttonClick, 2f);
			}
			this.Rocket.SetActive(false);
			this.Gun.SetActive(false);
			this.Ak.SetActive(true);
		}
		if (GUI.Button(new Rect(this.SW * 0.71f, this.SH * 0.65f, this.SH * 0.3f, this.SH * 0.1f), string.Empty, this.mySkin.customStyles[0]))
		{
			if (PlayerPrefs.GetString("SoundOn") == "True")
			{
				this.audio.PlayOneShot(this.buttonClick, 2f);
			}
			this.Rocket.SetActive(false);
			this.Gun.SetActive(true);
			this.Ak.SetActive(false);
		}
	}

	public virtual void Main()
	{
	}
}
