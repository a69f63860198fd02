/*
 * Drives the battle scenes from outside: each test starts a scene with Play.Start, which first
 * restores the scripts' static fields to their launch values, then feeds key presses, screen
 * clicks and waits through Scenes, and reads back what the scripts left behind. The readouts are
 * PlayerPrefs, the scripts' static fields, component fields, counted log lines and the GUI entries
 * drawn. Some tests move the player, start enemy death animations or add a pickup by hand to reach
 * a case quickly. Because Play.Start runs before each test's actions, no test relies on what an
 * earlier test left.
 */
using UnityEngine;
using Xunit;

/// <summary>The battle levels: the player's weapons, pause and game over, the enemies and level end.</summary>
public class BattleTests
{
    static readonly Vector3 Origin = new Vector3(0, 0, 0);

    /// <summary>
    /// Reads the weapons in the order GunTT, GunMachine, RL, the order of the expected arrays in
    /// WeaponChangeShowsOnlyTheChosenWeapon.
    /// </summary>
    static bool[] Weapons(PlayerProperties properties) => new[] { properties.GunTT.activeSelf, properties.GunMachine.activeSelf, properties.RL.activeSelf };

    /// <summary>
    /// Runs once for each row: scene 2 must save level1cleared and lead to scene 3, and scene 3
    /// must save level2cleared and lead to scene 4.
    /// </summary>
    [Theory]
    [InlineData(2, "level1cleared", 3)]
    [InlineData(3, "level2cleared", 4)]
    public void ClearedLevelSavesProgressRequestsOneAdAndGoesNext(int scene, string cleared, int next)
    {
        Play.Start(scene);
        Scenes.Key(KeyCode.F, 240);
        // Progress is still unsaved when the presses end and is saved only after the following
        // wait, so the saving is checked as delayed rather than immediate.
        Assert.Equal("", PlayerPrefs.GetString(cleared));
        Scenes.Wait(4);
        Assert.Equal("true", PlayerPrefs.GetString(cleared));
        // Log lines are counted exactly, so a second ad request in the same clear fails here.
        Assert.Equal(1, Play.Logged("ad requested"));
        Scenes.Click(1300, 480);
        Assert.Equal(next, Application.loadedLevel);
    }

    [Fact]
    public void TwoHitsKillTheEnemyAheadForTenPoints()
    {
        Play.Start(2);
        var enemy = GameObject.Find("StaticEnemyRifle");
        Scenes.Key(KeyCode.F, 1);
        Assert.Equal("Score : 0", Play.Label("Score"));
        // One press leaves the score at 0, and the kill only scores after the further presses, so
        // a single hit must not be enough.
        Scenes.Key(KeyCode.F, 69);
        Assert.Equal("Score : 10", Play.Label("Score"));
        // On death the enemy's collider goes off at once, but the object itself stays alive for a
        // while.
        Assert.False(enemy.GetComponent<CapsuleCollider>().enabled);
        Assert.True(enemy);
        Scenes.Wait(3.6f);
        // The implicit bool of Object turns false once the object is destroyed, so this shows the
        // body is removed within the 3.6 s wait.
        Assert.False(enemy);
    }

    [Fact]
    public void PauseMutesUntilResumeAndGameOverSavesBestScoreThenRestarts()
    {
        Play.Start(2);
        Scenes.Key(KeyCode.Escape);
        Assert.Equal((true, 0f), (PlayerFire.isPause, AudioListener.volume));
        // Resuming must also restore the listener volume that pausing set to 0.
        Scenes.Click(900, 480);
        Assert.Equal((false, 1f), (PlayerFire.isPause, AudioListener.volume));
        var fire = Play.Find<PlayerFire>();
        // After resume the joystick and touch pad are shown again.
        Assert.True(fire.JoystickBG.activeSelf && fire.JoystickGameObj.activeSelf && fire.touchPad.activeSelf);

        // The pistol puts the player back in the enemies' reach after each shot.
        Scenes.Click(150, 270);
        Scenes.Key(KeyCode.F, 70);
        Scenes.Wait(45);
        Assert.True(PlayerProperties.playerHealth <= 0);
        Assert.True(Play.Drawn("gameOver"));
        // The single kill's 10 points become the saved best score when the game is over.
        Assert.Equal(10, PlayerPrefs.GetInt("bestScore"));

        Scenes.Click(700, 750);
        // Two loads of scene 2 are expected: the one made by Play.Start and the restart from this
        // click.
        Assert.Equal(2, Play.Logged("scene 2 loaded"));
        // Health is back at its full 1000 after the restart.
        Assert.Equal(1000, PlayerProperties.playerHealth);
    }

