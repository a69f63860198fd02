/*
 * Runs a main menu with three cameras, a settings dialog and a quit dialog, all drawn by OnGUI on
 * each GUI pass. Start makes mainCam the only active camera and normalises the "MusicOn" and
 * "SoundOn" PlayerPrefs strings to "True" or "False". LoadMyResources then fills the private
 * textures from Resources by name. OnGUI picks a view from isQuit, isSetting and isHelp: the main
 * buttons, the settings dialog or the quit confirmation, with isQuit toggled by Escape in Update.
 * Main-menu clicks play a sound only when "SoundOn" is "True", while Update maps "MusicOn" to the
 * global listener volume every frame.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class PlayButton : MonoBehaviour
{

    /// <summary>
    /// Only one of these three cameras is active at a time. Start activates mainCam, and two menu
    /// buttons swap to weaponCam or ArmyweaponCam.
    /// </summary>
    public GameObject mainCam;
    public GameObject weaponCam;
    public GameObject ArmyweaponCam;

    /// <summary>
    /// Private textures are filled by LoadMyResources at the end of Start, and a name not found in
    /// a Resources folder leaves its field null.
    /// </summary>
    Texture missionBtn;

    public Texture background;
    Texture musicOnText;
    Texture musicOffText;
    Texture texShare;
    Texture texApp;
    Texture texSoundOn;
    Texture texSoundOff;
    Texture texQuit;
    Texture texTryMe;
    Texture texDialogue;
    Texture texCancel;
    Texture texHelp;
    public Texture MainTitle;
    public Texture GameMenuBack;
    public GUISkin mySkin;
    /// <summary>
    /// Screen size is captured once in Start. The button rectangles use these values, while the
    /// background and title draws in OnGUI read Screen directly.
    /// </summary>
    float SW, SH;
    /// <summary>
    /// An instance field, so each PlayButton keeps its own quit state.
    /// </summary>
    bool isQuit;
    bool istexTryMe;
    public bool isSetting;
    public bool isHelp;
    public AudioClip buttonClick;
    Rect rectTryMe;

    /// <summary>
    /// istexTryMe is private, so serialisation does not replace this value.
    /// </summary>
    public PlayButton()
    {
        istexTryMe = true;
    }

    public virtual void Start()
    {
        // Screen size is read once here, so the button layout keeps the size seen at start.
        SW = Screen.width;
        SH = Screen.height;
        rectTryMe = new Rect(0, Screen.height - Screen.height * 0.256f, Screen.height * 0.256f, Screen.height * 0.256f);
        // Activating mainCam alone means the menu always starts on that view, whatever active
        // state the cameras had in the scene.
        mainCam.SetActive(true);
        weaponCam.SetActive(false);
        ArmyweaponCam.SetActive(false);
        // Sound Initials
        if (PlayerPrefs.GetString("MusicOn") == "False")
        {
            PlayerPrefs.SetString("MusicOn", "False");
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetString("MusicOn", "True");
            PlayerPrefs.Save();
        }
        if (PlayerPrefs.GetString("SoundOn") == "False")
        {
            PlayerPrefs.SetString("SoundOn", "False");
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetString("SoundOn", "True");
            PlayerPrefs.Save();
        }
        // The textures loaded here are used by the settings and quit dialogs. The main buttons
        // draw through skin styles instead.
        LoadMyResources();
    }
    public virtual void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
            isQuit = !isQuit;
        // AudioListener.volume is global, so music off mutes every source, including click sounds
        // played while "SoundOn" is "True".
        if (PlayerPrefs.GetString("MusicOn") == "True")
            AudioListener.volume = 1;
        if (PlayerPrefs.GetString("MusicOn") == "False")
            AudioListener.volume = 0;
    }
    public virtual void OnGUI()
    {
        GUI.skin = mySkin;

        // The background uses the live Screen size, while the buttons use the SW and SH captured
        // at start.
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), background);
        if (!isQuit)
        {
            // With isHelp true and isSetting false, neither branch runs, so only the background is
            // drawn.
            if (!isSetting && !isHelp)
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.01f, Screen.height * 0.05f, Screen.width * 0.6f, Screen.height * 0.25f), MainTitle);
                GUI.DrawTexture(new Rect(Screen.width * 0.68f, Screen.height * 0.05f, Screen.width * 0.3f, Screen.height * 0.9f), GameMenuBack);

                // Width and height come from SH (0.30 and 0.1 of screen height) and only the
                // position from SW, so buttons keep a 3:1 shape. At 1920x1080 this one sits at
                // (1363.2, 270) and measures 324 by 108.
                if (GUI.Button(new Rect(SW * 0.71f, SH * 0.25f, SH * 0.30f, SH * 0.1f), string.Empty, mySkin.customStyles[0]))
                {
                    StartCoroutine(Load());
                    // Scene 3 is chosen by build index. The coroutine started just above only
                    // starts the activity indicator.
                    Application.LoadLevel(3);

                    AddsMyAll.addCallAll();
                    
                    if (PlayerPrefs.GetString("SoundOn") == "True")
                        audio.PlayOneShot(buttonClick, 2);
                }
               
                // The x positions alternate between 0.71 and 0.81 of screen width, giving a
                // staggered column of buttons.
                if (GUI.Button(new Rect(SW * 0.81f, SH * 0.35f, SH * 0.30f, SH * 0.1f), string.Empty, mySkin.customStyles[4]))
                {
                    if (PlayerPrefs.GetString("SoundOn") == "True")
                        audio.PlayOneShot(buttonClick, 2);
                    // Makes ArmyweaponCam the only active camera. The button below does the same
                    // for weaponCam.
                    mainCam.SetActive(false);
                    weaponCam.SetActive(false);
                    ArmyweaponCam.SetActive(true);
                }
                if (GUI.Button(new Rect(SW * 0.71f, SH * 0.45f, SH * 0.30f, SH * 0.1f), string.Empty, mySkin.customStyles[5]))
                {
                    if (PlayerPrefs.GetString("SoundOn") == "True")
                        audio.PlayOneShot(buttonClick, 2);
                    mainCam.SetActive(false);
                    weaponCam.SetActive(true);
                    ArmyweaponCam.SetActive(false);
                }
                if (GUI.Button(new Rect(SW * 0.81f, SH * 0.57f, SH * 0.30f, SH * 0.1f), string.Empty, mySkin.customStyles[3]))
                {
                    if (PlayerPrefs.GetString("SoundOn") == "True")
                        audio.PlayOneShot(buttonClick, 2);
                    // Setting this hides the main buttons on the next GUI pass, because the branch
                    // above requires isSetting to be false.
                    isSetting = true;
                }
                if (GUI.Button(new Rect(SW * 0.71f, SH * 0.67f, SH * 0.30f, SH * 0.1f), string.Empty, mySkin.customStyles[7]))
                {
                    if (PlayerPrefs.GetString("SoundOn") == "True")
                        audio.PlayOneShot(buttonClick, 2);

                    // Unlike Menu1, this opens the link in the editor too.
                    Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample%20Developer&hl=en");
                }
            }
            else if (isSetting)
            {
                // The cancel button clears isSetting to return to the main buttons. The two
                // toggles write their flags straight to PlayerPrefs.
                GUI.DrawTexture(new Rect(SW * 0.25f, SH * 0.3f, SW * 0.5f, SH * 0.421f), texDialogue);
                if (GUI.Button(new Rect(SW * 0.72f, SH * 0.255f, SH * 0.09f, SH * 0.09f), texCancel, mySkin.customStyles[2]))
                    isSetting = false;
                if (PlayerPrefs.GetString("MusicOn") == "True")
                {
                    if (GUI.Button(new Rect(SW * 0.3f, SH * 0.48f, SH * 0.30f, SH * 0.1f), musicOnText, mySkin.customStyles[2]))
                    {
                        PlayerPrefs.SetString("MusicOn", "False");
                        PlayerPrefs.Save();
                    }
                }
                else
                {
                    if (GUI.Button(new Rect(SW * 0.3f, SH * 0.48f, SH * 0.30f, SH * 0.1f), musicOffText, mySkin.customStyles[2]))
                    {
                        // This click plays without checking "SoundOn". The listener volume still
                        // follows "MusicOn" and is set in Update.
                        audio.PlayOneShot(buttonClick, 2);
                        PlayerPrefs.SetString("MusicOn", "True");
                        PlayerPrefs.Save();
                    }
                }
                if (PlayerPrefs.GetString("SoundOn") == "True")
                {
                    if (GUI.Button(new Rect(SW * 0.53f, SH * 0.48f, SH * 0.30f, SH * 0.1f), texSoundOn, mySkin.customStyles[2]))
                    {
                        PlayerPrefs.SetString("SoundOn", "False");
                        PlayerPrefs.Save();
                    }
                }
                else
                {
                    if (GUI.Button(new Rect(SW * 0.53f, SH * 0.48f, SH * 0.30f, SH * 0.1f), texSoundOff, mySkin.customStyles[2]))
                    {
                        audio.PlayOneShot(buttonClick, 2);
                        PlayerPrefs.SetString("SoundOn", "True");
                        PlayerPrefs.Save();
                    }
                }
            }
        }
        else
        {
            GUI.DrawTexture(new Rect(SW * 0.25f, SH * 0.3f, SW * 0.5f, SH * 0.421f), texQuit);
            // The left button quits the application and the right one closes the dialog. Both sit
            // at 0.61 of screen height, e.g. y = 658.8 on a 1080 px screen.
            if (GUI.Button(new Rect(SW * 0.269f, SH * 0.33f + SH * 0.28f, SH * 0.15f, SH * 0.08f), string.Empty, mySkin.customStyles[2]))
                Application.Quit();
            if (GUI.Button(new Rect(SW * 0.650f, SH * 0.33f + SH * 0.28f, SH * 0.15f, SH * 0.08f), string.Empty, mySkin.customStyles[2]))
                isQuit = false;
        }
    }
    public virtual void LoadMyResources()
    {
        // Each name is looked up across Resources folders. Casting a null result gives null, so a
        // missing asset leaves the field empty instead of throwing.
        missionBtn = (Texture)Resources.Load("Play", typeof(Texture));
        musicOnText = (Texture)Resources.Load("Music_On_Btn", typeof(Texture));
        musicOffText = (Texture)Resources.Load("Music_Off_Btn", typeof(Texture));
        texShare = (Texture)Resources.Load("Share_Btn", typeof(Texture));
        texApp = (Texture)Resources.Load("more_apps_btn", typeof(Texture));
        texSoundOn = (Texture)Resources.Load("Sound_On_Btn", typeof(Texture));
        texSoundOff = (Texture)Resources.Load("Sound_Off_Btn", typeof(Texture));
        texQuit = (Texture)Resources.Load("texQuit", typeof(Texture));
        texTryMe = (Texture)Resources.Load("texTryMe", typeof(Texture));
        texDialogue = (Texture)Resources.Load("Dialogue", typeof(Texture));
        texCancel = (Texture)Resources.Load("cancel", typeof(Texture));
        texHelp = (Texture)Resources.Load("texHelp", typeof(Texture));
    }
    public virtual IEnumerator Load()
    {
        // Starts the large handheld activity indicator. The zero-second wait resumes a frame
        // later, and the coroutine then ends.
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
        yield return new WaitForSeconds(0);
    }
    public virtual void Main()
    {
		
    }
}
