/*
 * Draws a full-screen level-select menu with Unity's immediate-mode GUI, rebuilt on every OnGUI
 * pass. Button rectangles are fractions of the screen size cached in Start, so on a 1920x1080
 * screen the first level button sits at x=672, y=378. Levels 2 to 4 unlock only when PlayerPrefs
 * holds "true" under the previous level's cleared key. Clicking an active button loads a scene by
 * build index, calls AddsMyAll.addCallAll and plays the click sound.
 */
using UnityEngine;

public class levelselection : MonoBehaviour {
public GUISkin mySkin;

public Texture background;
public Texture level1;
public Texture level2;
public Texture level3;
public Texture level2lock;
public Texture level4lock;
public Texture level4;
public Texture level5lock;
	
/// <summary>
/// Cached once in Start, so only the buttons use this size; the background reads Screen size live.
/// </summary>
private float SW;
	private float SH;
	public AudioClip buttonClick;
	// Use this for initialization
	void Start () {
		SW=Screen.width;
		SH=Screen.height;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI(){
		//This is where are buttons should be, an the actions triggered by a any button
		
		
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),background);
		// Button with no content, drawn in custom style 1, that loads scene 0.
		if (GUI.Button (new Rect(SW*0.03f,SH*0.05f,SW*0.07f,SH*0.07f),"",mySkin.customStyles[1])) {
			
			Application.LoadLevel(0);
			AddsMyAll.addCallAll ();
			audio.PlayOneShot (buttonClick, 2);
		}
		
		if (GUI.Button (new Rect(SW*0.35f,SH*0.35f,SW*0.09f,SH*0.2f),level1,mySkin.customStyles[0])) {
			
			Application.LoadLevel(2);
			AddsMyAll.addCallAll ();
			audio.PlayOneShot (buttonClick, 2);
		}
		
		// A missing key returns an empty string, which is not "true", so level 2 shows as locked.
		if(PlayerPrefs.GetString("level1cleared")=="true"){
			
			if (GUI.Button (new Rect(SW*0.45f,SH*0.35f,SW*0.09f,SH*0.2f),level2,mySkin.customStyles[0])) {
				
				
				Application.LoadLevel(3);
				AddsMyAll.addCallAll ();
				audio.PlayOneShot (buttonClick, 2);
			}}
		else{GUI.Button (new Rect(SW*0.45f,SH*0.35f,SW*0.09f,SH*0.2f),level2lock,mySkin.customStyles[0]);}
		
		if(PlayerPrefs.GetString("level2cleared")=="true"){
			if (GUI.Button (new Rect(SW*0.55f,SH*0.35f,SW*0.09f,SH*0.2f),level3,mySkin.customStyles[0])) {
				Application.LoadLevel(4);
				AddsMyAll.addCallAll ();
				audio.PlayOneShot (buttonClick, 2);			}}
		else{GUI.Button (new Rect(SW*0.55f,SH*0.35f,SW*0.09f,SH*0.2f),level2lock,mySkin.customStyles[0]);}
		
		if(PlayerPrefs.GetString("level3cleared")=="true"){
			if (GUI.Button (new Rect(SW*0.65f,SH*0.35f,SW*0.09f,SH*0.2f),level4,mySkin.customStyles[0])) {
				Application.LoadLevel(5);
				AddsMyAll.addCallAll ();
				audio.PlayOneShot (buttonClick, 2);
			}
		}
		else{GUI.Button (new Rect(SW*0.65f,SH*0.35f,SW*0.09f,SH*0.2f),level2lock,mySkin.customStyles[0]);}
		
		// The second row is always drawn locked, with no PlayerPrefs check.
		GUI.Button (new Rect(SW*0.35f,SH*0.58f,SW*0.09f,SH*0.2f),level5lock,mySkin.customStyles[0]);
		GUI.Button (new Rect(SW*0.45f,SH*0.58f,SW*0.09f,SH*0.2f),level2lock,mySkin.customStyles[0]);
		GUI.Button (new Rect(SW*0.55f,SH*0.58f,SW*0.09f,SH*0.2f),level2lock,mySkin.customStyles[0]);
		GUI.Button (new Rect(SW*0.65f,SH*0.58f,SW*0.09f,SH*0.2f),level2lock,mySkin.customStyles[0]);
		}}
