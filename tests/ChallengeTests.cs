/*
 * Checks the Toon HQ challenge flow and the shop errand of a type 6 challenge, building each scene
 * by hand, sending collision messages and clicks, and reading PlayerPrefs and texts. HQ builds the
 * challenge screen with four offers and a cancel button, and Touch makes a tagged object and sends
 * the toon a collision with it. Terry builds the shop's chat box, and Say clicks the box once and
 * returns the line shown. The longest test passes through HQ, the street helpers from BattleTests
 * and Terry in turn, with PlayerPrefs carrying the challenge from scene to scene.
 */
using UnityEngine;
using Xunit;

public class ChallengeTests : Scene
{
    /// <summary>Toon HQ as First_login_pseudo leaves a new toon: no challenge taken.</summary>
    private static GameObject HQ()
    {
        Load("TTC_ToonHQ");
        GameObject toon = Toon();
        // Each offer slot gets a title, a reward text and a choose button as children of the
        // screen. The screen is expected to be gone after the first frame until the HQ officer is
        // touched.
        GameObject screen = Make("Défitoon Screen");
        screen.AddComponent<defitoon_generator_TTC>();
        for (int i = 1; i <= 4; i++)
        {
            Make("Intitulé" + i, screen).AddComponent<GUIText>();
            Make("Récompense" + i, screen).AddComponent<GUIText>();
            Make("Choisir" + i, screen).AddComponent<choose_defi>();
        }
        Make("Annuler", screen).AddComponent<defitoon_annuler_choix>();
        Frames(1);
        return toon;
    }

    private static void Touch(GameObject toon, string tag)
    {
        GameObject other = Make(tag);
        other.tag = tag;
        // The new object's tag decides how the toon reacts; these tests use PNJ_HQ and PNJ_bldg.
        toon.SendMessage("OnCollisionEnter", new Collision(other));
        Frames(1);
    }

    [Fact]
    public void ToonHQ_TakeAChallengeThenTurnItIn()
    {
        // A progress of -1 means no challenge is held, the same value a turn-in restores.
        PlayerPrefs.SetInt("Progression Défi1", -1);
        GameObject toon = HQ();
        Assert.Null(GameObject.Find("Défitoon Screen"));
        Touch(toon, "PNJ_HQ");
        GameObject screen = GameObject.Find("Défitoon Screen");
        Assert.NotNull(screen);
        // Movement is locked while the offers are shown and unlocked once one is picked.
        Assert.Equal(0, PlayerPrefs.GetInt("peut bouger"));
        for (int i = 1; i <= 4; i++) Assert.NotEqual("", Text<GUIText>("Intitulé" + i).text);

        defitoon_generator_TTC offers = screen.GetComponent<defitoon_generator_TTC>();
        Engine.Click(GameObject.Find("Choisir2"));
        Frames(1);
        Assert.Null(GameObject.Find("Défitoon Screen"));
        Assert.Equal(1, PlayerPrefs.GetInt("peut bouger"));
        // The picked offer's type, cog type, level, count and reward are copied into the slot-1
        // keys, with progress starting at 0.
        Assert.Equal((offers.defi2_type, offers.cog_type_str_defi2, offers.cog_type2_defi2, offers.defi2_nombre, offers.defi2_recompense_type, offers.defi2_recompense, 0),
            (PlayerPrefs.GetInt("Type Défi1"), PlayerPrefs.GetString("Type Cog Défi1"), PlayerPrefs.GetInt("Niveau Cog Défi1"), PlayerPrefs.GetInt("Objectif Défi1"),
             PlayerPrefs.GetInt("Type Récompense1"), PlayerPrefs.GetInt("Récompense1"), PlayerPrefs.GetInt("Progression Défi1")));

        // Progress is set equal to the objective so the challenge counts as complete. A reward of
        // type 2 worth 3 raises a new toon's 15 laff to 18, both maximum and current.
        PlayerPrefs.SetInt("Progression Défi1", PlayerPrefs.GetInt("Objectif Défi1"));
        PlayerPrefs.SetInt("Type Récompense1", 2);
        PlayerPrefs.SetInt("Récompense1", 3);
        toon = HQ();
        Touch(toon, "PNJ_HQ");
        Assert.Null(GameObject.Find("Défitoon Screen"));
        Assert.Equal(18, PlayerPrefs.GetInt("Maximum Laff2"));
        Assert.Equal(18, PlayerPrefs.GetInt("Current Laff2"));
        // Turning the challenge in clears the slot, so the next touch opens the offers again.
        Assert.Equal(0, PlayerPrefs.GetInt("Objectif Défi1"));
        Assert.Equal(-1, PlayerPrefs.GetInt("Progression Défi1"));
        Touch(toon, "PNJ_HQ");
        Assert.NotNull(GameObject.Find("Défitoon Screen"));
    }

