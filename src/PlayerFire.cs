/*
 * Runs first-person shooting and the on-screen HUD for a touch-controlled Unity game. OnGUI draws
 * the crosshair, score, health bar and either the gameplay controls (DrawGamePlayGUI), the pause
 * menu (DrawPauseDialog) or the game-over panel, depending on the static isPause flag and
 * PlayerProperties.playerHealth. A fire press starts the CameraJerk coroutine, which spends ammo
 * for the selected weapon, calls checkHit to raycast from the screen center, and calls
 * ReloadWeapon when a magazine runs dry. checkHit branches on the hit collider's tag to per-enemy
 * handlers that share the hit field and the enemyPower counter. Static fields keep their values
 * across scene reloads, so Start resets several of them.
 */
using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// Unity adds a CharacterController when this component is attached; the public character field is
/// a separate reference, used by Update and CameraJerk to set the player's vertical position.
/// </summary>
[RequireComponent(typeof(CharacterController))]
public class PlayerFire : MonoBehaviour 
{
 
 	/// <summary>
 	/// HitSniperEnemy picks one clip at random from this array with Random.Range(0, Length), so the
 	/// array needs at least one entry.
 	/// </summary>
 	public AudioClip[] enemyDie1;
 	
 	public static  float rotationSpeed = 130;
 	
 
   // to Display Hud
 	public  int timeFlash=0;
 	public  int FlashSize=150; 
 	/// <summary>
 	/// Muzzle flash: DrawGamePlayGUI enables its renderer and light and sets timeFlash to 1; Update
 	/// decrements timeFlash to 0 and hides the flash on the following Update, so it stays visible
 	/// about one frame after fire is released.
 	/// </summary>
 	public GameObject  Flash;
 	public Texture[] bloodtexture;
 	public GameObject prefebFireEffect;
 	



 	public GameObject prefebMetal;        
    public GameObject prefebWood;        
    public GameObject prefebTerrain; 
    public GameObject rlRocket;
    public GameObject prefebRLPartical;
    public GameObject gunFireFlamePos;
    public GameObject gunFireFlame;
    private GameObject firedRocket;
    public GameObject prefabExplosion;
 	
 
 	public GameObject enemyRegdollPrefab; //Prefeb for The animated Ragdoll
 	public GameObject bloodPrefab;		//prefeb to use when Enemy Dead
 	public GameObject enemyFirePos;
 	public GameObject zombie;
 	public GameObject JoystickBG;
 	public GameObject JoystickGameObj;
 	public GameObject touchPad;
 	public GameObject metalEffect;
 	public GameObject concreteEffect;
 	public GameObject dirtEffect;
 	public GameObject waterEffect;
 	public GameObject bloodEffect;
 	public GameObject brokenWall1;
 	public GameObject brokenWall2;
 	public GameObject brokenWall3;
 	public GameObject wall1;
 	public GameObject wall2;
 	public GameObject wall3;
 	public GameObject prefabBuildingFire;
 	public GameObject prefabBuildingSmoke;
 	public GameObject wall1Effect;
 	public GameObject drums1;
 	public GameObject wall2Effect;
 	public GameObject drums2;
 	public GameObject wall3Effect;
 	public GameObject drums3;
 	public GameObject rocket;
 	public GameObject[] level;
 	/// <summary>
 	/// Hidden by HitStaticEnemyRifle and HitSniperLyingEnemy on every hit, but by HitStaticEnemyGun
 	/// and HitSniperEnemy only on a kill.
 	/// </summary>
 	public GameObject damageGO;
 	
 	Vector2 touchDeltaPosition;
 	public System.Object y;
    public System.Object x;
    
    public float speed = 0.8f; // the speed the character moves
    /// <summary>
    /// One hit counter shared by all enemies rather than kept per enemy: each hit decrements it, a
    /// kill happens at 0, and it is then reset to 2. With the default, one hit on enemy A followed
    /// by one hit on enemy B kills B.
    /// </summary>
    public int enemyPower = 2;
    /// <summary>
    /// Rounds left in the machine-gun magazine; CameraJerk decrements it and ReloadWeapon refills
    /// it to 30.
    /// </summary>
    public int playerGunBurst = 30;// No of Rounds the Player has to reload Weapon
    /// <summary>
    /// Pistol rounds, refilled to 8 by ReloadWeapon without drawing on any reserve, so the HUD
    /// shows them over an infinity sign.
    /// </summary>
    public int DplayerGunBurst = 8;// No of Rounds the Player has to reload Weapon
    public int rlGunBurst = 1;
    /// <summary>
    /// Whole-second Time.time value that firing, scoping and switching to the machine gun must
    /// pass. ReloadWeapon sets it to (int)Time.time + 4: at 12.7 s it becomes 16, so the lockout
    /// ends once Time.time exceeds 16, about 3.3 s later.
    /// </summary>
    public int timeReload = 0;//For Refreshing Weapon
    public int DtimeReload = 0;//For Refreshing Weapon
    /// <summary>
    /// Rate gate for the rocket launcher, which fires only when Time.time is greater than this
    /// value. It is set to (int)Time.time + 1, so a shot at 5.9 s allows the next one at 6.0 s,
    /// while a shot at 5.0 s waits a full second. The pistol branch of CameraJerk also writes it.
    /// </summary>
    public int DFireTime=0;
    /// <summary>
    /// Machine-gun reserve, reduced by 30 on each reload. Starting from 90, reloads take it to 60,
    /// 30 and 0, so four magazines (120 rounds) can be fired in all.
    /// </summary>
    public int countReload = 90; //No of Weapon Refresh until Game Over if Weapon is finished
    /// <summary>
    /// Rockets left, shown as "counterRL / 8"; when it is 0 or less, the fire button plays
    /// EmptyBurstSound instead of launching.
    /// </summary>
    public int counterRL=8;
    /// <summary>
    /// Static, and Start does not reset it, so the score carries over when Restart reloads the
    /// scene. Each kill adds 10.
    /// </summary>
    static  int score =0;        //Hud show Score of Player
    
    /// <summary>
    /// Read from PlayerPrefs in Start; the death branch of OnGUI writes it back only when the
    /// current score beats it.
    /// </summary>
    static  int bestScore;
    
