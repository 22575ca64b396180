/*
 * Drives the notebook scenes and the Vaja room through the Pomoc helpers. Each test starts a scene
 * with Zacni and sends command strings with Ukaz. It then checks object positions, Rigidbody2D
 * velocities, Animator flags and Engine.sceneIndex. The notebook test drags items from one screen
 * column onto their places, and the room tests cover running, jumping only from the ground, the
 * wait between shots and the door.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The notebook screens and the practice room.
public class BelezkeTest : Pomoc
{
    // A notebook's item in row i stands at world (-5, 3.2 - 1.6 i), its place at (4, same); 100 pixels a unit.
    static string Vleci(int vrsta, float doX, float doY)
    {
        // For row 0, y = 450 + 100 × 3.2 = 770 and x 300 is world -5, so Vleci(0, 3, 1.3) gives
        // "drag 300 770 1100 900", a drop at world (3, 4.5).
        float y = 450 + 100 * (3.2f - 1.6f * vrsta);
        return $"drag 300 {y} {800 + 100 * doX} {y + 100 * doY}";
    }

    [Theory]
    [InlineData("BelezkaVirusi", 4, 6)]
    [InlineData("BelezkaCrvi", 3, 8)]
    [InlineData("BelezkaKonji", 5, 10)]
    public void PredmetiNaSvojaMestaInNaprej(string belezka, int predmetov, int naslednji)
    {
        Zacni(belezka, Vleci(0, 2.5f, 0));
        var predmet = Engine.sceneObjects.First(o => o.GetComponent<Collider2D>() != null && o.transform.position.y > 3);
        Assert.True(predmet.transform.position == new Vector3(-5, 3.2f));
        // A drop about 1.6 units from the place at (4, 3.2) lands the item exactly there, while
        // the earlier drop at x 2.5 left it at its start.
        Ukaz(Vleci(0, 3, 1.3f));
        Assert.True(predmet.transform.position == new Vector3(4, 3.2f));
        // Dragging from the filled place back to x 300 leaves the item where it is, so a placed
        // item cannot be pulled off again.
        Ukaz("drag 1200 770 300 770");
        Assert.True(predmet.transform.position == new Vector3(4, 3.2f));
        for (int i = 1; i < predmetov; i++)
        {
            Assert.False(Najdi("Naprej").activeInHierarchy);
            Ukaz(Vleci(i, 5.3f, -1.3f));
        }
        Ukaz("1", "click Naprej");
        Assert.Equal(naslednji, Engine.sceneIndex);
    }

    [Fact]
    public void VajaTeceInSkaceSTal()
    {
        Zacni("Vaja", "right 5");
        var igralec = Najdi("igralec");
        var rb = igralec.GetComponent<Rigidbody2D>();
        var anim = igralec.GetComponent<Animator>();
        Assert.Equal(5f, rb.velocity.x);
        Assert.True(anim.GetBool("desno"));
        Ukaz("left 5");
        Assert.Equal(-5f, rb.velocity.x);
        Assert.True(anim.GetBool("levo") && !anim.GetBool("desno"));
        Ukaz("UpArrow");
        Assert.Equal(8f, rb.velocity.y, 3);
        Ukaz("10");
        float hitrost = rb.velocity.y;
        // A second UpArrow in the air lowers the rising speed instead of setting it back to 8, so
        // there is no jump from the air; after 100 more counts on the ground a jump works again.
        Ukaz("UpArrow");
        Assert.True(rb.velocity.y < hitrost);
        Ukaz("100", "UpArrow");
        Assert.True(rb.velocity.y > 7);
    }

    [Fact]
    public void StrelPocakaPetSekund()
    {
        Zacni("Vaja", "Alpha1");
        var izstrelek = Najdi("izstrelek(Clone)");
        Assert.True(izstrelek.GetComponent<Rigidbody2D>().velocity == new Vector2(10, 0));
        Assert.True(izstrelek.transform.position.x > Polozaj("puska").x);
        // One shot stays alone after 100 counts and a second appears only after 250; the first
        // shot is still in the scene, so the count is 2.
        Ukaz("100", "Alpha1");
        Assert.Single(Engine.sceneObjects, o => o.name == "izstrelek(Clone)");
        Ukaz("150", "Alpha1");
        Assert.Equal(2, Engine.sceneObjects.Count(o => o.name == "izstrelek(Clone)"));
    }

    [Fact]
    public void VrataNalozijoBelezko()
    {
        Zacni("Vaja", "right 200");
        Assert.Equal(5, Engine.sceneIndex);
    }
}