    [Fact]
    public void ChallengeScreen_CancelTakesNothing_ASecondPickChangesNothing()
    {
        GameObject toon = HQ();
        Touch(toon, "PNJ_HQ");
        Engine.Click(GameObject.Find("Annuler"));
        Frames(1);
        Assert.Null(GameObject.Find("Défitoon Screen"));
        Assert.Equal(1, PlayerPrefs.GetInt("peut bouger"));
        Assert.Equal(0, PlayerPrefs.GetInt("Objectif Défi1"));

        // Setting an objective and a type makes slot 1 look taken. Picking Choisir3 must then keep
        // the values and leave the screen open.
        PlayerPrefs.SetInt("Objectif Défi1", 9);
        PlayerPrefs.SetInt("Type Défi1", 1);
        Touch(toon, "PNJ_HQ");
        Engine.Click(GameObject.Find("Choisir3"));
        Frames(1);
        Assert.Equal(9, PlayerPrefs.GetInt("Objectif Défi1"));
        Assert.Equal(1, PlayerPrefs.GetInt("Type Défi1"));
        Assert.NotNull(GameObject.Find("Défitoon Screen"));
    }

    [Fact]
    public void ToonBook_ErrandTextForATypeSixChallengeByPhase()
    {
        GameObject toon = HQ();
        Make("Page Défitoon").AddComponent<toon_book_defis>();
        Make("Intitulé Défi 1").AddComponent<GUIText>();
        Make("Récompense Défi 1").AddComponent<GUIText>();
        Touch(toon, "PNJ_HQ");
        // Offer 1 is forced to type 6 before it is picked. The book shows the errand text, and
        // changing the phase to 2 changes the text after one frame.
        GameObject.Find("Défitoon Screen").GetComponent<defitoon_generator_TTC>().defi1_type = 6;
        Engine.Click(GameObject.Find("Choisir1"));
        Frames(2);
        Assert.Equal("Allez aider Terry Toir\nCupcakes sur-mesure\nRue Gamma", Text<GUIText>("Intitulé Défi 1").text);
        PlayerPrefs.SetInt("Phase PNJ Défi1", 2);
        Frames(1);
        Assert.Equal("Récupérer le trophée de\nTerry Toir sur un loibot", Text<GUIText>("Intitulé Défi 1").text);
    }

    /// <summary>Terry Toir's shop; the toon walks into the building.</summary>
    private static GameObject Terry()
    {
        Load("1) Cupcakes sur-mesure");
        GameObject toon = Toon();
        // The box's Renderer shows whether the chat is visible; Terry returns the box for that
        // check.
        toon.AddComponent<Renderer>();
        toon.AddComponent<toon_collision_pnj_chat>();
        GameObject box = Make("chat box PNJ");
        box.AddComponent<Renderer>();
        box.AddComponent<toon_collision_pnj_chat>();
        GameObject text = Make("PNJ Text");
        text.AddComponent<TextMesh>();
        text.AddComponent<Renderer>();
        Frames(1);
        // Touching the building tag starts the shop dialogue.
        Touch(toon, "PNJ_bldg");
        return box;
    }

    private static string Say(GameObject box)
    {
        // Each click on the box moves the dialogue on by one line.
        Engine.Click(box);
        Frames(1);
        return Text<TextMesh>("PNJ Text").text;
    }