    public int tankHealth= 0;	// No of Hit a Tank has for Destruction
    public int levelActive;
    static  public int mapActive;
    static  public int stage;
    /// <summary>
    /// Result of the last raycast. checkHit writes it, and the Hit* handlers and BuildingFire read
    /// its collider and point, so they depend on a successful raycast having just run.
    /// </summary>
    public RaycastHit hit ;
    public bool isLog = false;	//to Log RayCast and sound ot Bullet Hit
    /// <summary>
    /// Scope mode: with the machine gun selected, DrawGamePlayGUI narrows the camera's field of
    /// view to 10 and draws the snipper overlay.
    /// </summary>
    static  public bool isSnipper=false;
    static  public bool isPause=false;
    public bool isRL=false;
    public bool isReloadSec=false;
    public bool isReloadDef=false;
    public bool isReloadRL=false;
    static  public bool isRocketFire=false;
    public bool istexFire = true;
    public bool isAdsPause=true;
    public bool collectionActivation=false;
    /// <summary>
    /// Limits AddsMyAll.addCallAll to a single call per death, even though the death branch runs on
    /// every GUI pass.
    /// </summary>
    public bool isDeathAds=true;
    public bool isPlayLevelExplosion=true;
    static  public bool correctWallHit=false;
    /// <summary>
    /// Set after the first pause triggers AddsMyAll.addCallAll; no code in this class clears it, so
    /// the call happens only on the first pause within a scene load.
    /// </summary>
    bool pauseAdds=false;
    
    public Texture snipper;
    // all Sounds
    public GUIText uiText;
    /// <summary>
    /// Holds the GunMachine, GunTT and RL objects whose visibility and animations this class
    /// drives.
    /// </summary>
    public PlayerProperties SPlayerProperties;
    public AudioClip ReloadSound;
    public AudioClip FireSound;
    public AudioClip TTFireSound;
    public AudioClip EmptyBurstSound;
    public AudioClip RLFireSound;
    public AudioClip woodSound;
    public AudioClip metalSound;
    public AudioClip concreteSound;
    public AudioClip waterSound;
    public AudioClip enemyDie2;
    public AudioClip buttonClick;
    public AudioClip birdsAudio;
    public AudioClip crowAudio;
    public AudioClip windCrossing;
    public AudioClip explosionSound ;
    public AudioClip playerBreathe;
    
    
    
    
    //Some Animations and UI Textures used in Player Properties

    public AnimationClip aniFire;
    public AnimationClip aniReload;
    public AnimationClip aniGetHit;
    public AnimationClip hit1;
    public AnimationClip hit2;
      
    // Textures and GUI  For All Gui Controlls
    private float SW;
    private float SH;
    
    
    public Texture gameOver;
    public GUISkin guiSkin;
    private Texture texPause;
    private Texture texFire;
    private Texture texReload;
    private Texture texSnipper;
    private Texture texRL;
    private Texture texSecGun;
    private Texture texDifGun;
    private Texture texStand;
    private Texture texSit;
    private Texture targetPointer;
    private Texture texDReload;
    private Texture clockBG;
    private Texture clockFG;
    private Texture texResume;
    private Texture texRestart;
    private Texture texMenu;
    public Texture GamePauseBack;
    private Texture checkpointClear;
    private Texture texZombie;
    private Texture texPlayerBlood;
    private Texture pause;
    public float clockFGMaxWidth;
    public float currentHealth;
    System.Object startTime;
    /// <summary>
    /// Health-bar frame geometry, computed from SH in Start.
    /// </summary>
    int btnHealthX;
   	int btnHealthY;
   	int btnHealthWidth;
   	int btnHealthHeight;
   	public GameObject cameraPos;
   	public Vector3 cameraVec;
   	
   	
   // Some Integers Conditions And Control Point to Check the Weapon
   	
    public int WEAPON_TT = 1;
    public int WEAPON_GUN = 2;
    public int WEAPON_RL = 3;
    /// <summary>
    /// Starts as the machine gun; DrawGamePlayGUI's weapon buttons change it and then call
    /// changeWeapon.
    /// </summary>
    public int SelWeapon = 2;
    /// <summary>
    /// Fire-button hit area in Input.mousePosition coordinates, which start at the bottom-left,
    /// unlike GUI rects, which start at the top-left.
    /// </summary>
    Rect rectFire;
    public int zombieactive1=0;
    public int zombieactive2=0;
    public int zombieactive3=0;
    public int zombieactive4=0;
    
   	public CharacterController character;
    
    /// <summary>
    /// DrawPauseDialog and the death branch disable these two scripts; DrawGamePlayGUI enables them
    /// again.
    /// </summary>
    public FirstPersonControl fpcScript;
    public RadarSystem radarScript;
    
    //Adds and admob----------parameters
    
    static public AndroidJavaClass pluginClassP;
 	static public AndroidJavaObject jObjectP;
    
    bool zombieActive = false;
    
    public bool isPlayBirdsAudio=false;
    public bool isPlayCrowAudio=false;
    public bool isPlayWindCrossingAudio=false;
    public bool isbreathe = false;
    
    public Texture blood;
    /// <summary>
    /// OnGUI draws the full-screen blood texture only while this is true; DelayBlood clears it for
    /// one second.
    /// </summary>
    public bool bloodFlag;
    public Texture scoreBG;
    

    
    
    public virtual void Start()
      {
      	// Cached once. Later changes to the screen size affect only the font sizes that OnGUI
      	// recomputes from Screen.width each pass.
      	SW = Screen.width;
      	SH = Screen.height;
      	// Statics survive Application.LoadLevel, so scope, rocket count, map, stage and wall-hit
      	// state are reset for each scene load.
      	stage=1;
      	isSnipper= false;
      	counterRL=8;
      	mapActive =1;
      	correctWallHit=false;
      	bestScore = PlayerPrefs.GetInt("bestScore");
      	
			
		// Each of these methods re-invokes itself, so these calls start repeating timers: birds
		// every 15 s after 1 s, crows every 20 s, wind every 9 s.
		Invoke("ForBirdsAudio",1);
        Invoke("ForCrowAudio",20);
        Invoke("ForWindCrossingAudio",9);
        
        SelWeapon = WEAPON_GUN;
		
		
		
		// Screen-space fire area. With SH 720 its y runs from 72 to about 228 px above the bottom
		// edge, roughly matching the fire texture drawn at GUI y 0.7·SH (504 to 660 px from the
		// top).
		rectFire =  new Rect(SW - SH * 0.237f, SH - SH * 0.9f,SH * 0.216f, SH * 0.216f); 
	  	 
	  	 SPlayerProperties.loadPlayerProperties();
         // Must run before the next lines, because clockFG.width is read right after loadResources
         // assigns it.
         loadResources();          
         tankHealth =0;
         startTime = 10.0f;
         clockFGMaxWidth = clockFG.width;
        
         // Used as a percentage by the health bar while playerHealth is exactly 1000.
         currentHealth=  100;
            
          // With SH 720 these truncate to width 239, height 30, x 122 and y 46.
          btnHealthWidth = (int)(SH * 0.332f);
          btnHealthHeight = (int)(SH * 0.043f);
          btnHealthX = (int)(SH * 0.17f);
          btnHealthY = (int)(SH * 0.065f);
          
          // Style 2 is overwritten by OnGUI on every pass, and style 0 by DrawPauseDialog.
          guiSkin.customStyles[0].fontSize=(int)(SH*0.035f);
          guiSkin.customStyles[1].fontSize=(int)(SH*0.055f);
          guiSkin.customStyles[2].fontSize=(int)(SW*0.05f);
          // Any stored value other than "False", including a missing key, counts as sound on and
          // is rewritten as "True".
          if(PlayerPrefs.GetString("SoundOn")=="False"){
          	AudioListener.volume=0;
          }
		else
		{
			PlayerPrefs.SetString("SoundOn","True");
			AudioListener.volume=1;
		}
      }
 
