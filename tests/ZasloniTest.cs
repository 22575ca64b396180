/*
 * Checks the menu, story, instructions and end scenes by driving them with text commands and
 * asserting the loaded scene, the shown text and when the continue button appears. Each Zacni
 * reloads the named scene, and bare numbers are waits.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Menu, story, instructions and end screens.
public class ZasloniTest : Pomoc
{
    [Fact]
    public void MeniNaloziZgodboVajoInIzhod()
    {
        // Each Zacni restarts from Menu, so the three clicks are checked separately.
        Zacni("Menu", "click Igraj");
        Assert.Equal("Zgodba", Engine.sceneName);
        Zacni("Menu", "click Vaja");
        Assert.Equal(4, Engine.sceneIndex);
        Zacni("Menu", "click Izhod");
        Assert.True(Engine.hasQuit);
    }

    [Fact]
    public void ZgodbaPokazeStiriVrsticeInNatoGumb()
    {
        Zacni("Zgodba");
        var besedilo = Najdi("Besedilo").GetComponent<Text>();
        var naprej = Najdi("Naprej");
        string[] vrstice = new string[4];
        for (int i = 0; i < 4; i++)
        {
            // The first line is read before any wait, and each later line after a wait of 250.
            if (i > 0) Ukaz("250");
            vrstice[i] = besedilo.text;
        }
        // All four readings must differ, so each wait must bring a new line.
        Assert.Equal(4, new System.Collections.Generic.HashSet<string>(vrstice).Count);
        Assert.Equal("Sedaj pa sam ugotovi kako boš odstranil vse viruse!", vrstice[3]);
        Assert.False(naprej.activeInHierarchy);
        Ukaz("95");
        Assert.False(naprej.activeInHierarchy);
        // The button stays hidden after the wait of 95 and shows only after the further 10, which
        // puts the threshold between them.
        Ukaz("10", "click Naprej");
        Assert.Equal("Navodila", Engine.sceneName);
    }

    [Fact]
    public void NavodilaPokazejoPraviloInGumbPo11Sekundah()
    {
        Zacni("Navodila", "click Virus");
        Assert.Equal(Prizori.Virus, Najdi("Besedilo").GetComponent<Text>().text);
        Ukaz("click Crv");
        Assert.Equal(Prizori.Crv, Najdi("Besedilo").GetComponent<Text>().text);
        Ukaz("click Konj");
        Assert.Equal(Prizori.Konj, Najdi("Besedilo").GetComponent<Text>().text);
        // After 540 the click does nothing and the scene stays Navodila, and after 10 more the
        // same click loads Blocks.
        Ukaz("540", "click Naprej");
        Assert.Equal("Navodila", Engine.sceneName);
        Ukaz("10", "click Naprej");
        Assert.Equal("Blocks", Engine.sceneName);
    }

    [Fact]
    public void KonecPonovnoNaloziMeni()
    {
        Zacni("Konec", "click Ponovno");
        Assert.Equal("Menu", Engine.sceneName);
    }
}
