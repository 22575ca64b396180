// The scenes of the build list, built in code when they load.
using System;
using UnityEngine;
using static Gradnja;

public static class Prizori
{
    /// <summary>
    /// These three rules feed both the Navodila scene's buttons and every level's pause
    /// instructions.
    /// </summary>
    public const string Virus = "Virus: najprej ga zadeni s CD-jem, nato z injekcijo.";
    public const string Crv = "Crv: najprej prekinitev omrežja, nato kanta.";
    public const string Konj = "Trojanski konj: najprej opeka ali injekcija, nato CD, nato kanta.";

    public static void Seznam()
    {
        // A scene's position in this list is its build index: Menu 0, Zgodba 1, Navodila 2, Blocks
        // 3, Vaja 4, BelezkaVirusi 5, Crvi 6, BelezkaCrvi 7, konji 8, BelezkaKonji 9, Konec 10.
        // Clearing first keeps a second call from adding duplicates.
        Engine.buildList.Clear();
        Engine.buildList.AddRange(new (string, Action)[]
        {
            ("Menu", Meni), ("Zgodba", Zgodba), ("Navodila", Navodila), ("Blocks", Nivoji.Blocks), ("Vaja", Vaja),
            ("BelezkaVirusi", BelezkaVirusi), ("Crvi", Nivoji.Crvi), ("BelezkaCrvi", BelezkaCrvi),
            ("konji", Nivoji.Konji), ("BelezkaKonji", BelezkaKonji), ("Konec", Konec),
        });
    }

    static void Meni()
    {
        var (_, zatemnitev) = Osnova(0, 0);
        var meni = new GameObject("Meni").AddComponent<MainMenu>();
        // The arguments 1 and 4 are the build indices of Zgodba and Vaja.
        Gumb("Igraj", 0, 100, null, meni, "PlayGame", 1);
        Gumb("Vaja", 0, 0, null, meni, "PlayGame", 4);
        Gumb("Izhod", 0, -100, null, meni, "QuitGame");
        var glasba = new GameObject("Glasba");
        Zvok(glasba, "glasbaMeni").volume = 0;
        glasba.AddComponent<backgroundMusicContiniue>().music = zatemnitev;
    }

    static void Zgodba()
    {
        Osnova(0, 0);
        var go = new GameObject("Zgodba");
        var zgodba = go.AddComponent<troubletext1>();
        zgodba.mytext = Besedilo("Besedilo", "", 0, 100);
        // SceneLoader gets 2, the index of Navodila, whose own Naprej passes 3, the index of
        // Blocks.
        zgodba.Button = Gumb("Naprej", 600, -350, null, go.AddComponent<LoadIgra>(), "SceneLoader", 2);
    }

    static void Navodila()
    {
        Osnova(0, 0);
        var go = new GameObject("Navodila");
        go.AddComponent<gumbnaprejZacetna>().Button = Gumb("Naprej", 600, -350, null, go.AddComponent<LoadIgra>(), "SceneLoader", 3);
        var besedilo = go.AddComponent<clicktochangetext>();
        besedilo.textshowed = Besedilo("Besedilo", "", 0, 100);
        Gumb("Virus", -300, -200, null, besedilo, "changeWord", Virus);
        Gumb("Crv", 0, -200, null, besedilo, "changeWord", Crv);
        Gumb("Konj", 300, -200, null, besedilo, "changeWord", Konj);
    }

    static void Konec()
    {
        Osnova(0, 0);
        Gumb("Ponovno", 0, -100, null, new GameObject("Konec").AddComponent<KonecSkripta>(), "PlayAgain");
    }

    /// <summary>
    /// The third argument is passed to SceneLoader: 6 is Crvi, 8 is konji, and 10, after the
    /// horses, is Konec.
    /// </summary>
    static void BelezkaVirusi() => Belezka(typeof(gumbeknapred), "gumb", 6,
        (typeof(virusbelezka), "CDplace8"), (typeof(injekcijabelezka), "CDplace5"), (typeof(Injekcija1belezka), "CDplace1"), (typeof(CDbelezka), "CDplace"));