    [Fact]
    public void GameOverBelowTheSavedBestLeavesTheBest()
    {
        Play.Start(2);
        // Set after Play.Start, so the game-over check compares against this stored best of 50.
        PlayerPrefs.SetInt("bestScore", 50);
        Scenes.Click(150, 270);
        Scenes.Key(KeyCode.F, 70);
        Scenes.Wait(45);
        Assert.True(Play.Drawn("gameOver"));
        // A final score of 10 is below 50, so the stored best must stay and the label must show
        // it.
        Assert.Equal(50, PlayerPrefs.GetInt("bestScore"));
        Assert.Equal("Best   : 50", Play.Label("Best"));
    }

    [Fact]
    public void EnemyInReachClosesInAndItsAttackLowersHealth()
    {
        Play.Start(2);
        var enemy = GameObject.Find("StaticEnemyRifle").transform;
        Scenes.Wait(3);
        // Within 3 s the enemy has come to between 4.8 and 5 units from the origin.
        Assert.InRange(Vector3.Distance(enemy.position, Origin), 4.8f, 5);
        // Health has dropped below 1000 but stays above 900 after the first seconds of attack.
        Assert.InRange(PlayerProperties.playerHealth, 900, 999);
    }

    [Fact]
    public void AttackTakesTheSameHealthASecondAtTwiceTheFrameRate()
    {
        Play.Start(2);
        Scenes.Wait(3);
        var health = PlayerProperties.playerHealth;
        Scenes.Wait(1);
        var lossAtSixty = health - PlayerProperties.playerHealth;
        // Frames of 1/120 s, as on a machine that runs 120 a second; 120 of them make a second.
        Time.timeScale = 0.5f;
        health = PlayerProperties.playerHealth;
        Scenes.Wait(2);
        // The precision argument rounds both losses to one decimal place before comparing, so
        // small float drift between the two frame rates is allowed.
        Assert.Equal(lossAtSixty, health - PlayerProperties.playerHealth, 1);
    }

    [Fact]
    public void EnemiesDyingInReachStopHurtingThePlayer()
    {
        Play.Start(4);
        Scenes.Wait(3);
        // Both enemies are made to play their dying animations while within reach of the player.
        GameObject.Find("StaticEnemyRifle").animation.Play("Daying_on_belt");
        GameObject.Find("StaticEnemyGun").animation.Play("MG_Die_on_back");
        var health = PlayerProperties.playerHealth;
        Scenes.Wait(1);
        // Health may not change at all in the second after both death animations start.
        Assert.Equal(health, PlayerProperties.playerHealth);
    }

    [Fact]
    public void EnemyAttackStillLowersHealthAfterTheMachineGunFires()
    {
        Play.Start(4);
        Scenes.Key(KeyCode.F, 1);
        // A single machine-gun shot comes first, then the enemy's attack must still lower health.
        Scenes.Wait(3);
        Assert.True(PlayerProperties.playerHealth < 1000);
    }

    [Fact]
    public void AttackAiStaysOffUntilThePlayerIsWithinAttackDistance()
    {
        Play.Start(2);
        var player = GameObject.Find("Player").transform;
        var activation = GameObject.Find("StaticEnemyRifle").GetComponent<EnemyScriptActiveDeactive1>();
        // At z = -15 the player is outside attack distance: the attack AI must stay off, patrol
        // stays on and the enemy holds at z = 10.
        player.position = new Vector3(0, 0, -15);
        Scenes.Wait(1);
        Assert.Equal((false, true), (activation.AIscript.enabled, activation.patrolScript.enabled));
        Assert.Equal(10, activation.enemy.position.z);
        // Moving to z = -5 brings the player within attack distance, so within 0.1 s the attack AI
        // must switch on and patrol off.
        player.position = new Vector3(0, 0, -5);
        Scenes.Wait(0.1f);
        Assert.Equal((true, false), (activation.AIscript.enabled, activation.patrolScript.enabled));
    }

    [Fact]
    public void MachineGunReloadsFromTheReserveAndStopsWhenItIsSpent()
    {
        Play.Start(4);
        var fire = Play.Find<PlayerFire>();
        Scenes.Key(KeyCode.F, 1860);
        // The long hold must give exactly 30 shots and one reload.
        Assert.Equal((30, 1), (Play.Logged("sound FireSound"), Play.Logged("sound ReloadSound")));
        // After that reload the burst count is back at 30 and countReload holds 60.
        Assert.Equal((30, 60), (fire.playerGunBurst, fire.countReload));

        // With an empty reserve and one round left, the weapon can fire that round and then must
        // stop.
        fire.countReload = 0;
        fire.playerGunBurst = 1;
        Scenes.Key(KeyCode.F, 300);
        var shots = Play.Logged("sound FireSound");
        Scenes.Key(KeyCode.F, 120);
        // The extra presses add no fire sounds and leave the burst count at 0.
        Assert.Equal((0, shots), (fire.playerGunBurst, Play.Logged("sound FireSound")));
    }

