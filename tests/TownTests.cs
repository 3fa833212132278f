/*
 * Checks the town-side scripts through the Scene test base, using PlayerPrefs keys as the shared
 * state between components and assertions. It covers toon spawning and arrow-key movement, scene
 * changes through tagged doors, the tram and the map, ice-cream healing and respawn, the laff
 * meter's numbers and pointer texture, and the house scene's counters, clock, sign and elevator.
 * Each test builds only the objects a script looks up, then advances frames or sends collision and
 * trigger messages by hand.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class TownTests : Scene
{
    [Fact]
    public void WalkTheToon()
    {
        Load("TTC_Playground");
        PlayerPrefs.SetString("Toon Pseudo", "Zoe");
        GameObject toon = Toon();
        toon.AddComponent<toon_spawn_point_ttc>();
        Frames(1);
        // The name saved under "Toon Pseudo" before spawning has to appear on the toon's label.
        Assert.Equal("Zoe", Text<TextMesh>("Toon Description").text);
        var spawns = new Dictionary<Vector3, float>
        {
            { new Vector3(1440, 76, 1055), 180 }, { new Vector3(1356, 70, 478), 210 },
            { new Vector3(774, 30, 440), 284 }, { new Vector3(600, 90, 1055), 0 }, { new Vector3(420, 30, 1420), 40 },
        };
        // The toon spawns at one of five fixed points, each with its own heading; indexing by the
        // actual position fails if it lands anywhere else.
        Assert.Equal(spawns[toon.transform.position], toon.transform.eulerAngles.y);

        Rigidbody body = toon.GetComponent<Rigidbody>();
        Animation animation = toon.GetComponent<Animation>();
        Engine.Hold(KeyCode.UpArrow);
        float fall = body.velocity.y;
        Frames(1);
        // Holding Up for one frame sets the horizontal velocity to 150 along the toon's right
        // axis, so the model's right side serves as forward.
        Assert.Equal((toon.transform.right * 150).x, body.velocity.x, 3);
        Assert.Equal((toon.transform.right * 150).z, body.velocity.z, 3);
        // Vertical speed keeps what it had and drops by 9.81 in that one frame.
        Assert.Equal(fall - 9.81f, body.velocity.y, 3);
        Assert.True(animation.IsPlaying("ArmatureAction"));
        Engine.Release(KeyCode.UpArrow);

        Engine.Hold(KeyCode.DownArrow);
        Frames(1);
        // Down moves at 70, slower than the 150 forward.
        Assert.Equal((toon.transform.right * -70).x, body.velocity.x, 3);
        Engine.Release(KeyCode.DownArrow);

        Engine.Hold(KeyCode.LeftArrow);
        Frames(1);
        Assert.Equal(new Vector3(0, -1.5f, 0), body.angularVelocity);
        // While turning, only the X and Z rotations are frozen so the body can spin about Y at 1.5
        // in either direction.
        Assert.Equal(RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ, body.constraints);
        Engine.Release(KeyCode.LeftArrow);
        Engine.Hold(KeyCode.RightArrow);
        Frames(1);
        Assert.Equal(new Vector3(0, 1.5f, 0), body.angularVelocity);
        Engine.Release(KeyCode.RightArrow);

        Frames(1);
        // With no key held, every rotation axis is frozen again and the idle animation plays.
        Assert.Equal(RigidbodyConstraints.FreezeRotation, body.constraints);
        Assert.True(animation.IsPlaying("Idle"));

        PlayerPrefs.SetInt("peut bouger", 0);
        Engine.Hold(KeyCode.UpArrow);
        Frames(1);
        // Setting "peut bouger" to 0 has to block input completely, leaving the velocity at zero
        // even with Up held.
        Assert.Equal(new Vector3(0, 0, 0), body.velocity);
    }

    [Fact]
    public void TravelByDoorsTunnelsTramAndMap()
    {
        var doors = new Dictionary<string, string>
        {
            { "Porte Playground", "TTC_Playground" }, { "Porte Gag Shop", "TTC_GagShop" },
            { "Porte Toon HQ", "TTC_ToonHQ" }, { "Porte Mairie", "TTC_Mairie" }, { "Porte_Estate", "Toon_Estate" },
            { "Porte_House", "Toon_House" }, { "Porte ttcdd_cup_sur_mesure", "1) Cupcakes sur-mesure" },
            { "Porte ttcdd_au_bon_farceur", "2) Au Bon Farceur" }, { "Tunnel Donald", "TTC_Street_DD" },
            { "Tunnel Minnie", "TTC_Street_MM" }, { "Tunnel Daisy", "TTC_Street_DG" },
        };
        // Each door tag is tried from a freshly loaded estate, so a failure names one tag and is
        // not hidden by an earlier scene change.
        foreach (var door in doors)
        {
            Load("Toon_Estate");
            GameObject toon = Toon();
            Frames(1);
            GameObject gate = Make("Door");
            gate.tag = door.Key;
            toon.SendMessage("OnCollisionStay", new Collision(gate));
            Frames(1);
            Assert.Equal(door.Value, Active);
        }
        Load("TTC_Playground");
        GameObject tram = Make("Tram");
        tram.tag = "Tramway";
        Toon().SendMessage("OnCollisionStay", new Collision(tram));
        Frames(1);
        // The tram picks one of two minigames, so either scene is accepted.
        Assert.Contains(Active, new[] { "Tramway_RingGame", "Tramway_MazeGame" });

        Load("Toon_Estate");
        foreach (string area in new[] { "TP_TTC_Playground", "TP_Estate", "TO_TTC", "TO_ESTATE" })
        {
            GameObject map = Make(area);
            map.AddComponent<GUITexture>();
            map.AddComponent<onmouseover_carte>();
        }
        Make("TO_TTC_GUI").AddComponent<GUIText>();
        Make("TO_ESTATE_GUI").AddComponent<GUIText>();
        Frames(1);
        Engine.Hover(GameObject.Find("TP_Estate"));
        Frames(1);
        // Hovering a teleport icon shows only that area's overlay texture and label and keeps the
        // other area's pair hidden.
        Assert.True(Text<GUITexture>("TO_ESTATE").enabled && Text<GUIText>("TO_ESTATE_GUI").enabled);
        Assert.False(Text<GUITexture>("TO_TTC").enabled || Text<GUIText>("TO_TTC_GUI").enabled);
        Engine.Hover(null);
        Frames(1);
        Assert.False(Text<GUITexture>("TO_ESTATE").enabled || Text<GUIText>("TO_ESTATE_GUI").enabled);
        Engine.Click(GameObject.Find("TO_TTC"));
        Frames(1);
        // Clicking the TTC overlay loads the playground.
        Assert.Equal("TTC_Playground", Active);
    }

    /// <summary>
    /// Registers an ice-cream prefab tagged "Heal Ice" and gives a spawner a reference to it.
    /// </summary>
    private static GameObject IceCream()
    {
        GameObject glace = Make("Glace");
        glace.tag = "Heal Ice";
        glace.AddComponent<Collider>();
        glace.AddComponent<glace_position>();
        Engine.Prefab(glace);
        Make("Spawner").AddComponent<TTC_Glace>().Glace = glace;
        return glace;
    }

    [Fact]
    public void HealWithIceCream()
    {
        Load("TTC_Playground");
        GameObject toon = Toon();
        IceCream();
        PlayerPrefs.SetInt("Maximum Laff2", 15);
        PlayerPrefs.SetInt("Current Laff2", 10);
        Frames(2);
        GameObject ice = GameObject.Find("Glace(Clone)");
        var spots = new[] { new Vector3(220, 10, 1200), new Vector3(600, 50, 1056), new Vector3(1200, 50, 1550), new Vector3(1200, 60, 800), new Vector3(1000, 10, 280) };
        // A spawned ice cream has to sit on one of five fixed spots.
        Assert.Contains(ice.transform.position, spots);

        toon.SendMessage("OnTriggerEnter", ice.GetComponent<Collider>());
        // Touching the ice cream with 10 of 15 laff raises it to 13 and removes the ice cream at
        // once, without waiting for a frame.
        Assert.Equal(13, PlayerPrefs.GetInt("Current Laff2"));
        Assert.Null(GameObject.Find("Glace(Clone)"));
        Assert.Equal(1, PlayerPrefs.GetInt("heal_spawn"));
        Frames(3, 1f);
        Assert.NotNull(GameObject.Find("Glace(Clone)"));
        // "heal_spawn" reads 1 while the ice cream is gone and 0 again once a new one has spawned
        // within three frames of 1f.
        Assert.Equal(0, PlayerPrefs.GetInt("heal_spawn"));
    }

    [Fact]
    public void Heal_OneAtMaxLessOne_TwoAtMaxLessTwo_NoneAtFullLaff()
    {
        Load("TTC_Playground");
        GameObject toon = Toon();
        PlayerPrefs.SetInt("Maximum Laff2", 15);
        // Laff is capped at the maximum: 14 and 13 both end at 15, and 15 stays at 15.
        foreach (var (before, after) in new[] { (14, 15), (13, 15), (15, 15) })
        {
            PlayerPrefs.SetInt("Current Laff2", before);
            GameObject ice = Make("Glace");
            ice.tag = "Heal Ice";
            toon.SendMessage("OnTriggerEnter", ice.AddComponent<Collider>());
            Assert.Equal(after, PlayerPrefs.GetInt("Current Laff2"));
        }
        // A plain "Glace" object is still present afterwards; the removal seen in the previous
        // test applies to the spawned clone.
        Assert.NotNull(GameObject.Find("Glace"));
    }

    /// <summary>
    /// Builds a laff meter with seven one-pixel pointer textures named after their bands, plus the
    /// GUI objects it writes to, so tests can read the chosen band from the texture name.
    /// </summary>
    private static o LaffMeter()
    {
        o meter = Make("Laff Meter").AddComponent<o>();
        meter.pointer06 = new Texture2D(1, 1) { name = "06" };
        meter.pointer16 = new Texture2D(1, 1) { name = "16" };
        meter.pointer26 = new Texture2D(1, 1) { name = "26" };
        meter.pointer36 = new Texture2D(1, 1) { name = "36" };
        meter.pointer46 = new Texture2D(1, 1) { name = "46" };
        meter.pointer56 = new Texture2D(1, 1) { name = "56" };
        meter.pointer66 = new Texture2D(1, 1) { name = "66" };
        Make("Nb_HP").AddComponent<GUIText>();
        Make("Nb_HP_MAX").AddComponent<GUIText>();
        Make("Laff Point Texture").AddComponent<GUITexture>();
        return meter;
    }

    [Fact]
    public void LaffMeter_ShowsLaffAndItsPointer()
    {
        LaffMeter();
        PlayerPrefs.SetInt("Current Laff2", 12);
        PlayerPrefs.SetInt("Maximum Laff2", 15);
        Frames(1);
        Assert.Equal("12", Text<GUIText>("Nb_HP").text);
        Assert.Equal("15", Text<GUIText>("Nb_HP_MAX").text);
        // 12 of 15 laff is 80 percent, which falls in the band named "56".
        Assert.Equal("56", Text<GUITexture>("Laff Point Texture").texture.name);
    }

    [Fact]
    public void LaffMeter_PointerBands()
    {
        LaffMeter();
        PlayerPrefs.SetInt("Maximum Laff2", 100);
        // With a maximum of 100, each pair marks a band edge. For example 15 is still "16" but 16
        // is already "26", and 82 is still "56" while 83 moves to "66".
        foreach (var (laff, band) in new[] { (0, "06"), (15, "16"), (16, "26"), (33, "36"), (50, "46"), (66, "56"), (82, "56"), (83, "66") })
        {
            PlayerPrefs.SetInt("Current Laff2", laff);
            Frames(1);
            Assert.Equal(band, Text<GUITexture>("Laff Point Texture").texture.name);
        }
    }

    /// <summary>
    /// Loads the house, adds the elevator script to a toon and places an elevator car tagged
    /// "House_Elevator" at height 100. It returns the toon and hands back the car through the out
    /// parameter.
    /// </summary>
    private static GameObject House(out GameObject car)
    {
        Load("Toon_House");
        GameObject toon = Make("Toon_Prototype_1");
        toon.AddComponent<house_elevator>();
        car = Make("Cube_003");
        car.tag = "House_Elevator";
        car.transform.position = new Vector3(0, 100, 0);
        Make("NB_Cog").AddComponent<TextMesh>();
        return toon;
    }

    [Fact]
    public void EstateAndHouse()
    {
        PlayerPrefs.SetInt("Nombre de Cogs battus", 7);
        GameObject toon = House(out GameObject car);
        Make("Heures");
        Make("Minutes").AddComponent<Horloge_Realtime>();
        GameObject sign = Make("Toon HQ sign");
        sign.AddComponent<Toon_HQ_HP>();
        Frames(3);
        // The defeated-cog count saved in PlayerPrefs is shown as text in the house.
        Assert.Equal("7", Text<TextMesh>("NB_Cog").text);
        Assert.Equal(1, sign.transform.eulerAngles.y, 3);
        int hour = System.DateTime.Now.Hour % 12;
        Vector3 hand = GameObject.Find("Heures").transform.rotation * Vector3.forward;
        // The expected hour hand turns 30 degrees per hour about the x axis, starting from 270. At
        // 3 o'clock that is 270 - 90 = 180 degrees.
        Vector3 time = Quaternion.AngleAxis(270 - hour * 30, Vector3.right) * Vector3.forward;
        Assert.True((hand - time).magnitude < 1e-3f);

        toon.SendMessage("OnCollisionStay", new Collision(car));
        Frames(30, 0.1f);
        Assert.True(car.transform.position.y > 100);
        // While touching the car, the toon's height follows the car's rise above its starting
        // height of 100.
        Assert.Equal(car.transform.position.y - 100, toon.transform.position.y);
        toon.SendMessage("OnCollisionExit", new Collision(car));
        float y = car.transform.position.y;
        Frames(5);
        // After the toon leaves, the car stops where it is.
        Assert.Equal(y, car.transform.position.y);
    }

    [Fact]
    public void Elevator_PausesAtEachFloorThenComesDown()
    {
        GameObject toon = House(out GameObject car);
        Frames(1);
        toon.SendMessage("OnCollisionStay", new Collision(car));
        var heights = new List<float>();
        for (int i = 0; i < 2000; i++)
        {
            Frames(1, 0.1f);
            heights.Add(car.transform.position.y);
        }
        int Still(float at) => heights.FindAll(h => h == at).Count;
        // Two thousand samples of 0.1 must show at least twenty equal readings at 100, 220 and
        // 420, which marks a pause at each floor.
        Assert.True(Still(100) >= 20 && Still(220) >= 20 && Still(420) >= 20);
        Assert.Contains(heights, h => h < 4);
        // The last two samples differ, so the car is still moving at the end.
        Assert.True(heights[heights.Count - 1] != heights[heights.Count - 2]);
    }
}
