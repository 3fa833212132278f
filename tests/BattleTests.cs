/*
 * Drives fights on the street through the engine's click, hover and frame calls, then checks the
 * outcome in PlayerPrefs, cog tags, HP fields and GUI texts. Street builds the scene and returns
 * the toon. Join brings a cog into the fight, Turn plays one round, and Defeat repeats rounds
 * until a cog is gone. The calls run in that order, since Join needs the toon that Street returns.
 * ChallengeTests reuses the three internal helpers on its own street visits. Each test starts from
 * the blank state that Scene's constructor sets, so any prefs a test needs are written before
 * Street runs.
 */
using UnityEngine;
using Xunit;

public class BattleTests : Scene
{
    /// <summary>
    /// Four separate Material instances are shared by every gag and arrow button, so a test can use
    /// Assert.Same to tell which one a cog's laff sphere received.
    /// </summary>
    private static readonly Material Green = new Material(), Yellow = new Material(), Orange = new Material(), Red = new Material();

    /// <summary>The street as a fight needs it: the toon, the gag buttons, the arrows and the texts.</summary>
    internal static GameObject Street()
    {
        Load("TTC_Street_DD");
        // Thirty of each level-1 gag is enough for a long fight; the cupcake test counts down from
        // this 30.
        PlayerPrefs.SetInt("Nb_Throw_Lvl1", 30);
        PlayerPrefs.SetInt("Nb_Squirt_Lvl1", 30);
        GameObject toon = Toon();
        // This is written after Toon(), which sets 15 laff only when Maximum Laff2 is 0, so
        // current laff starts at 100 and the strike test can read the change from 100.
        PlayerPrefs.SetInt("Current Laff2", 100);
        Make("cog-battle");
        GameObject choose = Make("Choose_Cog");
        // The choose-cog screen starts hidden; with two cogs in the fight, a gag click is expected
        // to show it.
        choose.AddComponent<GUITexture>().enabled = false;
        foreach (string gag in new[] { "Cupcake", "Squirting Flower", "Fruit_Pie_Slice", "Squirting Duck" })
        {
            GameObject button = Make(gag);
            button.AddComponent<GUITexture>();
            Fight_Pick_Gags pick = button.AddComponent<Fight_Pick_Gags>();
            // Only the gag buttons get the choose_cog reference; the arrow buttons below do not.
            pick.choose_cog = choose;
            (pick.mat_cog_green, pick.mat_cog_yellow, pick.mat_cog_orange, pick.mat_cog_red) = (Green, Yellow, Orange, Red);
        }
        // All arrows start disabled. The two-cog test uses Arrow4_2 and Arrow4_3, and the
        // three-cog test uses Arrow3_1.
        foreach (string arrow in new[] { "Arrow3_1", "Arrow3_2", "Arrow3_3", "Arrow4_1", "Arrow4_2", "Arrow4_3", "Arrow4_4" })
        {
            GameObject button = Make(arrow);
            button.AddComponent<GUITexture>().enabled = false;
            Fight_Pick_Gags pick = button.AddComponent<Fight_Pick_Gags>();
            (pick.mat_cog_green, pick.mat_cog_yellow, pick.mat_cog_orange, pick.mat_cog_red) = (Green, Yellow, Orange, Red);
        }
        foreach (string text in new[] { "Toon Text", "Cog Text", "Nb_Cupcake_fight", "Nb_Fruit_Pie_Slice_fight", "Nb_Squirting_fight", "Nb_Squirting_Duck_fight", "Lancer EXP_fight", "Eclaboussure EXP_fight" })
            Make(text).AddComponent<GUIText>();
        Make("Gag Fight").AddComponent<Gag_Exp_Fight>();
        // One frame runs before returning, so the new components have updated once before the
        // first join or click.
        Frames(1);
        return toon;
    }

    /// <summary>A cog, its stats drawn by its own scripts, walks into the toon.</summary>
    internal static GameObject Join(GameObject toon, string name)
    {
        // The ten frames let the cog's own scripts set its stats before it reaches the toon.
        GameObject cog = Cog(name);
        Frames(10);
        toon.GetComponent<Mouvement_Toon>().chance_ofcoginc = 0;
        // The trigger is sent directly with the cog's collider, as a real contact would deliver
        // it. The first cog joined is tagged Active Cog and the second Active Cog2.
        toon.SendMessage("OnTriggerEnter", cog.GetComponent<Collider>());
        Frames(1);
        return cog;
    }