    [Fact]
    public void PistolRefillsItselfAfterEightRounds()
    {
        Play.Start(4);
        var fire = Play.Find<PlayerFire>();
        Scenes.Click(150, 270);
        Scenes.Key(KeyCode.F, 460);
        // Eight pistol shots are heard during the hold.
        Assert.Equal(8, Play.Logged("sound TTFireSound"));
        // The pistol's count is back at 8 without any reserve being used, and its reload animation
        // is playing.
        Assert.Equal(8, fire.DplayerGunBurst);
        Assert.True(fire.SPlayerProperties.GunTT.animation.IsPlaying("TTReload"));
    }

    [Fact]
    public void RocketLauncherFiresOneRocketASecondAndClicksEmptyOnlyAtZero()
    {
        Play.Start(4);
        var fire = Play.Find<PlayerFire>();
        Scenes.Click(150, 450);
        Scenes.Key(KeyCode.F, 150);
        // After the first presses five rockets remain and no empty click has sounded.
        Assert.Equal((5, 0), (fire.counterRL, Play.Logged("sound EmptyBurstSound")));
        Scenes.Key(KeyCode.F, 420);
        // Once the launcher reaches 0, the further presses give exactly two empty clicks.
        Assert.Equal((0, 2), (fire.counterRL, Play.Logged("sound EmptyBurstSound")));
    }

    [Fact]
    public void WeaponChangeShowsOnlyTheChosenWeapon()
    {
        Play.Start(4);
        var properties = Play.Find<PlayerProperties>();
        Scenes.Click(150, 450);
        Assert.Equal(new[] { false, false, true }, Weapons(properties));
        Scenes.Click(150, 270);
        Assert.Equal(new[] { true, false, false }, Weapons(properties));
        Scenes.Click(150, 600);
        Assert.Equal(new[] { false, true, false }, Weapons(properties));
    }

    [Fact]
    public void ShootingAHealthPickupRestoresHealth()
    {
        Play.Start(4);
        Scenes.Wait(3);
        Assert.True(PlayerProperties.playerHealth < 1000);
        // A pickup tagged Health with a capsule collider is placed 3 units ahead of the origin, in
        // the line of a single shot.
        var pickup = new GameObject("Health") { tag = "Health" };
        pickup.AddComponent<CapsuleCollider>();
        pickup.transform.position = new Vector3(0, 0, 3);
        Scenes.Key(KeyCode.F, 1);
        // One shot at the pickup must raise health back to this value and deactivate the pickup.
        Assert.Equal(999.9999f, PlayerProperties.playerHealth);
        Assert.False(pickup.activeSelf);
    }

    [Fact]
    public void EnemyBeyondActivationDistanceStaysFrozen()
    {
        Play.Start(4);
        Scenes.Wait(0.1f);
        // The player is moved 40 units back after the scene's first frames have run.
        GameObject.Find("Player").transform.position = new Vector3(0, 0, -40);
        StaysFrozen(GameObject.Find("StaticEnemyRifle"), 1);
    }

    [Fact]
    public void GunEnemyDyingOnItsBeltBeyondAttackReachStaysFrozen()
    {
        Play.Start(4);
        Scenes.Wait(0.1f);
        var enemy = GameObject.Find("StaticEnemyGun");
        // The gun enemy starts dying on its belt while beyond attack reach.
        enemy.animation.Play("MG_Die_on_belt");
        StaysFrozen(enemy, 0.5f);
    }

    /// <summary>
    /// Fails if the enemy moved during the wait or if its rigidbody constraints are anything other
    /// than FreezeAll.
    /// </summary>
    static void StaysFrozen(GameObject enemy, float seconds)
    {
        var position = enemy.transform.position;
        Scenes.Wait(seconds);
        Assert.Equal(position, enemy.transform.position);
        Assert.Equal(RigidbodyConstraints.FreezeAll, enemy.rigidbody.constraints);
    }

    [Fact]
    public void BloodOverlayShowsWhileAnEnemyAttackReachesThePlayer()
    {
        Play.Start(4);
        Scenes.Wait(0.5f);
        // No blood overlay is drawn in the first half second, before any attack has landed.
        Assert.False(Play.Drawn("blood"));
        Scenes.Wait(4);
        Assert.True(StaticEnemyAI.isfire);
        // Once the enemy AI's static isfire flag is set, the blood overlay must be drawn.
        Assert.True(Play.Drawn("blood"));
    }
}
