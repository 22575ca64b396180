// The three levels: one shared layout, with the enemy, its projectile rules and the pause menu per level.
using UnityEngine;
using static Gradnja;

public static class Nivoji
{
    /// <summary>
    /// Parallel tables indexed by tool, 0 to 4: the pickup and prefab name and tag, the UI name
    /// suffix, and the counter script type; the weapon's five prefab fields follow the same order.
    /// </summary>
    static readonly string[] orodja = { "injekcija", "CD", "opeka", "kanta", "prekinitev-omrezja" };
    static readonly string[] imena = { "Injekcija", "CD", "Opeka", "Kanta", "Prekinitev" };
    static readonly System.Type[] stevci = { typeof(stevecInjekcij), typeof(stevecCD), typeof(stevecOpek), typeof(stevecSmetnjak), typeof(stevecPrekinitev) };

    class Nivo
    {
        public GameObject[] predloge = new GameObject[5];
        public MovingPlatform sovraznik;
        public Transform pos1, pos2;
        public (Visible, bubblePopZvok, GameObject) zvoki;

        // A stage of the enemy that the projectiles show: hidden, on the enemy's path.
        public MovingPlatform Stopnja(string ime)
        {
            // Each stage starts hidden on the enemy's spot, 24 by 1, and shares its path points
            // and sounds.
            var go = Predmet(ime, 24, 1);
            go.SetActive(false);
            return Premikanje(go, pos1, pos2, zvoki);
        }
    }

    public static void Blocks()
    {
        var nivo = Postavitev<pause_menu>("virus", "virusMehurcek", "konecvirusov", "glasbaVirusi");
        var brezMehurcka = Predmet("brezMehurcka", 24, 1);
        brezMehurcka.SetActive(false);
        var go = new GameObject("Stevci");
        var virusi = go.AddComponent<stevecVirusov>();
        go.AddComponent<injekcije>();
        // The scripts go onto the prefabs, so each Instantiate copy carries them; rb lies inside
        // the copied object and is remapped to the copy's own body, while brezMehurcka, the enemy
        // and the counter stay shared.
        foreach (var predloga in nivo.predloge)
        {
            var metek = predloga.AddComponent<Bullet>();
            metek.rb = predloga.GetComponent<Rigidbody2D>();
            metek.brezMehurcka = brezMehurcka;
            metek.premikanje = nivo.sovraznik;
            metek.virusi = virusi;
        }
    }

    public static void Crvi()
    {
        var nivo = Postavitev<PauseCrvi>("crv", "crv", "koneccrvov", "glasbaCrvi");
        var drugicrv = nivo.Stopnja("drugicrv");
        foreach (var predloga in nivo.predloge)
        {
            var metek = predloga.AddComponent<bulletCrvi>();
            metek.rb = predloga.GetComponent<Rigidbody2D>();
            // Crvi bullets hold the hidden second stage as premikanje, not the visible enemy.
            metek.drugicrv = drugicrv.gameObject;
            metek.premikanje = drugicrv;
        }
    }

    public static void Konji()
    {
        var nivo = Postavitev<pauseKonji>("konj", "konj", "koneckonjev", "glasbaKonji");
        var drugikonj = nivo.Stopnja("drugikonj");
        var tretjikonj = nivo.Stopnja("tretjikonj");
        foreach (var predloga in nivo.predloge)
        {
            var metek = predloga.AddComponent<BulletKonji>();
            metek.rb = predloga.GetComponent<Rigidbody2D>();
            metek.drugikonj = drugikonj.gameObject;
            metek.tretjikonj = tretjikonj.gameObject;
            // Only the first hidden stage, drugikonj, is given as premikanje; the third stage goes
            // in as a plain object.
            metek.premikanje = drugikonj;
        }
    }