 /// <summary>
 /// Assigns the private HUD textures by asset name from a Resources folder; Start calls it before
 /// any of them is read.
 /// </summary>
 public virtual void  loadResources()
 {
    texPause = (Texture) Resources.Load ("texPause", typeof (Texture));
 	texFire = (Texture) Resources.Load ("texFire", typeof (Texture));
 	texReload = (Texture) Resources.Load ("texReload", typeof (Texture));
 	texSnipper = (Texture) Resources.Load ("texSnipper", typeof (Texture));
 	texRL = (Texture) Resources.Load ("texRL", typeof (Texture));
 	texSecGun = (Texture) Resources.Load ("texSecGun", typeof (Texture));
 	texDifGun = (Texture) Resources.Load ("texDifGun", typeof (Texture));
 	texStand = (Texture) Resources.Load ("texStand", typeof (Texture));
 	texSnipper = (Texture) Resources.Load ("texSnipper", typeof (Texture));
 	texSit = (Texture) Resources.Load ("texSit", typeof (Texture));
 	targetPointer = (Texture) Resources.Load ("targetPointer", typeof (Texture));
 	texDReload =  (Texture) Resources.Load ("texDReload", typeof (Texture));
 	clockBG =  (Texture) Resources.Load ("clockBG", typeof (Texture));
    clockFG = (Texture) Resources.Load ("clockFG", typeof (Texture));
    texResume = (Texture) Resources.Load ("texResume", typeof (Texture));
    texRestart = (Texture) Resources.Load ("texRestart", typeof (Texture));
    texMenu = (Texture) Resources.Load ("texMenu", typeof (Texture));
    checkpointClear = (Texture) Resources.Load ("texNextLevel", typeof (Texture));
    
    texZombie = (Texture) Resources.Load ("texZombie", typeof (Texture));
    texPlayerBlood = (Texture) Resources.Load ("texPlayerBlood", typeof (Texture));
    
    pause = (Texture) Resources.Load ("paused", typeof (Texture));
 }
     
     
       public virtual void Update () 
       {
       	 
    	//Controll For Muzzle Flash
    	
    	
    	if ( Flash)
    	{
    		// Frame countdown for the muzzle flash; DrawGamePlayGUI sets it to 1 while fire is
    		// held.
    		if(timeFlash > 0)
    		{
    	  		timeFlash -- ;
       		}
    	   	else
    	   	{
    			Flash.renderer.enabled=false;
    			if ( Flash.light)	
    			Flash.light.enabled=false;
    			
       		}
    	}
       
       
       // Latches: nothing here sets isbreathe back to false once health falls below 500.
       if(PlayerProperties.playerHealth < 500)
       	isbreathe = true;
       
       // While the machine gun is selected and not animating, assigns the character's current
       // position back to it with its present y value, every frame.
       if(!SPlayerProperties.GunMachine.animation.isPlaying && SelWeapon == WEAPON_GUN)
		{
			float lastY = character.transform.position.y; 
			Vector3 pos = character.transform.position; 
			pos.y = lastY; 
			character.transform.position = pos; 
		}   	
       }
      
       
       /// <summary>
       /// Clears bloodFlag, waits one second, then sets it again, so the blood overlay is held off
       /// for that second.
       /// </summary>
       public virtual IEnumerator DelayBlood()
       {
       	bloodFlag = false;
       	yield return new WaitForSeconds(1);
       	bloodFlag=true;
       }
       
       
       public virtual void OnGUI()
       {
       		GUI.skin = guiSkin;
       		// Styles 2 to 5 are resized from the current width on every GUI pass; style 2 replaces
       		// the size Start set.
       		guiSkin.customStyles[2].fontSize = Screen.width/40;
			guiSkin.customStyles[3].fontSize = Screen.width/10;
			guiSkin.customStyles[4].fontSize = Screen.width/50;
			guiSkin.customStyles[5].fontSize = Screen.width/40;
			
       	
			// While a static enemy is firing, the blood overlay is drawn full-screen whenever
			// bloodFlag allows.
			if(StaticEnemyAI.isfire)	
			{
				if(bloodFlag)
				GUI.DrawTexture(new Rect (SW * 0,SH * 0, SW * 1f, SH * 1f),blood );
				Invoke("DelayBlood",1);
			}
			
			
			// Crosshair at half the texture size. The offsets are width/3.7 and height/3.4 rather
			// than half the box: a 128-px texture gives a 64-px box starting at SW/2 − 34.6, so
			// its center sits about 2.6 px left of screen center.
			if(PlayerProperties.playerHealth >0 && !isSnipper && !isPause){
				
				GUI.DrawTexture( new Rect( SW/2 - targetPointer.width / 3.7f, SH/2 - targetPointer.height / 3.4f , targetPointer.width/2,targetPointer.height/2),targetPointer);
		  
		    	
			}
			GUI.DrawTexture( new Rect(SW*0.84f, SH* 0.01f, SW*0.15f, SH* 0.15f) ,scoreBG);
			// The label boxes are sized by SH, so they stay square on any screen.
			GUI.Label(new Rect(SW*0.82f, SH* 0.01f, SH*0.2f, SH*0.2f),"Score : "+ score,guiSkin.customStyles[5]); 
		   	GUI.Label(new Rect(SW*0.82f, SH* 0.07f, SH*0.2f, SH*0.2f),"Best   : "+PlayerPrefs.GetInt("bestScore"),guiSkin.customStyles[5]); 
		   	
		   	
		   	
		   	
			// Death branch, repeated on every GUI pass: disables movement, radar and the on-screen
			// controls, saves a new best score and shows the game-over panel with Restart and Menu
			// buttons.
			if(PlayerProperties.playerHealth<=0)
			{
				fpcScript.enabled=false;
				radarScript.enabled=false;
			    JoystickBG.SetActive(false);
          		JoystickGameObj.SetActive(false);
           		touchPad.SetActive(false);
           		if(isDeathAds)
           		{
	    			AddsMyAll.addCallAll();
	    			isDeathAds=false;
           		}   		
			    if (score>bestScore)
            	{
                bestScore = score;
                PlayerPrefs.SetInt("bestScore",bestScore);
                // Save writes the preference immediately instead of waiting for the application to
                // quit.
                PlayerPrefs.Save();
            	}
			    GUI.DrawTexture(new Rect(Screen.width*0.68f,Screen.height*0.05f,Screen.width*0.3f,Screen.height*0.9f), gameOver);
			    
				
				// The button has no text; its look comes entirely from custom style 1. It reloads
				// the current scene.
				if(GUI.Button(new Rect((SW * 0.3f), (SH * 0.65f), SH * 0.3f, SH * 0.1f), string.Empty,guiSkin.customStyles[1]))
					{
						
						// Load shows a loading spinner, but only when the sound setting is "True".
						if(PlayerPrefs.GetString("SoundOn")=="True")  
						      	  	StartCoroutine(Load());
						      	  	
						isPause = false;
						Application.LoadLevel (Application.loadedLevel);
						AddsMyAll.addCallAll();
						 audio.PlayOneShot(buttonClick, 2.0f);
						
					}
				// Loads scene index 0.
				if(GUI.Button(new Rect((SW * 0.60f), (SH * 0.75f), SH * 0.3f, SH * 0.1f), string.Empty,guiSkin.customStyles[2]))
					{
						
						if(PlayerPrefs.GetString("SoundOn")=="True")  
						      	  	StartCoroutine(Load());
						      	  	
						Application.LoadLevel (0);
						AddsMyAll.addCallAll();
						 audio.PlayOneShot(buttonClick, 2.0f);
						
					}
			
			}			
		  	

        // When health is exactly 1000, currentHealth (100 from Start) is treated as a percentage;
        // otherwise health is copied into currentHealth and scaled from 1000. With btnHealthWidth
        // 239, full health gives 239 / 1.23 ≈ 194.3 px and 500 gives about 97.2 px. The 1.23
        // divisor keeps the fill shorter than the frame.
        float tempHealth;
        if (PlayerProperties.playerHealth == 1000)
	        tempHealth = currentHealth/100*btnHealthWidth/1.23f ;
	    else
	    {
	      	currentHealth =   PlayerProperties.playerHealth;
	      	tempHealth = currentHealth/1000*btnHealthWidth/1.23f;
	    }
			
        // The fill's y is 1.55 × btnHealthY and its height works out to −0.6 × btnHealthHeight:
        // with SH 720 that is y ≈ 71.3 and height ≈ −18. The fill is drawn before the frame, so
        // clockBG is layered on top of it.
        GUI.DrawTexture(new Rect(SH * 0.21f, btnHealthY + btnHealthY*0.55f, tempHealth, btnHealthHeight - btnHealthHeight*1.6f), clockFG); 
        GUI.DrawTexture(new Rect(btnHealthX, btnHealthY, btnHealthWidth, btnHealthHeight), clockBG); 
        
        // Once enemies are stopped, the joystick is hidden and the gameplay controls are no longer
        // drawn.
        if(SniperEnemyAI.enemiesStop)
        {
        JoystickBG.SetActive(false);
         JoystickGameObj.SetActive(false);
         }
         
		 // Nested ifs without braces: the gameplay GUI needs the game unpaused, the player alive
		 // and enemies not stopped.
		 if(!isPause && PlayerProperties.playerHealth>0 )

		   if(!SniperEnemyAI.enemiesStop)	
		   		DrawGamePlayGUI();
		   
		   
        if(isPause && PlayerProperties.playerHealth>0 )
        {
           DrawPauseDialog();
          
           if(!pauseAdds)
           {
    		AddsMyAll.addCallAll();
    		pauseAdds=true;
    		}
           
        }
           
       }
       
               
       