    /// <summary>A gag click, an arrow's click where one is named, then the cogs' strikes.</summary>
    private static void Turn(string gag, string arrow = null)
    {
        // A gag click is followed by one frame, and an arrow click by another.
        Engine.Click(GameObject.Find(gag));
        Frames(1);
        if (arrow != null)
        {
            Engine.Click(GameObject.Find(arrow));
            Frames(1);
        }
        // Hovering nothing moves the pointer off every button. The 300 frames at 0.02 s give 6 s
        // of game time for the attack and the cogs' strikes.
        Engine.Hover(null);
        Frames(300);
    }

    internal static void Defeat(GameObject cog, string arrow = null)
    {
        // At 1 HP any landing hit ends the cog. A hit can miss, as the Toon Text check in the
        // two-cog test shows, so up to ten turns are tried before asserting the cog is gone.
        cog.GetComponent<CogHP>().cog_hp = 1;
        for (int i = 0; i < 10 && GameObject.Find(cog.name) != null; i++) Turn("Squirting Flower", arrow);
        Assert.Null(GameObject.Find(cog.name));
    }

    [Fact]
    public void Battle_GagsUntilTheCogFalls()
    {
        GameObject toon = Street();
        GameObject cog = Join(toon, "Flunky");
        Assert.Equal("Active Cog", cog.tag);
        Assert.Equal(1, PlayerPrefs.GetInt("Combat"));
        float hp = cog.GetComponent<CogHP>().cog_hp_base;
        int turns = 0;
        // The loop stops once Flunky disappears, or after 40 turns. Each turn spends one cupcake,
        // so the count reads 30 - turns at the end.
        for (; turns < 40 && GameObject.Find("Flunky") != null; turns++) Turn("Cupcake");

        Assert.Null(GameObject.Find("Flunky"));
        Assert.Equal(1, PlayerPrefs.GetInt("Nombre de Cogs battus"));
        Assert.Equal(30 - turns, PlayerPrefs.GetInt("Nb_Throw_Lvl1"));
        // Throw XP is expected to be the cog's base HP divided by 6, rounded up; for example, a
        // base of 20 gives ceil(3.33) = 4.
        Assert.Equal((int)System.Math.Ceiling(hp / 6), PlayerPrefs.GetInt("ThrowXP"));
        // Both fight flags are back to 0 once the only cog has fallen.
        Assert.Equal(0, PlayerPrefs.GetInt("Combat"));
        Assert.Equal(0, PlayerPrefs.GetInt("Cog_InFight"));
    }

    [Fact]
    public void LoneCogSurvivingAHit_IsNoDefeat()
    {
        GameObject cog = Join(Street(), "Flunky");
        // The second slot's static HP is 0, yet one squirt on a lone cog at full HP must leave it
        // active, count no defeat and spend one squirt gag (30 to 29).
        Fight_Pick_Gags.cog2_hp = 0;
        Turn("Squirting Flower");
        Assert.NotNull(GameObject.FindWithTag("Active Cog"));
        Assert.Equal(1, PlayerPrefs.GetInt("Cog_InFight"));
        Assert.Equal(0, PlayerPrefs.GetInt("Nombre de Cogs battus"));
        Assert.Equal(1, PlayerPrefs.GetInt("Combat"));
        Assert.Equal(29, PlayerPrefs.GetInt("Nb_Squirt_Lvl1"));
    }

