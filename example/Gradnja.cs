// Lays out scene objects in code and sets their fields, as a scene file and the inspector would.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Gradnja
{
    /// <summary>
    /// Layer index for ground; Postavitev puts the floor and the low block on it and gives the
    /// character controller the mask 1 &lt;&lt; 8 = 256.
    /// </summary>
    public const int Tla = 8;
    /// <summary>
    /// Each button made by Gumb, with its click action; Zagon.Klik looks up a live, active key by
    /// name and runs its value.
    /// </summary>
    public static readonly Dictionary<GameObject, Action> gumbi = new Dictionary<GameObject, Action>();

    public static GameObject Predmet(string ime, float x, float y, Transform stars = null)
    {
        var go = new GameObject(ime);
        // worldPositionStays is false, so x and y are local to stars; with a null parent they are
        // world coordinates.
        go.transform.SetParent(stars, false);
        go.transform.localPosition = new Vector3(x, y);
        return go;
    }

    /// <summary>
    /// A box of sirina by visina; odmikY shifts its center vertically, and sprozilec makes it a
    /// trigger that overlaps instead of blocking.
    /// </summary>
    public static Collider2D Skatla(GameObject go, float sirina, float visina, bool sprozilec = false, float odmikY = 0)
    {
        var c = go.AddComponent<Collider2D>();
        c.size = new Vector2(sirina, visina);
        c.offset = new Vector2(0, odmikY);
        c.isTrigger = sprozilec;
        return c;
    }

    // Private [SerializeField] fields are set as the inspector would.
    public static void Nastavi(object skripta, string polje, object vrednost)
        => skripta.GetType().GetField(polje, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(skripta, vrednost);

    public static GameObject UI(string ime, float x, float y, Transform stars = null, float sirina = 160, float visina = 40)
    {
        var go = Predmet(ime, 0, 0, stars);
        var r = go.AddComponent<RectTransform>();
        r.anchoredPosition = new Vector2(x, y);
        r.sizeDelta = new Vector2(sirina, visina);
        return go;
    }

    // A button's onClick calls the method by name, as a persistent listener does.
    public static GameObject Gumb(string ime, float x, float y, Transform stars, MonoBehaviour cilj, string metoda, params object[] argumenti)
    {
        // Buttons of earlier scenes are destroyed and test false, so their entries are dropped
        // before the new one is added.
        foreach (var star in gumbi.Keys.Where(g => !g).ToList()) gumbi.Remove(star);
        var go = UI(ime, x, y, stars);
        // The target, method name and arguments are resolved through Engine.Call only when the
        // button is clicked.
        gumbi[go] = () => Engine.Call(cilj, metoda, argumenti);
        return go;
    }

    public static Text Besedilo(string ime, string tekst, float x, float y, Transform stars = null)
    {
        var t = UI(ime, x, y, stars, 800, 30).AddComponent<Text>();
        t.text = tekst;
        return t;
    }

    public static AudioSource Zvok(GameObject go, string posnetek)
    {
        var s = go.AddComponent<AudioSource>();
        if (posnetek != null) s.clip = new AudioClip(posnetek);
        return s;
    }

    // Every scene has the camera tagged MainCamera and the fade panel.
    public static (GameObject kamera, fadeinout zatemnitev) Osnova(float x, float y)
    {
        var kamera = Predmet("Main Camera", x, y);
        // As a root, the camera's position is its local one, so this moves it from z 0 to z -10.
        kamera.transform.position = new Vector3(x, y, -10);
        // Camera.main, which the engine's mouse and visibility checks use, finds the camera by
        // this tag.
        kamera.tag = "MainCamera";
        kamera.AddComponent<Camera>();
        var panel = new GameObject("Zatemnitev");
        var f = panel.AddComponent<fadeinout>();
        f.FadeInOut = panel.AddComponent<Animator>();
        return (kamera, f);
    }

    // The sound objects that enemies and moving platforms play through.
    public static (Visible zvok, bubblePopZvok pok, GameObject smrt) Zvoki(string posnetek)
    {
        var z = new GameObject("ZvokSovraznika");
        Zvok(z, null);
        var v = z.AddComponent<Visible>();
        v.soundtoplay = new AudioClip(posnetek);
        v.Volume = 1;
        var p = new GameObject("ZvokPok");
        Zvok(p, null);
        var b = p.AddComponent<bubblePopZvok>();
        b.predvajajPok = new AudioClip("pok");
        b.Volume = 1;
        return (v, b, Engine.Prefab(new GameObject("Pok")));
    }

    public static MovingPlatform Premikanje(GameObject go, Transform pos1, Transform pos2, (Visible zvok, bubblePopZvok pok, GameObject smrt) zvoki)
    {
        var mp = go.AddComponent<MovingPlatform>();
        mp.anim = go.AddComponent<Animator>();
        // pos1 and startPos share one transform; the tuple assignment below fills zvok, zvokec and
        // deathEffect in the order Zvoki returns them.
        mp.pos1 = mp.startPos = pos1;
        mp.pos2 = pos2;
        (mp.zvok, mp.zvokec, mp.deathEffect) = zvoki;
        return mp;
    }
}