       /// <summary>
       /// Pause menu with Resume, Restart and Menu buttons. It runs on every GUI pass while isPause
       /// is set and the player is alive.
       /// </summary>
       public virtual void DrawPauseDialog()
       {       
	   
	    // Pausing disables movement, radar and the on-screen controls. DrawGamePlayGUI turns them
	    // back on every frame it runs, so they return when unpaused.
	    fpcScript.enabled=false;
		radarScript.enabled=false;
	    JoystickBG.SetActive(false);
        JoystickGameObj.SetActive(false);
        touchPad.SetActive(false);
         
         
		
 	   	// Sizes the skin's horizontal slider to the health-bar frame, with a thumb one tenth of
 	   	// the bar's width.
 	   	guiSkin.horizontalSlider.fixedWidth= btnHealthWidth;
        guiSkin.horizontalSlider.fixedHeight= btnHealthHeight;
        guiSkin.horizontalSliderThumb.fixedWidth = btnHealthWidth*0.1f; 
        guiSkin.horizontalSliderThumb.fixedHeight = btnHealthHeight ;
        
        GUI.DrawTexture(new Rect(Screen.width*0.68f,Screen.height*0.05f,Screen.width*0.3f,Screen.height*0.9f), GamePauseBack);
			guiSkin.customStyles[0].fontSize=Screen.width/10;
			
			// Resume restores the volume only when the sound setting is "True", so with sound off
			// the mute applied on pause stays in place.
			if(GUI.Button(new Rect((SW * 0.41f), ( SH * 0.4f) , SH * 0.3f, SH * 0.1f), string.Empty,guiSkin.customStyles[0]))
			{
				
				

				if(PlayerPrefs.GetString("SoundOn")=="True")  
				{
					AudioListener.volume=1;
					audio.PlayOneShot(buttonClick, 2.0f);
				}
					
				isPause=false;
				isAdsPause=true;
				
				
			}
			
		
			// Restart: unpauses and reloads the current scene.
			if(GUI.Button(new Rect((SW * 0.21f), (SH * 0.4f), SH * 0.3f, SH * 0.1f), string.Empty,guiSkin.customStyles[1]))
			{
				
				

				if(PlayerPrefs.GetString("SoundOn")=="True")  
				{
					AudioListener.volume=1;
					StartCoroutine(Load());
				}
						      	  	
				isPause=false;
				Application.LoadLevel (Application.loadedLevel);
				AddsMyAll.addCallAll();
				 audio.PlayOneShot(buttonClick, 2.0f);
				isAdsPause=true;
		
			}
					
			
			// Menu: the volume is restored only when sound is on, but the Load spinner always
			// starts, before scene 0 loads.
			if(GUI.Button(new Rect((SW * 0.61f), (SH * 0.4f), SH * 0.3f, SH * 0.1f), string.Empty,guiSkin.customStyles[2]))
			{
				
				if(PlayerPrefs.GetString("SoundOn")=="True")
				AudioListener.volume=1;
				 
						      	  StartCoroutine(Load());
						      	   
				
				isPause=false;
				Application.LoadLevel (0);
			
				isAdsPause=true;
				
				AddsMyAll.addCallAll();
				
				 audio.PlayOneShot(buttonClick, 2.0f);
		
			}
			
	   
       }
       
       
       