    // Player at x -6, a low block at 0, two pickups of each tool from 3 to 13 (the injections one above the other), the enemy between 22 and 26,
    // the level's end at 36.
    static Nivo Postavitev<TPavza>(string ime, string oznaka, string konec, string glasba) where TPavza : MonoBehaviour
    {
        // TPavza is the level's pause script, added last and given its menu through private
        // fields.
        var nivo = new Nivo();
        var (kamera, zatemnitev) = Osnova(-6, 3);
        // The floor is centered at x 15 and 60 wide, so it spans -15 to 45; it is 1 high at y
        // -0.5, so its top is y 0.
        var tla = Predmet("Tla", 15, -0.5f);
        tla.layer = Tla;
        Skatla(tla, 60, 1);
        var blok = Predmet("NizekBlok", 0, 2.4f);
        blok.layer = Tla;
        Skatla(blok, 3, 1);

        var inventar = new GameObject("Inventar").AddComponent<InventoryHandler>();
        inventar.seznamStevcev = new int[5];
        inventar.polno = new bool[5];
        inventar.slots = new GameObject[5];
        // Two x positions per tool, mesta[2i] and mesta[2i + 1]: the bricks, i = 2, sit at 7 and
        // 8, and both injections sit at 3, set apart in y.
        float[] mesta = { 3, 3, 4.5f, 5.5f, 7, 8, 9.5f, 10.5f, 12, 13 };
        for (int i = 0; i < 5; i++)
        {
            // Slots and counters stand 100 apart, from -200 to 200; each icon shares its slot's
            // spot.
            inventar.slots[i] = UI("Predal" + i, -200 + 100 * i, 380, inventar.transform, 80, 80);
            inventar.slots[i].AddComponent<ItemSlot>();
            UI("Ikona" + imena[i], -200 + 100 * i, 380, inventar.transform, 60, 60);
            var stevec = Besedilo("Stevec" + imena[i], "0", -200 + 100 * i, 320, inventar.transform).gameObject.AddComponent(stevci[i]);
            // The first counter script's inventory field is inventorySkripta and the others' is
            // inventorySkripta1; a name the script lacks makes GetField return null and the call
            // throw.
            Nastavi(stevec, i == 0 ? "inventorySkripta" : "inventorySkripta1", inventar);
            for (int k = 0; k < 2; k++)
            {
                // Names run like CD1 and CD2; the injections stand at y 0.25 and 0.75, the other
                // pickups at 0.25.
                var pobiranje = Predmet(orodja[i] + (k + 1), mesta[2 * i + k], i == 0 ? 0.25f + 0.5f * k : 0.25f);
                pobiranje.tag = orodja[i];
                Skatla(pobiranje, 0.5f, 0.5f, true);
                pobiranje.AddComponent<PickupHandler>().inventorySkripta = inventar;
            }
            var predloga = Predmet(orodja[i], 0, 0);
            predloga.tag = orodja[i];
            Skatla(predloga, 0.3f, 0.3f, true);
            // Without gravity, a shot keeps the velocity it is given; Prefab then takes the
            // template out of the scene.
            predloga.AddComponent<Rigidbody2D>().gravityScale = 0;
            nivo.predloge[i] = Engine.Prefab(predloga);
        }

        var igralec = Predmet("igralec", -6, 1);
        igralec.tag = "Player";
        igralec.AddComponent<Rigidbody2D>();
        // The 1.2-high box sits 0.4 below the origin at y 1, so it spans y 0 to 1.2 and stands on
        // the floor's top.
        Skatla(igralec, 0.8f, 1.2f, false, -0.4f);
        var anima = igralec.AddComponent<Animator>();
        var gibanje = igralec.AddComponent<Newmovementscript>();
        var kontroler = igralec.AddComponent<CharacterController2D>();
        gibanje.controller = kontroler;
        gibanje.anima = kontroler.anima = anima;
        Nastavi(kontroler, "m_WhatIsGround", (LayerMask)(1 << Tla));
        Nastavi(kontroler, "m_GroundCheck", Predmet("tlaPreverjanje", 0, -1, igralec.transform).transform);
        Nastavi(kontroler, "m_CeilingCheck", Predmet("stropPreverjanje", 0, 0.8f, igralec.transform).transform);
        Nastavi(kontroler, "m_CrouchDisableCollider", Skatla(Predmet("glava", 0, 0.5f, igralec.transform), 0.8f, 0.6f));
        var orozje = igralec.AddComponent<Weapon>();
        orozje.firePoint = Predmet("strelnaTocka", 0.8f, 0.2f, igralec.transform).transform;
        orozje.inventoryStevec = inventar;
        (orozje.novainjekcijaPrefab, orozje.cdPrefab, orozje.opekaPrefab, orozje.kantaPrefab, orozje.prekinitevPrefab)
            = (nivo.predloge[0], nivo.predloge[1], nivo.predloge[2], nivo.predloge[3], nivo.predloge[4]);
        kamera.AddComponent<CameraMove>().player = igralec;

        nivo.zvoki = Zvoki(ime);
        nivo.pos1 = Predmet(ime + "Tocka1", 22, 1).transform;
        nivo.pos2 = Predmet(ime + "Tocka2", 26, 1).transform;
        var sovraznik = Predmet(ime, 24, 1);
        sovraznik.tag = oznaka;
        Skatla(sovraznik, 1.5f, 1.5f, true);
        // The enemy starts at 24, midway between its path points at 22 and 26, inside a 1.5-wide
        // trigger.
        nivo.sovraznik = Premikanje(sovraznik, nivo.pos1, nivo.pos2, nivo.zvoki);

        var cilj = Predmet("Konec", 36, 2);
        cilj.tag = konec;
        Skatla(cilj, 1, 4, true);
        // The end trigger's own fadeinout reuses the panel's Animator from Osnova.
        var konecZatemnitev = cilj.AddComponent<fadeinout>();
        konecZatemnitev.FadeInOut = zatemnitev.FadeInOut;
        var prehod = cilj.AddComponent<PickupHandler>();
        prehod.zatemnitev = konecZatemnitev;
        prehod.menjavaScene = cilj.AddComponent<LoadIgra>();
        prehod.inventorySkripta = inventar;
        var glasbaNivoja = new GameObject("GlasbaNivo");
        // The level music starts silent; BackgroundMusic and the end fadeinout hold references to
        // each other.
        Zvok(glasbaNivoja, glasba).volume = 0;
        konecZatemnitev.music = glasbaNivoja.AddComponent<BackgroundMusic>();
        konecZatemnitev.music.music = konecZatemnitev;

        var pavza = new GameObject("Pavza").AddComponent<TPavza>();
        var meni = Predmet("PavzaMeni", 0, 0, pavza.transform);
        meni.SetActive(false);
        // The buttons stand 100 apart, from 200 down to -200; their methods are looked up on
        // TPavza at click time, and a name that matches no method makes the click do nothing.
        Gumb("Nadaljuj", 0, 200, meni.transform, pavza, "Resume");
        Gumb("Navodila", 0, 100, meni.transform, pavza, "Navodila");
        Gumb("Meni", 0, 0, meni.transform, pavza, "LoadMenu");
        Gumb("Ponovi", 0, -100, meni.transform, pavza, "PonoviLevel");
        Gumb("Izhod", 0, -200, meni.transform, pavza, "QuitGame");
        var navodila = Predmet("NavodilaPanel", 0, 0, meni.transform);
        navodila.SetActive(false);
        // The instructions panel joins all three enemies' rules into one line.
        Besedilo("NavodilaBesedilo", Prizori.Virus + " " + Prizori.Crv + " " + Prizori.Konj, 0, 300, navodila.transform);
        Nastavi(pavza, "pauseMenuUI", meni);
        Nastavi(pavza, "navodila", navodila);
        return nivo;
    }
}
