// The start: plays Unity's part for this game. It builds each scene in code, reads input lines,
// runs frames and prints what the screen shows.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Zagon
{
    /// <summary>
    /// These are the key names an input line may use; a word matches case-insensitively and is
    /// passed on in this spelling.
    /// </summary>
    static readonly string[] tipke = { "Jump", "Fire1", "Fire2", "Fire3", "Fire4", "Fire5", "Escape", "UpArrow", "Alpha1" };
    /// <summary>
    /// The mouse position persists between commands, so it stays where a drag ended.
    /// </summary>
    static Vector2 miska;

    static void Main(string[] args)
    {
        // The first argument names a scene or gives its index; without one, it defaults to Menu.
        Zacni(args.Length > 0 ? args[0] : "Menu");
        string vrstica;
        while (!Engine.hasQuit && (vrstica = Console.ReadLine()) != null) Ukaz(vrstica);
        Engine.FlushLog();
    }

    public static void Zacni(string prizor)
    {
        Engine.Reset();
        // Reset leaves the build list in place, so the scenes are registered only once.
        if (Engine.buildList.Count == 0) Prizori.Seznam();
        // A number such as 3 loads Blocks.
        if (int.TryParse(prizor, out int indeks)) SceneManager.LoadScene(indeks);
        else SceneManager.LoadScene(prizor);
        Slike(1, 0, new string[0], false);
    }

    public static void Ukaz(string vrstica)
    {
        // Repeated spaces are skipped, and a blank line does nothing.
        string[] besede = vrstica.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (besede.Length == 0) return;
        switch (besede[0].ToLowerInvariant())
        {
            case "show": Pokazi(); break;
            case "click": Klik(besede.Length > 1 ? besede[1] : ""); break;
            // A drag takes four numbers, from x and y and then to x and y, and runs seven frames:
            // a press at the start, five steps each a fifth of the way, then a release. For
            // example, from 0 0 to 100 50 it passes 20 10 and 40 20 on the way to 100 50.
            case "drag":
                float[] t = besede.Skip(1).Select(float.Parse).ToArray();
                Vector2 od = new Vector2(t[0], t[1]), kam = new Vector2(t[2], t[3]);
                miska = od;
                Slike(1, 0, new string[0], true);
                for (int k = 1; k <= 5; k++)
                {
                    miska = od + (kam - od) * (k / 5f);
                    Slike(1, 0, new string[0], true);
                }
                Slike(1, 0, new string[0], false);
                break;
            // Other lines mix words. right and left set the axis, a number sets the frame count
            // with the last number winning, and key names are pressed, so "right 30 Jump" holds
            // right for 30 frames with Jump in the first frame only.
            default:
                float os = 0;
                int okvirji = 1;
                var pritisnjene = new List<string>();
                foreach (string b in besede)
                {
                    string tipka = tipke.FirstOrDefault(k => k.Equals(b, StringComparison.OrdinalIgnoreCase));
                    if (b == "right") os = 1;
                    else if (b == "left") os = -1;
                    else if (int.TryParse(b, out int n)) okvirji = n;
                    else if (tipka != null) pritisnjene.Add(tipka);
                    else Engine.Print($"Unknown input: {b}");
                }
                Slike(okvirji, os, pritisnjene, false);
                break;
        }
        Engine.FlushLog();
    }

    static void Slike(int okvirji, float os, IEnumerable<string> pritisnjene, bool drzi)
    {
        for (int k = 0; k < okvirji && !Engine.hasQuit; k++)
        {
            // Keys count only on the first frame, while the axis holds on all frames.
            Engine.SetInput(os, k == 0 ? pritisnjene : new string[0], miska, drzi);
            Engine.Frame();
        }
    }

    static void Klik(string ime)
    {
        // Only a live button that is active in the hierarchy can be clicked, so buttons under a
        // hidden pause menu stay out of reach until it shows.
        var gumb = Gradnja.gumbi.Keys.FirstOrDefault(g => g && g.activeInHierarchy && g.name == ime);
        if (gumb == null) { Engine.Print($"No button {ime} on the screen."); return; }
        Gradnja.gumbi[gumb]();
        Slike(1, 0, new string[0], false);
    }

    static void Pokazi()
    {
        Engine.Print($"[{Engine.sceneIndex} {Engine.sceneName}, t = {Time.time:0.00} s]");
        foreach (var go in Engine.sceneObjects.Where(o => o.activeInHierarchy))
        {
            var r = go.GetComponent<RectTransform>();
            // UI objects show their anchored position, and all others show their world position
            // without z.
            string vrstica = $"{go.name} [{go.tag}] " + (r != null ? $"ui{r.anchoredPosition}" : ((Vector2)go.transform.position).ToString());
            if (go.GetComponent<Text>() is Text t) vrstica += $" \"{t.text}\"";
            if (go.GetComponent<Animator>() is Animator a) vrstica += $" anim[{string.Join(",", a.setFlags)}]{(a.playedState != null ? " " + a.playedState : "")}";
            if (go.GetComponent<AudioSource>() is AudioSource s) vrstica += $" audio {(s.isPlaying ? "playing" : "not playing")} {s.volume:0.00}";
            if (go.GetComponent<Collider2D>() is Collider2D c && !c.enabled) vrstica += " collider off";
            Engine.Print(vrstica);
        }
    }
}