       /// <summary>
       /// Draws the playing HUD and handles its input: scope, weapon buttons, ammo labels, the fire
       /// button and pause. It also switches the controls back on every pass.
       /// </summary>
       public virtual void DrawGamePlayGUI()
       {
       	   //Snipper Axis
       	   if(isSnipper)
		   		if(SelWeapon == WEAPON_GUN)
						{  
							// Braces-less chain: scoped with the machine gun gives FOV 10 and the
							// scope overlay; scoped with another weapon just draws the crosshair;
							// unscoped sets FOV 40.
							camera.fieldOfView=10;
					   		GUI.DrawTexture( new Rect(0 ,0, SW*1, SH*1),snipper);
						}
					 	
				else
					GUI.DrawTexture( new Rect( SW/2 - targetPointer.width / 3.7f, SH/2 - targetPointer.height / 3.4f , targetPointer.width/2,targetPointer.height/2),targetPointer);
					
				else
					camera.fieldOfView=40;
				
     			
     			//Button for Sinper View
     			if(GUI.Button(new Rect((SW  - SH* 0.146f) ,SH * 0.401f, SH* 0.128f, SH* 0.128f), texSnipper,guiSkin.customStyles[5]))
       			if(! (Time.time <= timeReload ))
			   		isSnipper = ! isSnipper;
       			
       			
       			// These run on every pass and undo what DrawPauseDialog and the death branch
       			// switched off.
       			fpcScript.enabled=true;
				radarScript.enabled=true;
				JoystickBG.SetActive(true);
				JoystickGameObj.SetActive(true);
				touchPad.SetActive(true);
					
				
				//Button to change weapon and to reload
				if(GUI.Button(new Rect((SH* 0.03f) , SH* 0.2f,  SH*0.23f , SH * 0.116f), texDifGun ,guiSkin.customStyles[5])) {
							// The pistol and rocket buttons also leave scope mode; the machine-gun
							// button keeps it.
							SelWeapon = WEAPON_TT;
			    			isSnipper = false;
			    			changeWeapon();  }
			    			
			   	if(GUI.Button(new Rect((SH* 0.03f) ,SH* 0.5f, SH*0.23f, SH * 0.116f), texSecGun,guiSkin.customStyles[5])) {
							SelWeapon = WEAPON_GUN;
			    			changeWeapon();  }
			    			
			   	if(GUI.Button(new Rect((SH* 0.03f), SH* 0.37f, SH*0.23f, SH * 0.116f), texRL,guiSkin.customStyles[5]))
			   	 {
			    			SelWeapon = WEAPON_RL;
			    			changeWeapon();
			    			isSnipper=false;
			    }		
								
		    		
		    	GUI.Label(new Rect(SH*0.15f, SH*0.25f,SH*0.25f, SH*0.25f),DplayerGunBurst  + " / ∞",guiSkin.customStyles[4]);		
				GUI.Label(new Rect(SH*0.15f, SH*0.43f,SH*0.25f, SH*0.25f),counterRL + " / 8",guiSkin.customStyles[4]);
				GUI.Label(new Rect(SH*0.13f, SH*0.55f,SH*0.25f, SH*0.25f),playerGunBurst + " / "+countReload ,guiSkin.customStyles[4]);
				
				
				
				// OnGUI runs once per GUI event, usually several times per frame, so this block
				// and its CameraJerk starts can repeat within one frame while fire is held or F is
				// down.
				if((rectFire.Contains(Input.mousePosition) && Input.GetMouseButton(0)) || Input.GetKey(KeyCode.F))
				{
					if(!SPlayerProperties.GunMachine.animation.IsPlaying("Reload"))
		       		{  
		       				// The flash is skipped during the machine-gun reload animation; the
		       				// random roll makes each flash look different.
		       				timeFlash = 1;
			       			if(Flash)
			       			{
					   			Flash.renderer.enabled=true;
					   			if(Flash.light)
					   			Flash.light.enabled=true;
						   		Flash.transform.Rotate(Vector3.forward ,UnityEngine.Random.Range(0f , 360f));
							}
				   	
			   		}
			   		istexFire=false;
				   	// The player object moves to the Ignore Raycast layer so that checkHit's ray,
				   	// which uses the default layer mask, is not stopped by the player's own
				   	// collider. The pistol branch of CameraJerk moves it back to Default.
				   	if (SelWeapon == WEAPON_TT  &&  DtimeReload >=0 && DplayerGunBurst >0 && !SPlayerProperties.GunTT.animation.isPlaying )
				   	{
						gameObject.layer=1;
		       			gameObject.layer= LayerMask.NameToLayer ("Ignore Raycast") ;
		       			StartCoroutine(CameraJerk()); }
		       		
		       		if (SelWeapon == WEAPON_GUN  && (! (Time.time <= timeReload )) && countReload >=0  &&  playerGunBurst >0 && ! SPlayerProperties.GunMachine.animation.isPlaying)
				   	{
						gameObject.layer=1;
		       			gameObject.layer= LayerMask.NameToLayer ("Ignore Raycast") ;
		       			StartCoroutine(CameraJerk());
		       			
		       		}
					// One launch per DFireTime window. With counterRL at 0, the same window plays
					// the empty sound instead; inside the window, a press does nothing.
					if(SelWeapon== WEAPON_RL)
					{
		       			
		       			if(counterRL<=0 && !(Time.time <= DFireTime))
		       			{
		       			DFireTime = (int)Time.time + 1;
		       			if(PlayerPrefs.GetString("SoundOn")=="True")  
		       				AudioSource.PlayClipAtPoint(EmptyBurstSound , transform.position);
				   		}
				   		else if(!(Time.time <= DFireTime))
				   		{
				   			DFireTime = (int)Time.time + 1;
				   			StartCoroutine(CameraJerk());
				   		}
				   		
				   		
		       		}	
			   		
			   	// istexFire is cleared when fire is held, so the button draws 5 px larger and
			   	// offset as a pressed state; the draw below resets the flag and keeps that state.
			   	if(!istexFire)
				    {
						GUI.DrawTexture(new Rect(SW - SH* 0.237f - 5, SH *0.7f - 5,SH*0.236f,SH*0.236f),texFire)  ;
                    }
		      	
			   	 else
                            GUI.DrawTexture(new Rect(SW -  SH* 0.237f, SH* 0.7f, SH*0.216f, SH* 0.216f), texFire);

		      	}
		      	
		      	else
		      	{	
			   		istexFire=true;
		      	}
		      	
		      	if(!istexFire)
		      	{
		      		istexFire=true;
		      		GUI.DrawTexture(new Rect(SW - SH* 0.237f - 5, SH *0.7f - 5,SH*0.236f,SH*0.236f),texFire)  ;
		      	}
		      	else
		      		GUI.DrawTexture(new Rect(SW -  SH* 0.237f, SH* 0.7f, SH*0.216f, SH* 0.216f), texFire);
				 
				 //Button for Pause
				 
				  if (PlayerProperties.playerHealth > 0)
				  if(GUI.Button(new Rect((SW*0.02f), SH* 0.04f, SH*0.108f, SH*0.108f), texPause ,guiSkin.customStyles[5]) || Input.GetKeyDown(KeyCode.Escape) )
		    			{
						if(PlayerPrefs.GetString("SoundOn")=="True")  
							  	  	audio.PlayOneShot(buttonClick, 2.0f);
		    				isPause = true;
		    				// Audio is muted while paused. The pause-menu buttons set the volume
		    				// back to 1 when sound is on.
		    				AudioListener.volume=0;
		    				if(isAdsPause)
		    					isAdsPause=false;
		    			
		    			}
							
       }
       
       
       /// <summary>
       /// Carries out one shot for the selected weapon. Only the rocket branch yields, so the guns
       /// finish within the same frame.
       /// </summary>
       public virtual IEnumerator CameraJerk()
       {
       
       		if (SelWeapon == WEAPON_GUN)  
       		{
		   		SPlayerProperties.GunMachine.animation.Play("Fire");
		   		if(PlayerPrefs.GetString("SoundOn")=="True")  
					AudioSource.PlayClipAtPoint(FireSound , transform.position);
		   		// Example: with 1 round left, the round is spent and checked, playerGunBurst
		   		// becomes 0 and, outside the reload lockout with reserve above 0, ReloadWeapon
		   		// refills it to 30.
		   		if(playerGunBurst >0)
		   		{
		   			playerGunBurst -- ;
		   			checkHit();
		   		}	
		   		
		   		if(! (Time.time <= timeReload ) && playerGunBurst<=0 && countReload>0)
		   			ReloadWeapon();
		   	}
		   	
		   	if (SelWeapon == WEAPON_TT) 
		   	{
		   		
		   		// Rounds to the nearest whole second, e.g. 7.6 s gives 8. It shares the rocket
		   		// launcher's gate.
		   		DFireTime = (int)(Time.time + 0.5f);
		   		if(DplayerGunBurst >0)
		   		{
		   			SPlayerProperties.GunTT.animation.Play( "TTFire");
		   			AudioSource.PlayClipAtPoint(TTFireSound , transform.position);
		   			
		   			
		   			
		   			
		   			checkHit();
		   			DplayerGunBurst -- ;
		   			
		   			// The pistol reloads as soon as it is empty; it has no reserve to check.
		   			if(DplayerGunBurst<=0)
		   				ReloadWeapon();
		   			
		   		
		   					   			
		   		}
		   		
		   			// Returns the player to the Default layer after the pistol's raycast.
		   			gameObject.layer=2;
		       		gameObject.layer= LayerMask.NameToLayer ("Default") ;
		   	}
		   	
		   	
		   	
		   	if (SelWeapon == WEAPON_RL) 
		   	 {       	
		   	 
		   		// Releases the launcher's rocket physics, spends a rocket and spawns a copy of
		   		// rlRocket at its own pose. The force (-75, 75, 5000) is given in the player's
		   		// local space and converted to world space, so it pushes mostly forward.
		   		rocket.rigidbody.isKinematic=false;
	       		counterRL--;
	       		prefebRLPartical.gameObject.SetActive(true);
	       		firedRocket = (GameObject)Instantiate(rlRocket,rlRocket.transform.position,rlRocket.transform.rotation);
		       	firedRocket.rigidbody.AddForce(transform.TransformDirection(new Vector3(-75, 75, 5000)));
		       	
		       	// Lifts the character 0.035 above this object's current height as kick, keeping
		       	// the character's x and z.
		       	float lastY = transform.position.y +0.035f; 
				Vector3 pos = character.transform.position; 
				pos.y = lastY; 
				
		       	character.transform.position = pos; 
		       	
		       		if(rlGunBurst>0)
			   		{
			   			checkHit();
			   			print("true");
			   			rlGunBurst -- ;
			   		}
		   		
			   		// rlGunBurst is 1 per cycle, so every launch ends here: the visible rocket is
			   		// hidden, ReloadWeapon resets rlGunBurst to 1, and the rocket reappears one
			   		// second later.
			   		if(rlGunBurst<=0)
			   		{
			   			
			   			rlRocket.gameObject.SetActive(false);
			   			ReloadWeapon();
			   		
			   			rocket.rigidbody.isKinematic=true;
			   			
			   			yield return new WaitForSeconds(1);
			   		
			   			rlRocket.gameObject.SetActive(true);
			   			
			   				
			   		}
			   		
			   		
			   		
			   	// After the last rocket, the rocket is shown again by the wait above and then
			   	// hidden here for good.
			   	if(counterRL==0)
			   			rlRocket.gameObject.SetActive(false);
		   		
		   	}
		    
       
       }
       
		  
			/// <summary>
			/// Hides all three weapons, then shows the selected one. During the reload lockout the
			/// pistol and machine gun stay hidden until their button is pressed again after it
			/// ends. Choosing the pistol also stores SelectedGun = 1.
			/// </summary>
			public virtual void changeWeapon()
			 {	// Change weapon on Click
			 		SPlayerProperties.GunTT.SetActive(false);
			 		SPlayerProperties.GunMachine.SetActive(false);
			 		SPlayerProperties.RL.SetActive(false);
			 		isRL=false;
		    		if(SelWeapon == WEAPON_RL)
		    		{
		    			isRL=true;
		       			SPlayerProperties.RL.SetActive(true); 
		       			
		       				
		    		}
		    		
		    		if(SelWeapon == WEAPON_TT ) {
		    			
		    			if(! (Time.time <= timeReload ))
		    			{
		    				PlayerPrefs.SetInt("SelectedGun",1);
		    				PlayerPrefs.Save();
		       				SPlayerProperties.GunTT.SetActive(true);
		    			}
		    			
		   			 	}
		    			
		    	
		    	if(SelWeapon == WEAPON_GUN) {
		    		
		    		if(! (Time.time <= timeReload ))
						SPlayerProperties.GunMachine.SetActive(true); 
						
		    	}
		    		
    		  
			 }
			 