    [Fact]
    public void TwoCogs_TheArrowHitsTheChosenSlot()
    {
        GameObject toon = Street();
        GameObject first = Join(toon, "Flunky1");
        GameObject second = Join(toon, "Flunky2");
        Assert.Equal("Active Cog2", second.tag);
        float firstHp = first.GetComponent<CogHP>().cog_hp, secondHp = second.GetComponent<CogHP>().cog_hp;

        Engine.Click(GameObject.Find("Squirting Flower"));
        Frames(1);
        // With two cogs, the gag click only opens the choice; the gag is spent after the arrow is
        // clicked.
        Assert.True(Text<GUITexture>("Choose_Cog").enabled && Text<GUITexture>("Arrow4_2").enabled && Text<GUITexture>("Arrow4_3").enabled);
        Assert.Equal(30, PlayerPrefs.GetInt("Nb_Squirt_Lvl1"));
        Engine.Click(GameObject.Find("Arrow4_3"));
        Frames(300);

        Assert.Equal(29, PlayerPrefs.GetInt("Nb_Squirt_Lvl1"));
        // Arrow4_3 is expected to target cog 2. The squirt takes 4 HP, or 0 when the toon's text
        // reads MISS, and the first cog is untouched.
        Assert.Equal(2, PlayerPrefs.GetInt("Toon attack cog nb"));
        float hit = Text<GUIText>("Toon Text").text == "MISS" ? 0 : 4;
        Assert.Equal(secondHp - hit, second.GetComponent<CogHP>().cog_hp);
        Assert.Equal(firstHp, first.GetComponent<CogHP>().cog_hp);
        Assert.False(Text<GUITexture>("Arrow4_3").enabled);

        // When the first cog falls, the second is promoted to Active Cog and its HP moves into the
        // static cog1_hp.
        Defeat(first, "Arrow4_2");
        Assert.Equal("Active Cog", second.tag);
        Assert.Equal(second.GetComponent<CogHP>().cog_hp, Fight_Pick_Gags.cog1_hp);
    }

    [Fact]
    public void LeadCogFalling_ShiftsTheOthersUp()
    {
        GameObject toon = Street();
        GameObject lead = Join(toon, "Flunky1");
        GameObject second = Join(toon, "Flunky2");
        GameObject third = Join(toon, "Flunky3");
        // Arrow3_1 targets the lead cog of three. After it falls, the others shift up one tag, and
        // the second cog's sphere gets the shared Green instance.
        Defeat(lead, "Arrow3_1");
        Assert.Equal("Active Cog", second.tag);
        Assert.Equal("Active Cog2", third.tag);
        Assert.Same(Green, second.transform.FindChild("Laff_Sphere").GetComponent<Renderer>().material);
        Assert.Equal(2, PlayerPrefs.GetInt("Cog_InFight"));
        Assert.Equal(1, PlayerPrefs.GetInt("Nombre de Cogs battus"));
        Assert.Equal(1, PlayerPrefs.GetInt("Combat"));
    }

    [Fact]
    public void Strikes_LowerLaff_AndNoLaffSendsTheToonToThePlayground()
    {
        GameObject cog = Join(Street(), "Flunky");
        // With 1000 HP the cog survives while its strikes land. Turns repeat until laff leaves
        // 100, up to ten times.
        cog.GetComponent<CogHP>().cog_hp = 1000;
        for (int i = 0; i < 10 && PlayerPrefs.GetInt("Current Laff2") == 100; i++) Turn("Squirting Flower");
        string strike = Text<GUIText>("Cog Text").text;
        // Cog Text holds the strike as a signed number; for example, "-3" leaves 97 laff.
        Assert.Equal(100 + int.Parse(strike), PlayerPrefs.GetInt("Current Laff2"));

        // At 1 laff, a strike sends the toon to TTC_Playground and ends the fight. Laff is
        // expected to read 1 there, not 0 or less.
        PlayerPrefs.SetInt("Current Laff2", 1);
        for (int i = 0; i < 10 && Active == "TTC_Street_DD"; i++) Turn("Squirting Flower");
        Assert.Equal("TTC_Playground", Active);
        Assert.Equal(1, PlayerPrefs.GetInt("Current Laff2"));
        Assert.Equal(0, PlayerPrefs.GetInt("Combat"));
    }

    [Fact]
    public void Challenge_MatchingDefeatsCountUpToTheObjective()
    {
        // A type 2 challenge with an objective of 1 is set. Each cog's type is copied into Type
        // Cog Défi1 before it falls, and progress must stay capped at 1 after the second defeat.
        PlayerPrefs.SetInt("Type Défi1", 2);
        PlayerPrefs.SetInt("Objectif Défi1", 1);
        PlayerPrefs.SetInt("Progression Défi1", 0);
        GameObject toon = Street();
        foreach (string name in new[] { "Flunky1", "Flunky2" })
        {
            GameObject cog = Join(toon, name);
            PlayerPrefs.SetString("Type Cog Défi1", cog.GetComponent<CogHP>().cog_type);
            Defeat(cog);
            Assert.Equal(1, PlayerPrefs.GetInt("Progression Défi1"));
        }
        Assert.Equal(2, PlayerPrefs.GetInt("Nombre de Cogs battus"));
    }
}
