/*
 * Drives the menu scenes through screen clicks, key presses and waits after Play.Start. The tests
 * check which menu cameras and showcase weapons are active, the MusicOn and SoundOn strings in
 * PlayerPrefs together with the listener volume, the quit dialog, and the scene loaded next. Log
 * lines are counted to check ad requests and click sounds.
 */
using UnityEngine;
using Xunit;

/// <summary>The main menu with its weapon showcase, the single-screen menu and level selection.</summary>
public class MenuTests
{
    /// <summary>
    /// Reads the cameras in the order mainCam, weaponCam, ArmyweaponCam.
    /// </summary>
    static bool[] Cameras(PlayButton menu) => new[] { menu.mainCam.activeSelf, menu.weaponCam.activeSelf, menu.ArmyweaponCam.activeSelf };

    [Fact]
    public void MainMenuSwitchesViewsTogglesSettingsAndPlaysLevel3()
    {
        Play.Start(0);
        var menu = Play.Find<PlayButton>();
        Scenes.Click(1500, 540);
        Assert.Equal(new[] { false, true, false }, Cameras(menu));
        Scenes.Click(1700, 430);
        Assert.Equal(new[] { false, false, true }, Cameras(menu));

        // Opens the settings panel; the clicks that follow toggle music, sound and then music
        // again.
        Scenes.Click(1700, 660);
        Scenes.Click(700, 570);
        // Music off must be stored as the string False and must set the listener volume to 0.
        Assert.Equal(("False", 0f), (PlayerPrefs.GetString("MusicOn"), AudioListener.volume));
        Scenes.Click(1100, 570);
        Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
        Scenes.Click(700, 570);
        Assert.Equal(("True", 1f), (PlayerPrefs.GetString("MusicOn"), AudioListener.volume));
        Scenes.Click(1420, 320);
        Assert.False(menu.isSetting);

        // Playing from the main menu loads scene 3 and makes exactly one ad request.
        Scenes.Click(1500, 320);
        Assert.Equal(3, Application.loadedLevel);
        Assert.Equal(1, Play.Logged("ad requested"));
    }

    [Fact]
    public void WeaponShowcaseShowsEachWeaponTurningAndGoesBack()
    {
        Play.Start(0);
        var showcase = Play.Find<Waeponcam>();
        bool[] Shown() => new[] { showcase.Rocket.activeSelf, showcase.Ak.activeSelf, showcase.Gun.activeSelf };
        Scenes.Click(1500, 540);
        // The first click only switches to the weapon camera and shows no weapon; the second shows
        // Rocket.
        Assert.Equal(new[] { false, false, false }, Shown());
        Scenes.Click(1500, 540);
        Assert.Equal(new[] { true, false, false }, Shown());
        Scenes.Click(1700, 600);
        Assert.Equal(new[] { false, true, false }, Shown());
        Scenes.Click(1500, 710);
        Assert.Equal(new[] { false, false, true }, Shown());

        var turned = showcase.Gun.transform.eulerAngles.y;
        Scenes.Wait(2);
        // The shown gun must turn about 10 degrees around y in 2 s.
        Assert.InRange(showcase.Gun.transform.eulerAngles.y - turned, 9.5f, 10.5f);

        Scenes.Click(300, 150);
        Assert.Equal(new[] { true, false, false }, Cameras(Play.Find<PlayButton>()));
        Assert.False(showcase.Gun.activeSelf);
    }

    [Fact]
    public void SingleScreenMenuTogglesMusicQuitDialogAndPlays()
    {
        Play.Start(6);
        Scenes.Wait(0.1f);
        Scenes.Click(1800, 800);
        Assert.Equal(("False", 0f), (PlayerPrefs.GetString("MusicOn"), AudioListener.volume));

        Scenes.Key(KeyCode.Escape);
        Assert.True(Play.Drawn("texQuit"));
        Scenes.Click(1300, 700);
        // This click closes the quit dialog without quitting the program.
        Assert.False(Menu1.isQuit);
        Assert.False(Engine.Quitted);

        Scenes.Click(1450, 440);
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(1, Play.Logged("ad requested"));
    }

    [Fact]
    public void LevelSelectionUnlocksLevel2AndLoadsLevels()
    {
        Play.Start(1);
        Scenes.Click(950, 450);
        Assert.Equal(1, Application.loadedLevel);
        // With no cleared level 1 the click stays in scene 1 and the lock is drawn; once
        // level1cleared is true, the same click loads scene 3.
        Assert.True(Play.Drawn("level2lock"));
        PlayerPrefs.SetString("level1cleared", "true");
        Scenes.Click(950, 450);
        Assert.Equal(3, Application.loadedLevel);

        // Reloading scene 1 directly instead of through Play.Start keeps the PlayerPrefs that were
        // just set.
        Engine.LoadScene(1);
        Scenes.Click(750, 450);
        Assert.Equal(2, Application.loadedLevel);
        Engine.LoadScene(1);
        Scenes.Click(100, 90);
        Assert.Equal(0, Application.loadedLevel);
    }

    [Theory]
    [InlineData(null, "True")]
    [InlineData("False", "False")]
    public void MusicAndSoundDefaultToOnAndStayOff(string stored, string expected)
    {
        Play.Start(0);
        if (stored != null)
        {
            PlayerPrefs.SetString("MusicOn", stored);
            PlayerPrefs.SetString("SoundOn", stored);
        }
        Scenes.Wait(0.1f);
        Assert.Equal((expected, expected), (PlayerPrefs.GetString("MusicOn"), PlayerPrefs.GetString("SoundOn")));
    }

    [Theory]
    [InlineData("True", 1)]
    [InlineData("False", 0)]
    public void ClickSoundPlaysOnlyWhenSoundIsOn(string soundOn, int clicks)
    {
        Play.Start(0);
        Scenes.Wait(0.1f);
        // Set after the first frame has run, so this value replaces the default when the click is
        // handled.
        PlayerPrefs.SetString("SoundOn", soundOn);
        Scenes.Click(1700, 430);
        Assert.Equal(clicks, Play.Logged("sound buttonClick"));
    }
}