			  /// <summary>
			  /// Machine gun: 4-second lockout, 30 taken from the reserve, magazine refilled to 30.
			  /// Pistol: 8 rounds with no reserve cost. Rocket: particles off and one shot allowed
			  /// again.
			  /// </summary>
			  public virtual void ReloadWeapon()
			 {
			
		    		if(SelWeapon == WEAPON_GUN) {
		    			
		    			//Play reload Aniamtion
		    			if(PlayerPrefs.GetString("SoundOn")=="True")  
		       				AudioSource.PlayClipAtPoint(ReloadSound , transform.position);
		       			SPlayerProperties.GunMachine.animation.Play("Reload");
		       			timeReload = (int)Time.time +4;
		       			isReloadSec=true;
			   			countReload -= 30 ;
		       			playerGunBurst =30;
		       		}
		    		
		    		if(SelWeapon == WEAPON_TT) {
		    			
		    			//Play reload Aniamtion
		       			
		       			SPlayerProperties.GunTT.animation.Play("TTReload");
		       			DplayerGunBurst	=8;	
		       		}
		       		
		    		if(SelWeapon == WEAPON_RL) {
		    			
		    			prefebRLPartical.gameObject.SetActive(false);
		    			rlGunBurst	=	1;	
		       				
		       				
		       		}
			 }
			 
