/*
 * Checks the toon book and the gag shop, building each hierarchy by hand under the names the
 * scripts look up. The book test opens the book, reads the gag page, switches to the challenge
 * page and closes the book. The shop tests walk the toon into the trader and wait out the chat
 * until the trade screen appears. They then buy, discard and end the trade. Gag counts, jellybeans
 * and discard mode live in PlayerPrefs, which the tests write directly between clicks and read
 * back.
 */
using UnityEngine;
using Xunit;

public class ShopBookTests : Scene
{
    [Fact]
    public void ToonBook_OpensOnGagsSwitchesPagesAndCloses()
    {
        // Seeded so the page texts can be checked: throw XP 12 of 50, squirt XP 3 of 10, and a
        // challenge at 1 of 3 cogs with a +2 max laff reward.
        PlayerPrefs.SetInt("ThrowXP", 12);
        PlayerPrefs.SetInt("SquirtXP", 3);
        PlayerPrefs.SetInt("Nb_Throw_Lvl1", 4);
        PlayerPrefs.SetInt("Type Défi1", 1);
        PlayerPrefs.SetInt("Objectif Défi1", 3);
        PlayerPrefs.SetInt("Progression Défi1", 1);
        PlayerPrefs.SetInt("Type Récompense1", 2);
        PlayerPrefs.SetInt("Récompense1", 2);
        GameObject book = Make("Toon Book");
        book.AddComponent<GUITexture>();
        book.AddComponent<toon_book_open>();
        GameObject pages = Make("Pages");
        GameObject gags = Make("Page Gag", pages);
        gags.AddComponent<Gag_Exp>();
        foreach (string label in new[] { "Lancer EXP", "Eclaboussure EXP", "Nb_Cupcake", "Nb_Squirting", "Nb_Fruit", "Nb_Duck", "Nb_Cream", "Nb_Fruit_Pie" })
            Make(label, gags).AddComponent<GUIText>();
        // The gag models are plain children. With these XP values, only Fruit Pie Slice is
        // expected to stay visible.
        foreach (string gag in new[] { "Fruit Pie Slice", "squirting duck", "Cream Pie Slice", "Fruit Pie" }) Make(gag, gags);
        GameObject defis = Make("Page Défitoon", pages);
        defis.AddComponent<toon_book_defis>();
        Make("Intitulé Défi 1", defis).AddComponent<GUIText>();
        Make("Récompense Défi 1", defis).AddComponent<GUIText>();
        Make("Page Carte", pages);
        foreach (string tab in new[] { "Icone Page Gag", "Icone Page Défitoon", "Icone Page Carte" }) Make(tab, pages).AddComponent<open_page>();
        Make("exit").AddComponent<exit>();
        Frames(1);
        // The pages are expected to be gone after the first frame, until the book is clicked.
        Assert.Null(GameObject.Find("Pages"));

        Engine.Click(book);
        Frames(2);
        Assert.NotNull(GameObject.Find("Page Gag"));
        Assert.Null(GameObject.Find("Page Défitoon"));
        Assert.False(book.GetComponent<GUITexture>().enabled);
        Assert.Equal("4", Text<GUIText>("Nb_Cupcake").text);
        // Both XP texts are padded to ten characters: three spaces before "12 / 50" and four
        // before "3 / 10".
        Assert.Equal("   12 / 50", Text<GUIText>("Lancer EXP").text);
        Assert.Equal("    3 / 10", Text<GUIText>("Eclaboussure EXP").text);
        Assert.NotNull(GameObject.Find("Fruit Pie Slice"));
        Assert.Null(GameObject.Find("Cream Pie Slice"));
        Assert.Null(GameObject.Find("squirting duck"));

        Engine.Click(GameObject.Find("Icone Page Défitoon"));
        Frames(2);
        Assert.Null(GameObject.Find("Page Gag"));
        Assert.Equal("Vaincre 3 Cogs\nA Toontown Central\n1 sur 3 vaincus", Text<GUIText>("Intitulé Défi 1").text);
        Assert.Equal("Récompense : +2 Points de vie Max", Text<GUIText>("Récompense Défi 1").text);

        // Exit removes the pages and itself and shows the book button again.
        Engine.Click(GameObject.Find("exit"));
        Frames(1);
        Assert.Null(GameObject.Find("Pages"));
        Assert.Null(GameObject.Find("exit"));
        Assert.True(book.GetComponent<GUITexture>().enabled);
    }

    private static GameObject Shop()
    {
        Load("TTC_GagShop");
        // The toon carries only the gag-count script. Both chat boxes exist from the start, and
        // box G is expected to be gone after the chat.
        GameObject toon = Make("Toon_Prototype_1");
        toon.AddComponent<Gag_Shop_gagnombre>();
        Make("chat box G");
        Make("chat box D");
        GameObject screen = Make("Trade Screen");
        foreach (string gag in new[] { "Cupcake", "Squirting_Flower", "Fruit_Pie_Slice", "Squirting_Duck" })
            Make("Trade_Nb_" + gag, screen).AddComponent<GUIText>();
        Make("Jellys", screen).AddComponent<GUIText>();
        foreach (string button in new[] { "Cupcake", "Squirting Flower", "Fruit_Pie_Slice", "Squirting_Duck" })
        {
            GameObject b = Make(button, screen);
            b.AddComponent<GUITexture>();
            b.AddComponent<achat_gags>();
        }
        Make("Poubelle", screen).AddComponent<Gag_poubelle>();
        Make("Achats terminés", screen).AddComponent<Gag_Shop_Trade_End>();
        return toon;
    }

