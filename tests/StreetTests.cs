/*
 * Exercises street cog behaviour through the Scene test base. One test loads a street scene,
 * spawns cogs from a prefab and checks where a clone appears, how it rises and walks, what its
 * label shows and how many clones exist later. Another puts one cog near a waypoint and follows it
 * through a corner and back to the route's first index. The last reseeds the random generator
 * thirty times to check the label's level, hit points and attack values.
 */
using UnityEngine;
using Xunit;

public class StreetTests : Scene
{
    [Fact]
    public void CogsSpawnWalkTheRouteAndShowTheirStats()
    {
        Load("TTC_Street_DD");
        GameObject toon = Make("Toon_Prototype_1");
        toon.transform.eulerAngles = new Vector3(0, 30, 0);
        GameObject flunky = Cog();
        Engine.Prefab(flunky);
        Make("Spawner").AddComponent<Cog_Instantiate>().Flunky = flunky;
        Frames(1);
        // The spawner may need several frames of 1f before the first clone exists, so this polls
        // at most ten times before the position check reads it.
        for (int i = 0; i < 10 && GameObject.Find("Flunky(Clone)") == null; i++) Frames(1, 1f);
        GameObject cog = GameObject.Find("Flunky(Clone)");
        Assert.Equal(new Vector3(200, 12, 1860), cog.transform.position);

        Frames(1);
        Vector3 corner = cog.transform.position;
        // One frame after spawning, the clone has moved from the spawn height 12 to 16.
        Assert.Equal(16, corner.y);
        Frames(6);
        Vector3 step = cog.transform.position - corner;
        // A 3-unit move over six frames is 0.5 per frame along a single axis. Summing the absolute
        // x and z changes counts it whichever direction the route currently points.
        Assert.Equal(3f, System.Math.Abs(step.x) + System.Math.Abs(step.z));

        text_3d_Cog_TTC stats = cog.transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>();
        Assert.Equal(stats.cog_name + "\n" + stats.cog_family + "\nNiveau " + stats.cog_level, stats.GetComponent<TextMesh>().text);
        CogHP hp = cog.GetComponent<CogHP>();
        // The label's values and the CogHP component on the cog must match, so the text a player
        // reads and the values the fight uses describe the same cog.
        Assert.Equal((stats.hp, stats.cog_name, stats.cog_family, stats.cog_level), (hp.cog_hp, hp.cog_name, hp.cog_type, hp.cog_level));
        // The label is expected to face a fixed 120 degrees once the toon is rotated to 30
        // degrees.
        Assert.Equal(120, stats.transform.eulerAngles.y);

        Frames(200, 1f);
        // After 200 more frames of 1f the spawner has produced ten clones in total.
        Assert.Equal(10, Count("Flunky(Clone)"));
    }

    [Fact]
    public void CogRoute_TurnsAtACornerAndClosesTheLoop()
    {
        GameObject cog = Make("Flunky");
        cog.tag = "Cog";
        Cog_Path_Follow path = cog.AddComponent<Cog_Path_Follow>();
        Frames(1);
        path.x = 46;
        cog.transform.position = new Vector3(1680, 16, 375);
        // At 0.5 per frame, 1060 frames cover the 530 units from x 1680 to 1150. The cog lands
        // exactly on the corner, with the index advanced from 46 to 47 and the heading not yet
        // turned.
        Frames(1060);
        Assert.Equal(47, path.x);
        Assert.Equal(new Vector3(1150, 16, 375), cog.transform.position);
        Assert.Equal(0, cog.transform.eulerAngles.y);
        Frames(1);
        Assert.Equal(new Vector3(1150, 16, 375.5f), cog.transform.position);
        // The turn and the first half-unit step along +z happen in the same frame after reaching
        // the corner.
        Assert.Equal(90, cog.transform.eulerAngles.y);
        Frames(2349);
        Assert.Equal(0, path.x);
        // 1 + 2349 = 2350 frames at 0.5 cover the 1175 units from z 375 to 1550. The index wraps
        // from the last waypoint back to 0, so the route closes into a loop.
        Assert.Equal(new Vector3(1150, 16, 1550), cog.transform.position);
        Frames(1);
        Assert.Equal(new Vector3(1149.5f, 16, 1550), cog.transform.position);
    }

    [Fact]
    public void CogLabel_HpByLevel()
    {
        Make("Toon_Prototype_1");
        var seen = new System.Collections.Generic.HashSet<int>();
        for (int seed = 0; seed < 30; seed++)
        {
            Random.InitState(seed);
            GameObject label = Make("Cog Description");
            label.AddComponent<TextMesh>();
            text_3d_Cog_TTC stats = label.AddComponent<text_3d_Cog_TTC>();
            Frames(1);
            // Hit points are looked up in the table by the drawn level, for example level 2
            // expects 26.
            Assert.Equal(new[] { 0f, 12, 26, 46 }[stats.cog_level], stats.hp);
            Assert.EndsWith("\nNiveau " + stats.cog_level, label.GetComponent<TextMesh>().text);
            Assert.True(stats.dmg_attack1 > 0 && stats.dmg_attack3 >= stats.dmg_attack1);
            seen.Add(stats.cog_level);
        }
        // Across the thirty seeds exactly three distinct levels have to be drawn.
        Assert.Equal(3, seen.Count);
    }
}
