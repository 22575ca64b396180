using System.IO;
using System.Linq;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Every test goes through the start: it loads a scene, feeds it input lines and looks at the objects.
public abstract class Pomoc
{
    protected StringWriter izpis;

    protected void Zacni(string prizor, params string[] vrstice)
    {
        Engine.output = izpis = new StringWriter();
        Zagon.Zacni(prizor);
        Ukaz(vrstice);
    }

    protected static void Ukaz(params string[] vrstice)
    {
        foreach (string v in vrstice) Zagon.Ukaz(v);
    }

    protected static GameObject Najdi(string ime) => Engine.sceneObjects.FirstOrDefault(o => o.name == ime);
    protected static GameObject[] Oznaceni(string oznaka) => GameObject.FindGameObjectsWithTag(oznaka);
    protected static Vector3 Polozaj(string ime) => Najdi(ime).transform.position;

    // Walks right, one frame at a time, until the player reaches x.
    protected static void Hodi(float x)
    {
        for (int i = 0; i < 1000 && Polozaj("igralec").x < x; i++) Ukaz("right 1");
    }

    // Picks up every tool and stands still before the enemy.
    protected void Oborozi(string nivo)
    {
        Zacni(nivo);
        Hodi(15);
        Ukaz("20");
    }

    protected static int[] Orodja => Najdi("Inventar").GetComponent<InventoryHandler>().seznamStevcev;
}
