using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One class, so the tests run one at a time: statics outlive a scene load, and each test resets them.
public class GameTests
{
    readonly StringWriter output = new StringWriter();

    public GameTests()
    {
        Console.SetOut(output);
        (GameController.maxHealth, GameController.isPause, Time.timeScale, AudioListener.volume) = (100, false, 1, 1);
        // An empty setting is neither ON nor OFF, which MainMenu.isSound reads as sound on.
        PlayerPrefs.SetString("SoundStatus", "");
        PlayerPrefs.SetInt("Score", 0);
        PlayerPrefs.SetInt("High Score", 0);
        Scenes.Game();
        PlayerLoop.Frame(0);
    }

    static void Click(float x, float y)
    {
        PlayerLoop.Click(x, y);
        PlayerLoop.Frame(0);
    }

    static void Hit(int damage)
    {
        Scenes.player.SendMessage("PlayerHit", damage);
        PlayerLoop.Frame(0);
    }

    /// <summary>
    /// Single fails unless the texture was drawn exactly once in the last frame, so each lookup
    /// also checks that.
    /// </summary>
    static (Texture texture, Rect rect, float alpha) Drawn(string texture) => PlayerLoop.drawn.Single(d => d.texture.name == texture);

    static (int, bool, float, float, bool, bool) State() => (GameController.maxHealth, GameController.isPause, Time.timeScale,
        AudioListener.volume, Scenes.rotation.enabled, Scenes.fire.activeSelf);

    /// <summary>
    /// Counts matches in all output so far: splitting "a x b x" on "x" gives three pieces, so two
    /// matches.
    /// </summary>
    int Count(string text) => output.ToString().Split(text).Length - 1;

    [Fact]
    public void SplashRequestsBannerAndLoadsMenuAfterThreeSeconds()
    {
        Scenes.Splash();
        PlayerLoop.Frame(0);
        Assert.EndsWith("AdMob: load banner banner-ad-unit-id 320x50 at Bottom\n", output.ToString());
        Assert.Equal(new Rect(0, 0, 1280, 720), Drawn("splash").rect);
        // 29 frames of 0.1 s stop short of three seconds after Start; the 30th frame reaches it
        // and the level load runs.
        PlayerLoop.Wait(2.9f);
        Assert.Equal(0, Count("load level"));
        PlayerLoop.Wait(0.1f);
        Assert.EndsWith("activity indicator started\nload level MainMenue\n", output.ToString());
    }

    [Fact]
    public void HudMutesOnlyForSoundOffAndScalesHealthBar()
    {
        Assert.Equal(new Rect(14, 14, 239, 30), Drawn("healthBG").rect);
        // At full health the bar is 239 / 1.23, about 194.3 px, and it scales with health, so 50
        // gives half.
        Assert.Equal(239 / 1.23f, Drawn("healthFG").rect.width, 3);
        GameController.maxHealth = 50;
        PlayerLoop.Frame(0);
        Assert.Equal(0.5f * 239 / 1.23f, Drawn("healthFG").rect.width, 3);
        PlayerPrefs.SetString("SoundStatus", "OFF");
        // The scene is rebuilt and a frame run so that a fresh HUD starts with the changed
        // setting.
        Scenes.Game();
        PlayerLoop.Frame(0);
        Assert.Equal(0, AudioListener.volume);
        PlayerPrefs.SetString("SoundStatus", "ON");
        Scenes.Game();
        PlayerLoop.Frame(0);
        Assert.Equal(1, AudioListener.volume);
    }

    [Fact]
    public void PauseMenuResumesRestartsAndGoesToMenu()
    {
        Click(1200, 70);
        Assert.Equal((100, true, 0f, 0f, false, false), State());
        Assert.EndsWith("StartApp: show ad\nStartApp: load ad\n", output.ToString());
        // (1000, 370) resumes; with sound OFF, resuming leaves the volume at 0, as the following
        // lines check.
        Click(1000, 370);
        Assert.Equal((100, false, 1f, 1f, true, true), State());
        PlayerPrefs.SetString("SoundStatus", "OFF");
        Click(1200, 70);
        Click(1000, 370);
        Assert.Equal(0, AudioListener.volume);

        // Health is lowered first so that the restart's reset to 100 shows; the volume stays 0
        // because sound is still OFF.
        GameController.maxHealth = 60;
        Click(1200, 70);
        Click(640, 370);
        Assert.EndsWith("load level 2\n", output.ToString());
        // Loading a level only prints, so these objects stay, and rotation and fire are still off
        // from the pause.
        Assert.Equal((100, false, 1f, 0f, false, false), State());
        GameController.maxHealth = 60;
        Click(1200, 70);
        Click(250, 370);
        Assert.EndsWith("activity indicator started\nload level 1\n", output.ToString());
        Assert.Equal((100, false, 1f, 0f, false, false), State());
    }