    static void BelezkaCrvi() => Belezka(typeof(Napred2), "gumb", 8,
        (typeof(crvbelezka), "CDplace7"), (typeof(prekinitevbelezka), "CDplace3"), (typeof(kantabelezka), "CDplace4"));

    static void BelezkaKonji() => Belezka(typeof(napred3), "naprej", 10,
        (typeof(injekcijabelezka), "CDplace5"), (typeof(opekabelezka), "CDplace2"), (typeof(CDbelezka), "CDplace"),
        (typeof(kantabelezka), "CDplace4"), (typeof(konjbelezka), "CDplace6"));

    // Items on the left at x -5, their places on the right at x 4, one row each from y 3.2 down by 1.6.
    static void Belezka(Type gumbSkripta, string gumbPolje, int naslednji, params (Type skripta, string mesto)[] predmeti)
    {
        Osnova(0, 0);
        var go = new GameObject("Belezka");
        var gumbi = go.AddComponent(gumbSkripta);
        for (int i = 0; i < predmeti.Length; i++)
        {
            // Rows fall by 1.6 from 3.2, so BelezkaKonji's five items sit at 3.2, 1.6, 0, -1.6 and
            // -3.2.
            float y = 3.2f - 1.6f * i;
            var predmet = Predmet(predmeti[i].skripta.Name, -5, y);
            Skatla(predmet, 1, 1);
            var skripta = predmet.AddComponent(predmeti[i].skripta);
            // Each item script gets its place transform in the field named by mesto, such as
            // CDplace8, and the button script gets the i-th item script in skripta1, skripta2 and
            // so on.
            Nastavi(skripta, predmeti[i].mesto, Predmet(predmeti[i].mesto, 4, y).transform);
            Nastavi(gumbi, "skripta" + (i + 1), skripta);
        }
        // gumbPolje names the button script's field that receives the Naprej button.
        Nastavi(gumbi, gumbPolje, Gumb("Naprej", 600, -350, null, go.AddComponent<LoadIgra>(), "SceneLoader", naslednji));
    }

    /// <summary>
    /// The practice scene uses MovementScript and a strel gun instead of the levels' controller and
    /// weapon.
    /// </summary>
    static void Vaja()
    {
        var (kamera, _) = Osnova(-6, 3);
        var igralec = Predmet("igralec", -6, 1);
        igralec.tag = "Player";
        var gibanje = igralec.AddComponent<MovementScript>();
        gibanje.rb2d = igralec.AddComponent<Rigidbody2D>();
        gibanje.anima = igralec.AddComponent<Animator>();
        gibanje.player = igralec;
        // The 2-high box centered on the player's y of 1 spans 0 to 2, resting on the floor's top.
        Skatla(igralec, 0.8f, 2);
        var izstrelek = Predmet("izstrelek", 0, 0);
        Skatla(izstrelek, 0.3f, 0.3f, true);
        izstrelek.AddComponent<Rigidbody2D>().gravityScale = 0;
        var puska = Predmet("puska", 0.5f, 0.3f, igralec.transform).AddComponent<strel>();
        puska.projectile = Engine.Prefab(izstrelek);
        puska.glavni_lik = igralec;
        puska.velocity = new Vector2(10, 0);
        kamera.AddComponent<CameraMove>().player = igralec;

        var tla = Predmet("Tla", 10, -0.5f);
        // Here the floor is marked by a tag, not by the ground layer.
        tla.tag = "Platform";
        Skatla(tla, 40, 1);
        var plosca = Predmet("Plosca", 4, 3);
        plosca.tag = "movePlatform";
        Skatla(plosca, 2, 0.4f);
        // The platform runs between x 2 and 6 at y 3 and gets its own sound objects built from the
        // clip name "plosca".
        Premikanje(plosca, Predmet("PloscaTocka1", 2, 3).transform, Predmet("PloscaTocka2", 6, 3).transform, Zvoki("plosca"));
        var vrata = Predmet("Vrata", 10, 1);
        Skatla(vrata, 1, 2);
        vrata.AddComponent<Prehajanje>();
    }
}
