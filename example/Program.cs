// The start: it does the engine's part, building the scenes as the editor would, running frames and
// handing on the commands read from standard input, one a line.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

// Reads to end of input; each line is one command word and its arguments, split on runs of spaces.
for (string line; (line = Console.ReadLine()) != null;)
{
    var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    // Each word after the first becomes an invariant-culture float, or NaN if it does not parse,
    // so "click 10 x" gives [10, NaN] and "wait 1.5" reads the same on any locale.
    var n = w.Skip(1).Select(s => float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out var f) ? f : float.NaN).ToList();
    // Needs the first count arguments present and parsed; extra ones are ignored, so numbers(2)
    // fails for "click 10 x" and that line falls to default.
    bool numbers(int count) => n.Count >= count && !n.Take(count).Any(float.IsNaN);
    switch (w.FirstOrDefault())
    {
        case "splash": Scenes.Splash(); break;
        case "game": Scenes.Game(); break;
        case "wait" when numbers(1): PlayerLoop.Wait(n[0]); break;
        case "click" when numbers(2): PlayerLoop.Click(n[0], n[1]); break;
        // The cast truncates toward zero, so "hit 2.9" sends 2; outside the game scene player is
        // null and the command is reported as unknown.
        case "hit" when numbers(1) && Scenes.player != null: Scenes.player.SendMessage("PlayerHit", (int)n[0]); break;
        case "score" when numbers(1) && Scenes.score != null: Scenes.score.currentScore = (int)n[0]; break;
        // Only "on" and "off" match, and they are saved uppercased as "ON" or "OFF".
        case "sound" when w.Length > 1 && (w[1] == "on" || w[1] == "off"): PlayerPrefs.SetString("SoundStatus", w[1].ToUpper()); break;
        default:
            Console.WriteLine("? " + line + ": unknown here, or a bad number");
            // Skips the frame and status below, so a rejected line changes nothing.
            continue;
    }
    // A zero-length frame runs Start, due invokes, Update and OnGUI without advancing game time,
    // so the status shows the command's effect.
    PlayerLoop.Frame(0);
    Console.WriteLine(Scenes.Status());
}

public static class Scenes
{
    public static MouseLock rotation;
    public static GameObject fire, player;
    public static ScoreManager score;

    /// <summary>
    /// Sets only the name, which is how the status line and the tests tell textures and clips
    /// apart.
    /// </summary>
    static T Blank<T>(string name) where T : UnityEngine.Object, new() => new T { name = name };

    // Level 0.
    public static void Splash()
    {
        PlayerLoop.NewScene(0);
        // Cleared so hit and score are rejected on the splash and Status reports rotation and fire
        // as off.
        rotation = null; fire = player = null; score = null;
        new GameObject("AdManger").AddComponent<AdPlacementSample>();
        new GameObject("Splash").AddComponent<GameSplash>().splash = Blank<Texture>("splash");
    }

    // Level 2; the menu, level 1, is not in this code.
    public static void Game()
    {
        PlayerLoop.NewScene(2);
        new GameObject("AdManger").AddComponent<AdPlacementSample>();
        score = new GameObject("ScoreManager").AddComponent<ScoreManager>();
        rotation = new GameObject("Camera").AddComponent<MouseLock>();
        fire = new GameObject("FireButton");
        player = new GameObject("Player");
        player.AddComponent<AudioSource>();
        var skin = new GUISkin { customStyles = Enumerable.Range(0, 6).Select(i => new GUIStyle()).ToArray() };
        var hud = player.AddComponent<GameController>();
        hud.guiSkin = skin;
        hud.healthBGTexture = Blank<Texture>("healthBG");
        hud.healthFGTexture = Blank<Texture>("healthFG");
        hud.stopGameTexture = Blank<Texture>("stopGame");
        // The HUD and damage scripts share one controller and one fire button, so the status shows
        // whichever changed them last.
        hud.rotateController = rotation;
        hud.fireButton = fire;
        hud.rotationStick = new GameObject("RotationStick");
        var damage = player.AddComponent<PlayerDamage>();
        damage.painSound = Blank<AudioClip>("pain");
        damage.die = Blank<AudioClip>("die");
        damage.mySkin = skin;
        damage.damageTexture = Blank<Texture>("damage");
        damage.rotateController = rotation;
        damage.fireButton = fire;
    }

    static string OnOff(bool on) => on ? "on" : "off";

    /// <summary>
    /// Builds one line of the global health, pause, time scale and volume, the rotation and fire
    /// switches, the saved scores, then each texture drawn in the last OnGUI pass, e.g. "splash (0,
    /// 0) 1280x720 alpha 1".
    /// </summary>
    public static string Status() =>
        $"health {GameController.maxHealth} paused {GameController.isPause} timeScale {Time.timeScale} volume {AudioListener.volume}"
        + $" rotation {OnOff(rotation != null && rotation.enabled)} fire {OnOff(fire != null && fire.activeSelf)}"
        + $" Score {PlayerPrefs.GetInt("Score")} High Score {PlayerPrefs.GetInt("High Score")} | drew "
        + string.Join(", ", PlayerLoop.drawn.Select(d => $"{d.texture.name} ({d.rect.x:0.#}, {d.rect.y:0.#}) {d.rect.width:0.#}x{d.rect.height:0.#} alpha {d.alpha:0.##}"));
}
