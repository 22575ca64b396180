/*
 * Each test starts a level with Zacni, or with Oborozi when the player must already hold tools,
 * and drives it with command strings through Ukaz. It then reads the scene's objects, tags,
 * counters and printed output. Fire1 to Fire5 throw the tools in the order of the orodja array in
 * MetOrodjaVSmeriPogleda, and Orodja reads how many of each the player holds. The pause test
 * relies on the stub Time: with timeScale 0 its deltaTime is 0, so counts run while paused move
 * nothing.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The three levels: player, camera, pickups, throwing, enemies and their rules, end, pause, music, counters.
public class NivojiTest : Pomoc
{
    [Fact]
    public void IgralecTeceSkaceInSeSklonePodBlokom()
    {
        Zacni("Blocks", "right 3");
        var igralec = Najdi("igralec");
        var rb = igralec.GetComponent<Rigidbody2D>();
        var anim = igralec.GetComponent<Animator>();
        var glava = Najdi("glava").GetComponent<Collider2D>();
        var cepi = new List<bool>();
        igralec.GetComponent<CharacterController2D>().OnCrouchEvent.AddListener(cepi.Add);
        Assert.InRange(rb.velocity.x, 1f, 7.5f);
        Ukaz("right 20");
        Assert.Equal(8f, rb.velocity.x, 2);
        Assert.True(anim.GetBool("desno"));

        Hodi(0);
        Ukaz("right 5");
        // Crouched under the block, the top speed of 8 is scaled to 8 × 0.36 = 2.88, and the head
        // collider is switched off.
        Assert.Equal(8f * 0.36f, rb.velocity.x, 2);
        Assert.False(glava.enabled);
        Hodi(2);
        Ukaz("right 5");
        Assert.True(glava.enabled);
        // cepi records each OnCrouchEvent argument, so exactly true then false means the event
        // fires once on entering the crouch and once on leaving it, not every frame.
        Assert.Equal(new[] { true, false }, cepi);

        Hodi(5);
        Ukaz("left 10");
        Assert.InRange(rb.velocity.x, -8.01f, -7.5f);
        Assert.True(Polozaj("strelnaTocka").x < igralec.transform.position.x);
        // Facing left must show both as the fire point moving behind the player and as
        // transform.right pointing to negative x.
        Assert.True(igralec.transform.right.x < 0);

        Ukaz("10", "Jump 10");
        float visina = igralec.transform.position.y;
        Assert.True(visina > 1.5f);
        Assert.True(anim.GetBool("skok"));
        float hitrost = rb.velocity.y;
        // A second Jump in the air lowers the rising speed rather than renewing it; 80 counts
        // later the player is back at height 1 with skok cleared.
        Ukaz("Jump 2");
        Assert.True(rb.velocity.y < hitrost);
        Ukaz("80");
        Assert.Equal(1f, igralec.transform.position.y, 2);
        Assert.False(anim.GetBool("skok"));
    }

    [Fact]
    public void KameraDrziZacetniOdmik()
    {
        Zacni("Blocks");
        Vector3 odmik = Polozaj("Main Camera") - Polozaj("igralec");
        Ukaz("right 80", "Jump 10");
        // Vector3 == compares the squared distance with 1e-10, so the offset must hold to within
        // about 1e-5 units after running and jumping.
        Assert.True(Polozaj("Main Camera") - Polozaj("igralec") == odmik);
    }

    [Fact]
    public void PobranoOrodjeSeSteje()
    {
        Zacni("Blocks");
        string[] stevci = { "StevecInjekcija", "StevecCD", "StevecOpeka", "StevecKanta", "StevecPrekinitev" };
        float[] zadnji = { 3, 5.5f, 8, 10.5f, 13 };
        for (int i = 0; i < 5; i++)
        {
            // Walking to half a unit short of zadnji[i] must leave kinds 0 to i at 2 and the later
            // kinds at 0; for i = 1, Hodi(5) expects 2, 2, 0, 0, 0.
            Hodi(zadnji[i] - 0.5f);
            Assert.Equal(Enumerable.Range(0, 5).Select(k => k <= i ? 2 : 0), Orodja);
            Assert.Equal("2", Najdi(stevci[i]).GetComponent<Text>().text);
        }
        Assert.Empty(Oznaceni("injekcija"));
    }

    [Fact]
    public void MetOrodjaVSmeriPogleda()
    {
        Oborozi("Blocks");
        string[] orodja = { "injekcija", "CD", "opeka", "kanta", "prekinitev-omrezja" };
        Ukaz("left 5", "10");
        for (int i = 0; i < 5; i++)
        {
            Ukaz("Fire" + (i + 1));
            var metek = Najdi(orodja[i] + "(Clone)");
            // Each throw starts exactly at strelnaTocka and one count later flies left at 20,
            // because "left 5" turned the player.
            Assert.True(metek.transform.position == Polozaj("strelnaTocka"));
            Ukaz("1");
            Assert.True(metek.GetComponent<Rigidbody2D>().velocity == new Vector2(-20, 0));
            Assert.Equal(1, Orodja[i]);
        }
        // One syringe is left, so the first Fire1 throws it and the second finds the count at 0;
        // the two injekcija objects are the two that were thrown.
        Ukaz("Fire1", "Fire1");
        Assert.Equal(0, Orodja[0]);
        Assert.Equal(2, Oznaceni("injekcija").Length);
    }

    [Fact]
    public void SovraznikHodiZazvoniInUmre()
    {
        Zacni("Blocks");
        var virus = Najdi("virus");
        Ukaz("60");
        // The asserts pin the patrol: just past x 22 after 60 counts, v_levo set 10 counts later,
        // then cleared and still below 26 after 135 more.
        Assert.InRange(virus.transform.position.x, 22.01f, 22.5f);
        Ukaz("10");
        Assert.True(virus.GetComponent<Animator>().GetBool("v_levo"));
        Assert.True(virus.transform.position.x > 22);
        Ukaz("135");
        Assert.False(virus.GetComponent<Animator>().GetBool("v_levo"));
        Assert.True(virus.transform.position.x < 26);
        Hodi(15);
        Ukaz("left 60", "right 60");
        // PlayOneShot in the stub prints "Sound: <clip>", so a single match means walking away and
        // back rings the virus sound only once.
        Assert.Single(Regex.Matches(izpis.ToString(), "Sound: virus"));

        // The CD (Fire2) pops the bubble first, and only then does the syringe (Fire1) kill,
        // leaving a Pok clone within a unit of where the virus stood.
        Ukaz("Fire2 30", "Fire1");
        Vector3 kje = virus.transform.position;
        Ukaz("30");
        Assert.True(virus == null);
        Assert.InRange(Polozaj("Pok(Clone)").x, kje.x - 1, kje.x + 1);
        Assert.Contains("Sound: pok", izpis.ToString());
    }

    [Fact]
    public void PravilaZaViruse()
    {
        Oborozi("Blocks");
        var virus = Najdi("virus");
        // A syringe on a bubbled virus is used up and does nothing: the tag stays virusMehurcek
        // and health stays 100.
        Ukaz("Fire1 30");
        Assert.Equal("virusMehurcek", virus.tag);
        Assert.Equal(100, virus.GetComponent<MovingPlatform>().health);
        Assert.Empty(Oznaceni("injekcija"));
        Ukaz("Fire2 30");
        Assert.Equal("Enemy", virus.tag);
        Assert.Equal("virus-brez-mehurcka", virus.GetComponent<Animator>().playedState);
        // A brick on the virus without its bubble makes a second virus, also tagged Enemy, at x 30
        // to 31.
        Ukaz("Fire3");
        Ukaz("30");
        var kopija = Najdi("virus(Clone)");
        Assert.Equal("Enemy", kopija.tag);
        Assert.InRange(kopija.transform.position.x, 30, 31);
        Ukaz("Fire1 30");
        Assert.True(virus == null);
        // Whatever the bucket meets during the jump, no printed line may contain OnTriggerEnter2D.
        Ukaz("Jump 12", "Fire4 80");
        Assert.DoesNotContain("OnTriggerEnter2D", izpis.ToString());
    }

    [Fact]
    public void PravilaZaCrve()
    {
        Oborozi("Crvi");
        // On worms the syringe copies a crv and the bucket does nothing. Cutting the network
        // activates drugicrv and turns one crv into a novcrv scaled 0.8, which the brick then
        // copies and the bucket removes.
        Ukaz("Fire1 30");
        Assert.Equal(2, Oznaceni("crv").Length);
        Ukaz("Fire4 30");
        Assert.Equal(2, Oznaceni("crv").Length);
        Ukaz("Fire5 30");
        Assert.True(Najdi("drugicrv").activeInHierarchy);
        Assert.Single(Oznaceni("crv"));
        var novcrv = Assert.Single(Oznaceni("novcrv"));
        Assert.Equal(0.8f, novcrv.transform.localScale.x, 3);
        Ukaz("Fire3 30");
        Assert.Equal(2, Oznaceni("novcrv").Length);
        Ukaz("Fire4 30");
        Assert.Single(Oznaceni("novcrv"));
        Ukaz("Jump 12", "Fire2 80");
        Assert.DoesNotContain("OnTriggerEnter2D", izpis.ToString());
    }

    [Fact]
    public void PravilaZaKonje()
    {
        Oborozi("konji");
        // Horses go one stage deeper. The CD copies a konj, and the brick makes a novkonj at 0.9,
        // which the bucket copies. The CD then turns one into a nov2konj at 0.8 and sets utripa on
        // drugikonj. Finally the brick copies it and the bucket removes one.
        Ukaz("Fire2 30");
        Assert.Equal(2, Oznaceni("konj").Length);
        Ukaz("Fire3 30");
        Assert.True(Najdi("drugikonj").activeInHierarchy);
        Assert.Single(Oznaceni("konj"));
        Assert.Equal(0.9f, Assert.Single(Oznaceni("novkonj")).transform.localScale.x, 3);
        Ukaz("Fire4 30");
        Assert.Equal(2, Oznaceni("novkonj").Length);
        Ukaz("Fire2 30");
        Assert.Single(Oznaceni("novkonj"));
        Assert.Equal(0.8f, Assert.Single(Oznaceni("nov2konj")).transform.localScale.x, 3);
        Assert.True(Najdi("drugikonj").GetComponent<Animator>().GetBool("utripa"));
        Ukaz("Fire3 30");
        Assert.Equal(2, Oznaceni("nov2konj").Length);
        Ukaz("Fire4 30");
        Assert.Single(Oznaceni("nov2konj"));
        Ukaz("Jump 12", "Fire5 80");
        Assert.DoesNotContain("OnTriggerEnter2D", izpis.ToString());
    }

    [Theory]
    [InlineData("Blocks", 5)]
    [InlineData("Crvi", 7)]
    [InlineData("konji", 9)]
    public void KonecNivojaPoSekundiNaloziBelezko(string nivo, int naslednji)
    {
        Zacni(nivo);
        Hodi(35.5f);
        // setFlags lists both true bools and triggers, and the stub keeps triggers set, so end is
        // found here whichever kind it is.
        Assert.Contains("end", Najdi("Zatemnitev").GetComponent<Animator>().setFlags);
        var glasba = Najdi("GlasbaNivo").GetComponent<AudioSource>();
        Ukaz("40");
        // 40 counts after the end, the level music is mid-fade, strictly between 0.1 and 0.9, and
        // the scene has not changed yet.
        Assert.InRange(glasba.volume, 0.1f, 0.9f);
        Assert.Equal(nivo, Engine.sceneName);
        Ukaz("15");
        Assert.Equal(naslednji, Engine.sceneIndex);
    }

    [Theory]
    [InlineData("Blocks")]
    [InlineData("Crvi")]
    [InlineData("konji")]
    public void PavzaUstaviCasInPonudiMeni(string nivo)
    {
        Oborozi(nivo);
        Ukaz("left 5", "Fire1", "2", "Escape");
        Assert.True(Najdi("PavzaMeni").activeInHierarchy);
        Assert.Equal(0, Time.timeScale);
        string ime = nivo == "Blocks" ? "virus" : nivo == "Crvi" ? "crv" : "konj";
        Vector3 sovraznik = Polozaj(ime), metek = Polozaj("injekcija(Clone)");
        // Twenty counts at timeScale 0 must leave the thrown syringe and the enemy exactly where
        // they were.
        Ukaz("20", "Escape");
        Assert.True(Polozaj("injekcija(Clone)") == metek);
        Assert.True(Polozaj(ime) == sovraznik);
        Assert.False(Najdi("PavzaMeni").activeInHierarchy);
        Assert.Equal(1, Time.timeScale);

        Ukaz("Escape", "click Nadaljuj");
        Assert.Equal(1, Time.timeScale);
        Ukaz("Escape", "click Navodila");
        Assert.True(Najdi("NavodilaPanel").activeInHierarchy);
        Ukaz("click Navodila");
        Assert.False(Najdi("NavodilaPanel").activeInHierarchy);
        // Ponovi reloads the same level with time running and with two injekcija objects in it
        // again.
        Ukaz("click Ponovi");
        Assert.Equal(nivo, Engine.sceneName);
        Assert.Equal(2, Oznaceni("injekcija").Length);
        Assert.Equal(1, Time.timeScale);
        Ukaz("Escape", "click Meni");
        Assert.Equal("Menu", Engine.sceneName);
        Assert.Equal(1, Time.timeScale);
        Zacni(nivo, "Escape", "click Izhod");
        Assert.True(Engine.hasQuit);
    }

    [Fact]
    public void GlasbaMenijaZiviNaprejInUtihneVNivoju()
    {
        Zacni("Menu", "110");
        var glasba = Najdi("Glasba").GetComponent<AudioSource>();
        Assert.Equal(1f, glasba.volume);
        Ukaz("click Igraj", "860", "click Naprej", "560", "click Naprej", "2");
        Assert.Equal("Blocks", Engine.sceneName);
        Assert.True(glasba != null);
        // The menu music object survives into Blocks but is not playing, which in the stub means
        // it was paused or has no clip.
        Assert.False(glasba.isPlaying);
        var glasbaNivoja = Najdi("GlasbaNivo").GetComponent<AudioSource>();
        Assert.True(glasbaNivoja.isPlaying);
        Ukaz("110");
        Assert.Equal(1f, glasbaNivoja.volume);
        Ukaz("Escape", "click Meni", "2");
        Assert.Equal("Menu", Engine.sceneName);
        // Back in the menu, some Glasba must be playing; the check searches the scene rather than
        // the earlier reference.
        Assert.Contains(Engine.sceneObjects, o => o.name == "Glasba" && o.GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void StevcaVirusovInInjekcij()
    {
        Oborozi("Blocks");
        var stevci = Najdi("Stevci");
        Assert.Equal(2, stevci.GetComponent<injekcije>().dodaneInjekcije);
        Assert.Equal(0, stevci.GetComponent<stevecVirusov>().stvirusov);
        Ukaz("Fire2 30", "Fire3 30");
        // Popping the bubble with the CD and then copying with the brick take stvirusov from 0 to
        // 2.
        Assert.Equal(2, stevci.GetComponent<stevecVirusov>().stvirusov);
    }

    [Fact]
    public void IkonaSePremakneVPredal()
    {
        Zacni("Blocks", "drag 600 830 1000 830");
        // Dropping at screen (1000, 830) gives anchored (200, 380), which is 1000 − 800 and 830 −
        // 450 from the screen centre, the way RectTransform counts it.
        Assert.True(Najdi("IkonaInjekcija").GetComponent<RectTransform>().anchoredPosition == new Vector2(200, 380));
    }
}