			  public virtual void checkHit()
			 {
			   // Check For Hit, Firing from his Position
         		Ray ray = Camera.main.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0));
         		
				
		   		if (Physics.Raycast (ray, out hit))
		   		{
		   			
		   			// Gun hits branch on the tag: enemy tags go to the handlers (PatrolEnemy
		   			// shares the rifle handler), surface tags spawn a short-lived effect at the
		   			// hit point. Dirt has no sound, and any other tag does nothing.
		   			if (SelWeapon == WEAPON_TT || SelWeapon == WEAPON_GUN)
		   			{
		   				Debug.DrawLine (transform.position, hit.point, Color.red);
		   				print(hit.collider.tag);
		   				switch (hit.collider.tag) 
		   				{
                    					   
                    			case "StaticEnemyRifle":
                    				HitStaticEnemyRifle();
                    				break;
                    			case "StaticEnemyGun":
                    				HitStaticEnemyGun();
                    				break;
                    			case "PatrolEnemy":
                    				HitStaticEnemyRifle();
                    				break;
                    				
                    			case "SniperLyingEnemy":
                    				HitSniperLyingEnemy();
                    				break;
                    				
                    			case "SniperEnemy":
                    				HitSniperEnemy();
                    				break;
                    				
                    			case "Metal":
                    				GameObject metalHit = (GameObject)Instantiate(metalEffect,hit.point,transform.rotation);
                    				Destroy(metalHit,1);
                    				AudioSource.PlayClipAtPoint(metalSound , transform.position);
                    				break;
                    				
                    			case "TankBody":
                    				GameObject tankHit = (GameObject)Instantiate(metalEffect,hit.point,transform.rotation);
                    				Destroy(tankHit,1);
                    				AudioSource.PlayClipAtPoint(metalSound , transform.position);
                    				break;
                    				
                    			case "Concrete":
                    				GameObject concreteHit = (GameObject)Instantiate(concreteEffect,hit.point,transform.rotation);
                    				Destroy(concreteHit,0.7f);
                    				AudioSource.PlayClipAtPoint(concreteSound , transform.position);
                    				break;
                    				
                    			case "Building":
                    				GameObject buildingHit = (GameObject)Instantiate(concreteEffect,hit.point,transform.rotation);
                    				Destroy(buildingHit,0.7f);
                    				AudioSource.PlayClipAtPoint(concreteSound , transform.position);
                    				break;
                    				
                    			case "Dirt":
                    				GameObject dirtHit = (GameObject)Instantiate(dirtEffect,hit.point,transform.rotation);
                    				Destroy(dirtHit,1);
                    				break;
                    				
                    			case "Health":
                    				// 999.9999 as a float stays below 1000, so the health bar
                    				// takes its scaled branch and shows about 194 px at SH 720.
                    				PlayerProperties.playerHealth = 999.9999f;
                    				hit.collider.gameObject.SetActive(false);
                    				break;
                    				
                    			case "Water":
                    				
                    				GameObject waterHit = (GameObject)Instantiate(waterEffect,hit.point,transform.rotation);
                    				AudioSource.PlayClipAtPoint(waterSound , transform.position);
                    				Destroy(waterHit,2);
                    				break;
                    				
		   				}
		   			}
		   			
		   			// Rocket hits: wall tags return at once, TankBody is destroyed after 3 s,
		   			// Building does nothing, and enemies are not handled.
		   			if(SelWeapon == WEAPON_RL)
		   			{
		   				Debug.DrawLine (transform.position, hit.point, Color.red);
						switch (hit.collider.tag) {
                    			case "wall1":
                    				return;
                    				
                    			case "wall2":
                    				return;
                    				
                    			case "wall3":
                    				return;
                    				
                    			case "TankBody":
                    				Destroy(hit.collider.gameObject,3f);
                    				HitTank();
                    				break;
                    				
                    			case "Building":
                    				break;
		   				}
		   			}
		   		}
			 	
			 	
			  }
			  
			  
			  
			  public virtual void CheckpointClear()
			  {
			  }
			  
			  
			  /// <summary>
			  /// Also used for PatrolEnemy. On a kill the collider is disabled so later rays pass
			  /// through. Random.Range(0, 2) on ints returns 0 or 1, so each of the two death
			  /// animations is picked half the time; the frozen rigidbody holds the body still
			  /// until it is destroyed.
			  /// </summary>
			  public virtual void HitStaticEnemyRifle()
			  {
			  	damageGO.SetActive(false);
			  	GameObject bloodSplash = (GameObject)Instantiate(bloodEffect,hit.point,transform.rotation);
			  	Destroy(bloodSplash,0.5f);
				enemyPower--;
				
				if(enemyPower == 0)
				{
					hit.collider.enabled = false;
					score +=10;
							if(UnityEngine.Random.Range(0,2)==1)
							{
								hit.collider.gameObject.animation["Daying_on_back"].layer=3;
								hit.collider.animation["Daying_on_back"].speed = 0.5f;
								hit.collider.gameObject.animation.Play("Daying_on_back");
								hit.collider.rigidbody.constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotationZ
											  			| RigidbodyConstraints.FreezeRotationY
											  			| RigidbodyConstraints.FreezeRotationX;
								Destroy(hit.collider.gameObject,2.3f);
								
							}
							else
							{
								PlayAudioClip(enemyDie2,hit.point , 1, 25);
								hit.collider.gameObject.animation["Daying_on_belt"].layer=4;
								hit.collider.animation["Daying_on_belt"].speed = 0.4f;
								hit.collider.gameObject.animation.Play("Daying_on_belt");
								hit.collider.rigidbody.constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotationZ
											   											| RigidbodyConstraints.FreezeRotationY
											   											| RigidbodyConstraints.FreezeRotationX;
											   											
								Destroy(hit.collider.gameObject,3.55f);
								
							}
							
					enemyPower = 2 ;
				}
					
			  }
			  
			  
			   /// <summary>
			   /// Same flow as HitStaticEnemyRifle with the MG death clips, but damageGO is hidden
			   /// only on a kill.
			   /// </summary>
			   public virtual void HitStaticEnemyGun()
			  {
			  	GameObject bloodSplash = (GameObject)Instantiate(bloodEffect,hit.point,transform.rotation);
			  	Destroy(bloodSplash,0.5f);
				enemyPower--;
				
				if(enemyPower == 0)
				{
					hit.collider.enabled = false;
					score +=10;
							if(UnityEngine.Random.Range(0,2)==1)
							{
								hit.collider.gameObject.animation["MG_Die_on_back"].layer=3;
								hit.collider.animation["MG_Die_on_back"].speed = 0.5f;
								hit.collider.gameObject.animation.Play("MG_Die_on_back");
								hit.collider.rigidbody.constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotationZ
											  			| RigidbodyConstraints.FreezeRotationY
											  			| RigidbodyConstraints.FreezeRotationX;
								
								Destroy(hit.collider.gameObject,2.3f);
								
							}
							else
							{
								
							
								PlayAudioClip(enemyDie2,hit.point , 1, 25);
								hit.collider.gameObject.animation["MG_Die_on_belt"].layer=4;
								hit.collider.animation["MG_Die_on_belt"].speed = 0.8f;
								hit.collider.gameObject.animation.Play("MG_Die_on_belt");
								hit.collider.rigidbody.constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotationZ
											   											| RigidbodyConstraints.FreezeRotationY
											   											| RigidbodyConstraints.FreezeRotationX;
								Destroy(hit.collider.gameObject,3.55f);
								
							}
					
					damageGO.SetActive(false);
					enemyPower = 2 ;
				}
				
			  	
			  }
			  
			  /// <summary>
			  /// Has a single death animation, played at 0.2 speed; the body is removed after 2 s.
			  /// </summary>
			  public virtual void HitSniperLyingEnemy()
			  {
			  	
			  	damageGO.SetActive(false);
			  	GameObject bloodSplash = (GameObject)Instantiate(bloodEffect,hit.point,transform.rotation);
			  	Destroy(bloodSplash,0.5f);

				
				enemyPower--;
				
				if(enemyPower == 0)
				{
					
					hit.collider.enabled = false;
					score +=10;
					
									hit.collider.gameObject.animation["Daying_lying"].layer=3;
									hit.collider.animation["Daying_lying"].speed = 0.2f;
									hit.collider.gameObject.animation.Play("Daying_lying");
									hit.collider.rigidbody.constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotationZ
															        			| RigidbodyConstraints.FreezeRotationY
																				| RigidbodyConstraints.FreezeRotationX;
									Destroy(hit.collider.gameObject,2f);

					
					enemyPower = 2 ;
				}
					
			  }
			  
			  
			  /// <summary>
			  /// Replaces the enemy with a ragdoll. Reading its rotation after Destroy still works
			  /// because Unity destroys objects at the end of the frame.
			  /// </summary>
			  public virtual void HitSniperEnemy()
			  {
			  	
			  	GameObject bloodSplash = (GameObject)Instantiate(bloodEffect,hit.point,transform.rotation);
			  	Destroy(bloodSplash,0.5f);
				enemyPower--;
				
				if(enemyPower == 0)
				{
					audio.PlayOneShot(enemyDie1[UnityEngine.Random.Range(0,enemyDie1.Length)]);
					hit.collider.enabled = false;
					score +=10;
					Destroy(hit.collider.gameObject);
					Instantiate(enemyRegdollPrefab,hit.point,hit.collider.gameObject.transform.rotation);
					damageGO.SetActive(false);
					enemyPower = 2 ;
				}
					
			  }
			  
			  
			  public virtual void HitTank()
			  {}
			  
			  
			  /// <summary>
			  /// Spawns smoke and fire at the last hit collider's pose, so it needs a fresh hit
			  /// from checkHit.
			  /// </summary>
			  public virtual void BuildingFire()
			  {
			  	Instantiate(prefabBuildingSmoke,hit.collider.transform.position,hit.collider.transform.rotation);
			  	Instantiate(prefabBuildingFire,hit.collider.transform.position,hit.collider.transform.rotation);
			  }
			  
			  
			  

			  
			  public virtual void ActivateNextZombiesCollection()
			  {
			  
			  	collectionActivation=true;
			  	zombieActive=false;
			  
			  }
			  
			  
			 
			 
			/// <summary>
			/// Re-invokes itself, so after Start's first call it keeps repeating every 15 s.
			/// </summary>
			public virtual void ForBirdsAudio()
        	{
        		isPlayBirdsAudio=true;
        		Invoke("ForBirdsAudio",15);
       		}
	        
			public virtual void ForCrowAudio()
			{
				isPlayCrowAudio=true;
				Invoke("ForCrowAudio",20);
			}
        
			public virtual void ForWindCrossingAudio()
        	{
        		isPlayWindCrossingAudio=true;
        		Invoke("ForWindCrossingAudio",9);
        	}
        	
        	/// <summary>
        	/// Setting health to 0 makes OnGUI's death branch show game over on its next pass.
        	/// </summary>
        	public virtual void GameEndWrongly()
        	{
        		PlayerProperties.playerHealth = 0;
        	} 
        	
        	public virtual void LevelExplosionTrue()
        	{
        		isPlayLevelExplosion=true;
        	}
        	
        	//Plays sound at given position  
    		public virtual  AudioSource PlayAudioClip( AudioClip clip,  Vector3 position,float volume, float distance)
    		{
        		
        		GameObject go = new GameObject("One shot audio");
       			go.transform.position=position;
       			AudioSource source = (AudioSource)go.AddComponent(typeof(AudioSource)); 
        		source.clip=clip; 
        		source.volume=volume; 
        		source.minDistance=distance; 
        		source.Play(); 
        		
        		audio.PlayOneShot(clip, 2.0f);
        		
        		Destroy (go, clip.length);
        		return source;
   	 		}
   	 		
   
		    /// <summary>
		    /// Starts the large handheld activity indicator before a scene load; the zero-second
		    /// yield ends the coroutine one frame later.
		    /// </summary>
		    public virtual IEnumerator Load() 
		    {
		     Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large); 
		     Handheld.StartActivityIndicator(); 
		
		     yield return new UnityEngine.WaitForSeconds(0);
			}
		
}
