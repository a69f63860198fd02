/*
 * Draws a full-screen menu with immediate-mode GUI: music and sound toggles, a play button that
 * loads scene 1, a link button, and a quit confirmation that Escape opens and closes. The music
 * and sound choices live in PlayerPrefs as the strings "True" and "False". Start normalises them,
 * OnGUI flips them when a toggle is clicked, and Update turns the music flag into the global
 * listener volume every frame. Every layout rectangle is a fraction of the screen size captured in
 * Start.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class Menu1 : MonoBehaviour
{

    public Texture musicOnText;
    public Texture musicOffText;
    public Texture texSoundOn;
    public Texture texSoundOff;
    public Texture texQuit;
    public Texture BG;
    public Texture soundPop;
    public Texture closebuttondialog;
    public GUISkin mySkin;
    public GameObject textur;
    /// <summary>
    /// Screen width and height in pixels, set once in Start. OnGUI multiplies them by fractions; at
    /// 1920x1080 the music toggle sits at (1536, 756) and measures 326.4 by 140.4.
    /// </summary>
    float SW, SH;
    bool soundSetting;
    /// <summary>
    /// Static, so the quit-dialog state is shared by every instance of this class and is left alone
    /// by Unity serialisation.
    /// </summary>
    [System.NonSerialized]
    public static bool isQuit;
    bool istexTryMe;
    public AudioClip buttonClick;
    public bool closeDialog;
    Rect rectTryMe;
    /// <summary>
    /// Unity serialisation runs after this constructor, so the Inspector value of the public
    /// closeDialog replaces the true set here. The private istexTryMe keeps its value.
    /// </summary>
    public Menu1()
    {
        istexTryMe = true;
        closeDialog = true;
    }

    public virtual void Start()
    {
        // Screen size is read once here, so the layout keeps the size seen at start and does not
        // follow later resolution changes.
        SW = Screen.width;
        SH = Screen.height;
        // Bottom-left square whose side is 25.6% of screen height, e.g. 276.48 px on a 1080 px
        // tall screen.
        rectTryMe = new Rect(0, Screen.height - Screen.height * 0.256f, Screen.height * 0.256f, Screen.height * 0.256f);
        // Time.timeScale is global and survives scene loads, so it is reset to normal speed here.
        Time.timeScale = 1;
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
        LoadMyResources();
    }
    public virtual void Update()
    {
		rigidbody.constraints = RigidbodyConstraints.None;
        // Escape toggles the quit dialog, and a second press closes it again.
        if (Input.GetKeyDown(KeyCode.Escape))
            isQuit = !isQuit;
        // The music flag drives AudioListener.volume, which scales every sound, so music off also
        // silences click sounds. The sound flag is not read here.
        if (PlayerPrefs.GetString("MusicOn") == "True")
            AudioListener.volume = 1;
        if (PlayerPrefs.GetString("MusicOn") == "False")
            AudioListener.volume = 0;
    }
    public virtual void OnGUI()
    {
        GUI.skin = mySkin;
        // The background is drawn first on every GUI event so the buttons render above it.
        GUI.DrawTexture(new Rect(SW * 0, SH * 0, SW * 1, SH * 1), BG);
        if (!isQuit)
        {

            // Each toggle shows the texture for the current state and flips the stored string on
            // click. The new texture appears on the next GUI pass and the volume change on the
            // next Update.
            if (PlayerPrefs.GetString("MusicOn") == "True")
            {
                if (GUI.Button(new Rect(SW * 0.8f, SH * 0.7f, SW * 0.17f, SH * 0.13f), musicOnText, mySkin.customStyles[0]))
                {
                    PlayerPrefs.SetString("MusicOn", "False");
                    PlayerPrefs.Save();
                }
            }
            else
            {
                if (GUI.Button(new Rect(SW * 0.8f, SH * 0.7f, SW * 0.17f, SH * 0.13f), musicOffText, mySkin.customStyles[0]))
                {
                    PlayerPrefs.SetString("MusicOn", "True");
                    PlayerPrefs.Save();
                }
            }

            if (PlayerPrefs.GetString("SoundOn") == "True")
            {
                if (GUI.Button(new Rect(SW * 0.72f, SH * 0.7f, SW * 0.17f, SH * 0.13f), texSoundOn, mySkin.customStyles[0]))
                {
                    PlayerPrefs.SetString("SoundOn", "False");
                    PlayerPrefs.Save();
                }
            }
            else
            {
                if (GUI.Button(new Rect(SW * 0.72f, SH * 0.7f, SW * 0.17f, SH * 0.13f), texSoundOff, mySkin.customStyles[0]))
                {
                    // The click plays only when turning sound back on. Its loudness still follows
                    // the music flag through the listener volume.
                    audio.PlayOneShot(buttonClick, 2);
                    PlayerPrefs.SetString("SoundOn", "True");
                    PlayerPrefs.Save();
                }
            }

			// This button is drawn only while closeDialog is true. Once clicked, it stays hidden
			// until something sets the flag again.
			if(closeDialog && GUI.Button(new Rect(SW * 0.73f,SH * 0.21f,SW*0.04f,SH*0.06f), string.Empty,mySkin.customStyles[0]))
			{
				closeDialog = false;
				soundSetting = false;
			}
            if (GUI.Button(new Rect(SW * 0.7f, SH * 0.35f, SW * 0.15f, SH * 0.12f), string.Empty, mySkin.customStyles[1]))
            {
                StartCoroutine(Load());
                // Scene 1 is chosen by build index, so reordering the build settings changes which
                // scene opens.
                Application.LoadLevel(1);

				AddsMyAll.addCallAll();
				 
                audio.PlayOneShot(buttonClick, 2);
            }
            if (GUI.Button(new Rect(SW * 0.7f, SH * 0.5f, SW * 0.15f, SH * 0.12f), string.Empty, mySkin.customStyles[2]))
            {
                // The link is not opened when running in the Windows editor.
                if (Application.platform != RuntimePlatform.WindowsEditor)
                    Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Developer&hl=en");
            }
        }
        else
        {
            GUI.DrawTexture(new Rect(SW * 0.25f, SH * 0.3f, SW * 0.5f, SH * 0.421f), texQuit);
            // Both width and height use SH, so these buttons keep the same shape on any aspect
            // ratio. Application.Quit has no effect in the editor.
            if (GUI.Button(new Rect(SW * 0.27f, SH * 0.218f + SH * 0.4f, SH * 0.125f, SH * 0.065f), string.Empty, mySkin.customStyles[0]))
                Application.Quit();
            if (GUI.Button(new Rect(SW * 0.65f, SH * 0.22f + SH * 0.4f, SH * 0.125f, SH * 0.065f), string.Empty, mySkin.customStyles[0]))
                isQuit = false;
            print("Yes button clicked");
        }
    }
    public virtual void LoadMyResources()
    {
    }
    public virtual IEnumerator Load()
    {
        // Starts the handheld activity indicator in its large style. The zero-second wait resumes
        // a frame later, and the coroutine then ends.
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
        yield return new WaitForSeconds(0);
    }
    public virtual void Main()
    {
		
    }
}