    [Fact]
    public void TerryToir_TheTrophyHuntGivesThreeMaxLaffThenTheOfficerFreesTheSlot()
    {
        // The First Login run gives the toon a new player's prefs, including 15 laff.
        Load("First Login");
        Make("First Login").AddComponent<First_login_pseudo>();
        Frames(1);
        GameObject toon = HQ();
        Touch(toon, "PNJ_HQ");
        defitoon_generator_TTC offers = GameObject.Find("Défitoon Screen").GetComponent<defitoon_generator_TTC>();
        (offers.defi1_type, offers.defi1_recompense_type) = (6, 3);
        Engine.Click(GameObject.Find("Choisir1"));
        Frames(1);
        toon = BattleTests.Street();
        // Four Loibots defeated before talking to Terry leave the errand's progress at -1, so they
        // do not count toward it.
        for (int i = 0; i < 4; i++)
        {
            GameObject cog = BattleTests.Join(toon, "Loibot" + i);
            cog.GetComponent<CogHP>().cog_type = "Loibot";
            BattleTests.Defeat(cog);
        }
        Assert.Equal(-1, PlayerPrefs.GetInt("PNJ Défi1 Progression"));
        GameObject box = Terry();
        Assert.Equal("Soit le bienvenu Toon!\nJe t'appelle à l'aide", Text<TextMesh>("PNJ Text").text);
        Assert.True(box.GetComponent<Renderer>().enabled);
        Assert.Equal(0, PlayerPrefs.GetInt("peut bouger"));
        // Four lines pass, the fifth asks for the trophy, and the sixth closes the box. After that
        // the toon can move, and the errand is phase 2: one Loibot, progress 0.
        for (int i = 0; i < 4; i++) Say(box);
        Assert.Equal("Ramène-le moi quand tu\nl'auras trouvé, courage!", Say(box));
        Say(box);
        Assert.False(box.GetComponent<Renderer>().enabled);
        Assert.Equal(1, PlayerPrefs.GetInt("peut bouger"));
        Assert.Equal((2, "Loibot", 0, 1), (PlayerPrefs.GetInt("Phase PNJ Défi1"), PlayerPrefs.GetString("PNJ Défi1 Type"), PlayerPrefs.GetInt("PNJ Défi1 Progression"), PlayerPrefs.GetInt("PNJ Défi1 Objectif")));

        // A visit before the trophy is found gives a single line, and the box closes.
        box = Terry();
        Assert.Equal("Mon trophée... Vais-je\nle revoir un jour?", Say(box));
        Assert.False(box.GetComponent<Renderer>().enabled);

        toon = BattleTests.Street();
        // Loibots are defeated until errand progress reaches 1, up to ten of them.
        for (int i = 0; i < 10 && PlayerPrefs.GetInt("PNJ Défi1 Progression") == 0; i++)
        {
            GameObject cog = BattleTests.Join(toon, "Loibot" + i);
            cog.GetComponent<CogHP>().cog_type = "Loibot";
            BattleTests.Defeat(cog);
        }
        Assert.Equal(1, PlayerPrefs.GetInt("PNJ Défi1 Progression"));

        box = Terry();
        Assert.Equal("Mais?! C'est mon trophée!\nTu l'as récupéré!", Say(box));
        Say(box);
        Say(box);
        // The fourth line of the return dialogue grants 3 maximum laff, raising 15 to 18 for both
        // maximum and current.
        Assert.Equal("3 points de vie\nmaximum pour toi!", Say(box));
        Assert.Equal(18, PlayerPrefs.GetInt("Maximum Laff2"));
        Assert.Equal(18, PlayerPrefs.GetInt("Current Laff2"));
        for (int i = 0; i < 3; i++) Say(box);

        // Touching the officer with the errand done clears slot 1 without opening the screen and
        // keeps the 18 laff; only the second touch shows the offers.
        toon = HQ();
        Make("Page Défitoon").AddComponent<toon_book_defis>();
        Make("Intitulé Défi 1").AddComponent<GUIText>();
        Make("Récompense Défi 1").AddComponent<GUIText>();
        Touch(toon, "PNJ_HQ");
        Assert.Null(GameObject.Find("Défitoon Screen"));
        Assert.Equal(18, PlayerPrefs.GetInt("Maximum Laff2"));
        Assert.Equal((0, 0, -1, 0), (PlayerPrefs.GetInt("Type Défi1"), PlayerPrefs.GetInt("Objectif Défi1"), PlayerPrefs.GetInt("Progression Défi1"), PlayerPrefs.GetInt("dialogue_nb")));
        Touch(toon, "PNJ_HQ");
        offers = GameObject.Find("Défitoon Screen").GetComponent<defitoon_generator_TTC>();
        offers.defi2_type = 1;
        Engine.Click(GameObject.Find("Choisir2"));
        Frames(1);
        // A new type 1 challenge replaces the errand, and the book shows its count at 0.
        Assert.Equal(offers.defi2_nombre, PlayerPrefs.GetInt("Objectif Défi1"));
        Assert.Equal("Vaincre " + offers.defi2_nombre + " Cogs\nA Toontown Central\n0 sur " + offers.defi2_nombre + " vaincus", Text<GUIText>("Intitulé Défi 1").text);
    }
}
