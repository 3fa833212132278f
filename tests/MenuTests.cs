/*
 * Checks registration and the login menu. First_login_pseudo must clear the saved stats and store
 * the nickname, while login_screen sends an unregistered player to First Login. Once the player is
 * registered, login_screen shows hover text, quits the application and starts play. LoginScreen
 * builds the menu by hand and returns the play plane.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
    private static GameObject LoginScreen()
    {
        Load("TTC_LoginScreen");
        GameObject plane = Make("Plane");
        plane.AddComponent<login_screen>();
        Make("Plane_Quitter").AddComponent<login_screen>();
        // The hover label starts hidden and is expected to show only while the plane is hovered.
        Make("text").AddComponent<GUIText>().enabled = false;
        return plane;
    }

    [Fact]
    public void Register_ResetsStatsThenSavesNicknameAndReturnsToMenu()
    {
        Load("First Login");
        // These are seeded values that the first frame must reset: jellybeans to 0 and laff to 15.
        PlayerPrefs.SetInt("Jellybeans", 99);
        PlayerPrefs.SetInt("Already register", 1);
        GameObject login = Make("First Login");
        login.AddComponent<First_login_pseudo>();
        Frames(1);
        Assert.Equal(0, PlayerPrefs.GetInt("Already register"));
        Assert.Equal(0, PlayerPrefs.GetInt("Jellybeans"));
        Assert.Equal(15, PlayerPrefs.GetInt("Current Laff2"));
        Assert.Equal(15, PlayerPrefs.GetInt("Maximum Laff2"));
        Assert.Equal(-1, PlayerPrefs.GetInt("Serial Defi1"));

        // GetInput is sent the nickname as if the player had typed it.
        login.SendMessage("GetInput", "Zoe");
        Frames(1);
        Assert.Equal("Zoe", PlayerPrefs.GetString("Toon Pseudo"));
        Assert.Equal(1, PlayerPrefs.GetInt("Already register"));
        Assert.Equal("TTC_LoginScreen", Active);
    }

    [Fact]
    public void LoginMenu_SendsNewPlayerToFirstLogin_HoversAndPlays()
    {
        // With no Already register key, the first frame leaves for First Login.
        LoginScreen();
        Frames(1);
        Assert.Equal("First Login", Active);

        PlayerPrefs.SetInt("Already register", 1);
        GameObject plane = LoginScreen();
        Frames(1);
        Assert.Equal("TTC_LoginScreen", Active);
        Engine.Hover(plane);
        Frames(1);
        Assert.True(Text<GUIText>("text").enabled);
        Engine.Hover(null);
        Frames(1);
        Assert.False(Text<GUIText>("text").enabled);

        // The static quitting event is used to detect the quit. The handler is removed right
        // after, so it does not outlive this test.
        bool quit = false;
        System.Action onQuit = () => quit = true;
        Application.quitting += onQuit;
        Engine.Click(GameObject.Find("Plane_Quitter"));
        Frames(1);
        Application.quitting -= onQuit;
        Assert.True(quit);

        // Clicking the play plane loads TTC_Playground.
        Engine.Click(plane);
        Frames(1);
        Assert.Equal("TTC_Playground", Active);
    }
}