    [Fact]
    public void GagShop_TraderOpensTheScreenToBuyAndDiscard()
    {
        PlayerPrefs.SetInt("Jellybeans", 5);
        PlayerPrefs.SetInt("Nb_Throw_Lvl1", 2);
        GameObject toon = Shop();
        Frames(1);
        Assert.Null(GameObject.Find("Trade Screen"));
        GameObject trader = Make("Trader");
        trader.tag = "Gag Shop Trader G";
        // The trader's tag picks the left chat box, and the collision locks movement.
        toon.SendMessage("OnCollisionEnter", new Collision(trader));
        Assert.Equal(0, PlayerPrefs.GetInt("peut bouger"));
        Assert.NotNull(GameObject.Find("chat box G"));
        // After 28 frames of 0.05 s (1.4 s) the trade screen is still absent. After 3 more (1.55
        // s) it shows the counts.
        Frames(28, 0.05f);
        Assert.Null(GameObject.Find("Trade Screen"));
        Frames(3, 0.05f);
        Assert.Equal("2", Text<GUIText>("Trade_Nb_Cupcake").text);
        Frames(1);
        // With these prefs, the Fruit_Pie_Slice button is expected to be disabled.
        Assert.False(Text<GUITexture>("Fruit_Pie_Slice").enabled);
        Assert.Equal("5", Text<GUIText>("Jellys").text);

        // A purchase costs one jellybean: cupcakes go from 2 to 3 and jellybeans from 5 to 4.
        // After Poubelle, the next click discards one with no refund.
        Engine.Click(GameObject.Find("Cupcake"));
        Frames(1);
        Assert.Equal(3, PlayerPrefs.GetInt("Nb_Throw_Lvl1"));
        Assert.Equal(4, PlayerPrefs.GetInt("Jellybeans"));
        Assert.Equal("3", Text<GUIText>("Trade_Nb_Cupcake").text);
        Engine.Click(GameObject.Find("Poubelle"));
        Frames(1);
        Engine.Click(GameObject.Find("Cupcake"));
        Frames(1);
        Assert.Equal(2, PlayerPrefs.GetInt("Nb_Throw_Lvl1"));
        Assert.Equal(4, PlayerPrefs.GetInt("Jellybeans"));

        // After another 2 s the chat box is gone. Ending the trade turns off discard mode and
        // unlocks movement.
        Frames(40, 0.05f);
        Assert.Null(GameObject.Find("chat box G"));
        Engine.Click(GameObject.Find("Achats terminés"));
        Frames(1);
        Assert.Null(GameObject.Find("Trade Screen"));
        Assert.Equal(0, PlayerPrefs.GetInt("mode_poubelle_on"));
        Assert.Equal(1, PlayerPrefs.GetInt("peut bouger"));
    }

    [Fact]
    public void GagShop_CapsAtTenAndFive_DiscardStopsAtZero_BuyingNeedsJellybeansDiscardingDoesNot()
    {
        PlayerPrefs.SetInt("Jellybeans", 5);
        // The full counts of 10 and 5 make both purchases do nothing, and no jellybeans are spent.
        PlayerPrefs.SetInt("Nb_Throw_Lvl1", 10);
        PlayerPrefs.SetInt("Nb_Throw_Lvl2", 5);
        PlayerPrefs.SetInt("Nb_Squirt_Lvl1", 0);
        GameObject toon = Shop();
        Frames(1);
        GameObject trader = Make("Trader");
        trader.tag = "Gag Shop Trader G";
        toon.SendMessage("OnCollisionEnter", new Collision(trader));
        Frames(32, 0.05f);
        foreach (string button in new[] { "Cupcake", "Fruit_Pie_Slice" })
        {
            Engine.Click(GameObject.Find(button));
            Frames(1);
        }
        Assert.Equal(10, PlayerPrefs.GetInt("Nb_Throw_Lvl1"));
        Assert.Equal(5, PlayerPrefs.GetInt("Nb_Throw_Lvl2"));
        Assert.Equal(5, PlayerPrefs.GetInt("Jellybeans"));

        PlayerPrefs.SetInt("mode_poubelle_on", 1);
        // A frame runs after each direct pref change so the scripts read it before the next click.
        Frames(1);
        Engine.Click(GameObject.Find("Squirting Flower"));
        Frames(1);
        // Discarding at a count of 0 leaves it at 0.
        Assert.Equal(0, PlayerPrefs.GetInt("Nb_Squirt_Lvl1"));

        PlayerPrefs.SetInt("mode_poubelle_on", 0);
        PlayerPrefs.SetInt("Jellybeans", 0);
        Frames(1);
        // With 0 jellybeans, three purchase clicks change nothing. With 2, one purchase leaves 1
        // gag and 1 jellybean.
        for (int i = 0; i < 3; i++)
        {
            Engine.Click(GameObject.Find("Squirting Flower"));
            Frames(1);
        }
        Assert.Equal(0, PlayerPrefs.GetInt("Nb_Squirt_Lvl1"));
        Assert.Equal(0, PlayerPrefs.GetInt("Jellybeans"));
        PlayerPrefs.SetInt("Jellybeans", 2);
        Frames(1);
        Engine.Click(GameObject.Find("Squirting Flower"));
        Frames(1);
        Assert.Equal(1, PlayerPrefs.GetInt("Nb_Squirt_Lvl1"));
        Assert.Equal(1, PlayerPrefs.GetInt("Jellybeans"));

        PlayerPrefs.SetInt("Jellybeans", 0);
        PlayerPrefs.SetInt("mode_poubelle_on", 1);
        Frames(1);
        // Discarding works with no jellybeans: 10 becomes 9, and the trade label follows.
        Engine.Click(GameObject.Find("Cupcake"));
        Frames(1);
        Assert.Equal(9, PlayerPrefs.GetInt("Nb_Throw_Lvl1"));
        Assert.Equal("9", Text<GUIText>("Trade_Nb_Cupcake").text);
    }
}