    [Fact]
    public void GameOverReplacesHudAndRestartsOrGoesToMenu()
    {
        // Health at 0 with no hit is enough for the next frame to draw the game-over screen in
        // place of the HUD.
        GameController.maxHealth = 0;
        PlayerLoop.Frame(0);
        Assert.Equal(new Rect(0, 0, 1280, 720), Drawn("stopGame").rect);
        Assert.DoesNotContain(PlayerLoop.drawn, d => d.texture.name == "healthBG");
        Assert.Equal(0, AudioListener.volume);
        Click(300, 370);
        Assert.EndsWith("load level 2\n", output.ToString());
        Assert.Equal((100, false, 1f, 0f, true, true), State());

        (GameController.maxHealth, Time.timeScale) = (-5, 0);
        Click(900, 370);
        Assert.EndsWith("load level 1\n", output.ToString());
        Assert.Equal((100, false, 1f, 0f, true, true), State());
    }

    [Fact]
    public void DamageTakesHealthPlaysPainAndFlashes()
    {
        Hit(0);
        Assert.Equal(100, GameController.maxHealth);
        Assert.Equal(0, Drawn("damage").alpha);
        // With the source at 0.5 the pain sound is expected at scale 2, and the flash starts at
        // alpha 2 and falls to 1 after one second of game time, then to 0 or below by 2.1 s.
        Scenes.player.GetComponent<AudioSource>().volume = 0.5f;
        Hit(30);
        Assert.Equal(70, GameController.maxHealth);
        Assert.EndsWith("play pain x2\n", output.ToString());
        Assert.Equal(2, Drawn("damage").alpha);
        PlayerLoop.Wait(1);
        Assert.Equal(1, Drawn("damage").alpha, 3);
        PlayerLoop.Wait(1.1f);
        Assert.True(Drawn("damage").alpha <= 0);

        PlayerPrefs.SetString("SoundStatus", "OFF");
        Hit(30);
        Assert.Equal(40, GameController.maxHealth);
        // Health still drops with sound OFF, but no pain sound plays; the one counted is from the
        // earlier hit.
        Assert.Equal(1, Count("play pain"));
    }

    [Fact]
    public void DeathSavesScoresAndShowsInterstitialOnce()
    {
        Assert.Contains("AdMob: load interstitial interstitial-ad-unit-id", output.ToString());
        Scenes.score.currentScore = 30;
        // The test expects nothing on the hit down to 20, then controls off, one die sound and
        // saved scores on the hit down to 15.
        Hit(80);
        Assert.Equal((20, true, true, 0), (GameController.maxHealth, Scenes.rotation.enabled, Scenes.fire.activeSelf, Count("play die")));
        Hit(5);
        Assert.Equal((15, false, false, 1), (GameController.maxHealth, Scenes.rotation.enabled, Scenes.fire.activeSelf, Count("play die")));
        Assert.Equal((30, 30), (PlayerPrefs.GetInt("Score"), PlayerPrefs.GetInt("High Score")));

        Scenes.score.currentScore = 10;
        // On later hits Score keeps the value saved at death and High Score rises only when
        // beaten, 30 then 50, while the interstitial shows just once.
        Hit(5);
        Assert.Equal((30, 30), (PlayerPrefs.GetInt("Score"), PlayerPrefs.GetInt("High Score")));
        Scenes.score.currentScore = 50;
        Hit(5);
        Assert.Equal((30, 50), (PlayerPrefs.GetInt("Score"), PlayerPrefs.GetInt("High Score")));
        Assert.Equal(1, Count("AdMob: show interstitial"));
    }
}
