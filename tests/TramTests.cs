/*
 * Drives the tram minigames and the results screen through the Scene test base, with PlayerPrefs
 * keys such as "game_on", "Jellys_Win" and "stunned_mazegame" carrying the state between scripts
 * and assertions. PlayButton builds the objects the play button and the maze timer look up.
 * AssertGameOn checks the state that a started game must leave behind. The tests cover ring and
 * maze start-up and payouts, the maze cog's wall avoidance, moving winnings into jellybeans, and a
 * jellybeans save call.
 */
using UnityEngine;
using Xunit;

public class TramTests : Scene
{
    /// <summary>
    /// Loads a minigame scene and creates the clock, song, explanation text and play button. The
    /// maze scene also gets its timer, token counter and camera objects.
    /// </summary>
    private static GameObject PlayButton(string scene)
    {
        Load(scene);
        Make("Chrono").AddComponent<GUIText>();
        Make("Song");
        Make("Texte explicatif");
        if (scene == "Tramway_MazeGame")
        {
            GameObject timer = Make("Timer");
            timer.AddComponent<GUIText>();
            timer.AddComponent<Chronometre>();
            Make("Token_Nb");
            Make("Nb").AddComponent<GUIText>();
            Make("Main Camera");
        }
        GameObject play = Make("Jouer");
        play.AddComponent<Appuye_bouton_jouer>();
        return play;
    }

    /// <summary>
    /// A running game has "game_on" set, the song present and the explanation text removed.
    /// </summary>
    private static void AssertGameOn()
    {
        Assert.Equal(1, PlayerPrefs.GetInt("game_on"));
        Assert.NotNull(GameObject.Find("Song"));
        Assert.Null(GameObject.Find("Texte explicatif"));
    }

    [Fact]
    public void RingGame_ClickStartsThenTenRingsPayThirty()
    {
        GameObject play = PlayButton("Tramway_RingGame");
        GameObject ring = Make("tramway_ring");
        Engine.Prefab(ring);
        Make("Rings").AddComponent<instantiate_rings>().tramway_ring = ring;
        GameObject toon = Make("Toon_Prototype_1");
        toon.AddComponent<score>();
        Frames(1);
        // Before the click, the song is not yet present and ten rings have been spawned from the
        // prefab.
        Assert.Null(GameObject.Find("Song"));
        Assert.Equal(10, Count("tramway_ring(Clone)"));

        Engine.Click(play);
        Frames(1);
        AssertGameOn();
        float z = toon.transform.position.z;
        Engine.Hold(KeyCode.UpArrow);
        Frames(1);
        Engine.Release(KeyCode.UpArrow);
        Assert.Equal(z + 0.2f, toon.transform.position.z, 3);
        // One frame of Up moves the toon 0.2 forward along z and sets x to -0.1.
        Assert.Equal(-0.1f, toon.transform.position.x, 3);
        Frames(20, 1f);
        // Twenty frames of 1f later, the ring game is still running.
        AssertGameOn();

        for (int i = 0; i < 10; i++) toon.SendMessage("OnTriggerEnter", ring.AddComponent<Collider>());
        GameObject finish = Make("Finish");
        finish.tag = "Finish";
        toon.SendMessage("OnTriggerEnter", finish.AddComponent<Collider>());
        Frames(1);
        // Passing ten rings and then the finish pays 30 jellybeans and opens the results scene.
        Assert.Equal(30, PlayerPrefs.GetInt("Jellys_Win"));
        Assert.Equal("Tramway_Results", Active);
    }

    [Fact]
    public void RingGame_FewerRingsPayTwoEach()
    {
        Load("Tramway_RingGame");
        GameObject toon = Make("Toon_Prototype_1");
        toon.AddComponent<score>();
        GameObject finish = Make("Finish");
        finish.tag = "Finish";
        for (int i = 0; i < 7; i++) toon.SendMessage("OnTriggerEnter", Make("ring").AddComponent<Collider>());
        toon.SendMessage("OnTriggerEnter", finish.AddComponent<Collider>());
        // Seven rings pay 2 each, 7 * 2 = 14.
        Assert.Equal(14, PlayerPrefs.GetInt("Jellys_Win"));
    }

    private static GameObject MazeToon()
    {
        GameObject toon = Make("Toon_Prototype_1");
        toon.AddComponent<Rigidbody>();
        toon.AddComponent<Animation>();
        toon.AddComponent<maze_game>();
        return toon;
    }

    [Fact]
    public void MazeGame_CountdownShowsTimerTokensPayAndTimeEnds()
    {
        PlayButton("Tramway_MazeGame");
        GameObject toon = MazeToon();
        Frames(1);
        Assert.Null(GameObject.Find("Timer"));
        Assert.Null(GameObject.Find("Token_Nb"));

        // After seventeen frames of 1f, the countdown is over: the game is on and the timer and
        // token counter are shown.
        Frames(17, 1f);
        AssertGameOn();
        Assert.NotNull(GameObject.Find("Timer"));
        Assert.NotNull(GameObject.Find("Token_Nb"));
        Engine.Hold(KeyCode.UpArrow);
        Frames(1);
        Engine.Release(KeyCode.UpArrow);
        // In the maze, Up turns the toon to 180 degrees and moves it at 100 along x.
        Assert.Equal(180, toon.transform.eulerAngles.y, 3);
        Assert.Equal(100, toon.GetComponent<Rigidbody>().velocity.x, 3);
        Transform camera = GameObject.Find("Main Camera").transform;
        Assert.Equal(toon.transform.position.x + 50, camera.position.x);
        // The camera is expected to stay 50 ahead in x and 250 above the toon.
        Assert.Equal(toon.transform.position.y + 250, camera.position.y);

        for (int i = 0; i < 25; i++)
        {
            GameObject token = Make("Token");
            token.tag = "Maze_Token";
            toon.SendMessage("OnTriggerEnter", token.AddComponent<Collider>());
        }
        Frames(1);
        // Twenty-five tokens pay only 2 jellybeans in total; the counter reads 25 and each token
        // is destroyed.
        Assert.Equal(2, PlayerPrefs.GetInt("Jellys_Win"));
        Assert.Equal("25", Text<GUIText>("Nb").text);
        Assert.Null(GameObject.Find("Token"));

        Frames(150, 1f);
        Assert.Equal("Tramway_MazeGame", Active);
        Frames(22, 1f);
        Assert.Equal(0, PlayerPrefs.GetInt("game_on"));
        Frames(8, 1f);
        // After 150 frames of 1f the game is still on. It ends after 22 more, and the results
        // scene opens 8 after that.
        Assert.Equal("Tramway_Results", Active);
    }

    [Fact]
    public void MazeGame_LastTokenPaysFortyAndACogStunsForTwoSeconds()
    {
        Load("Tramway_MazeGame");
        Make("Nb").AddComponent<GUIText>();
        Make("Main Camera");
        GameObject toon = MazeToon();
        PlayerPrefs.SetInt("game_on", 1);
        PlayerPrefs.SetInt("stunned_mazegame", 1);
        Frames(1);
        // One frame clears a leftover stun flag once the game is on.
        Assert.Equal(0, PlayerPrefs.GetInt("stunned_mazegame"));
        GameObject cog = Make("Cog");
        cog.tag = "Cog";
        toon.SendMessage("OnCollisionEnter", new Collision(cog));
        Engine.Hold(KeyCode.UpArrow);
        Frames(1);
        Assert.Equal(1, PlayerPrefs.GetInt("stunned_mazegame"));
        Assert.Equal(0, toon.GetComponent<Rigidbody>().velocity.x);
        Frames(3, 1f);
        Assert.Equal(0, PlayerPrefs.GetInt("stunned_mazegame"));
        // A cog hit stops the toon in the first frame; after three frames of 1f the flag is
        // cleared and the toon moves at 100 again.
        Assert.Equal(100, System.Math.Abs(toon.GetComponent<Rigidbody>().velocity.x), 3);

        // Setting the counter to 307 makes the next token the last one, which pays 40 and leads to
        // results within four frames of 1f.
        toon.GetComponent<maze_game>().i = 307;
        GameObject token = Make("Token");
        token.tag = "Maze_Token";
        toon.SendMessage("OnTriggerEnter", token.AddComponent<Collider>());
        Assert.Equal(40, PlayerPrefs.GetInt("Jellys_Win"));
        Frames(4, 1f);
        Assert.Equal("Tramway_Results", Active);
    }

    [Fact]
    public void MazeCog_WalksAheadAndTurnsAwayFromWalls()
    {
        Load("Tramway_MazeGame");
        GameObject cog = Make("Cog");
        cog.AddComponent<Rigidbody>();
        cog.AddComponent<cog_ringgame_raycast>();
        Make("Wall ahead").AddComponent<BoxCollider>().center = new Vector3(-10, 0, 0);
        Make("Wall left").AddComponent<BoxCollider>().center = new Vector3(0, 0, 10);
        Frames(1);
        // With a wall box centred ahead, the cog first walks at -50 along x without turning.
        Assert.Equal(-50, cog.GetComponent<Rigidbody>().velocity.x, 3);
        Assert.Equal(0, cog.transform.eulerAngles.y);
        Frames(3, 1f);
        // After three frames of 1f the cog has turned to 270 degrees, away from the wall on its
        // left.
        Assert.Equal(270, cog.transform.eulerAngles.y, 3);
    }

    [Fact]
    public void Results_MoveWinningsIntoJellybeansThenPlayground()
    {
        Load("Tramway_Results");
        PlayerPrefs.SetInt("Jellybeans", 5);
        PlayerPrefs.SetInt("Jellys_Win", 3);
        Make("Nb_J").AddComponent<GUIText>();
        Make("Nb_JW").AddComponent<GUIText>();
        Make("Results").AddComponent<Result_Tram>();
        Frames(30);
        Assert.Equal("3", Text<GUIText>("Nb_JW").text);
        Frames(300);
        // Within 330 frames the winnings are added to the balance, 5 + 3 = 8, and the playground
        // is loaded.
        Assert.Equal(8, PlayerPrefs.GetInt("Jellybeans"));
        Assert.Equal("TTC_Playground", Active);
    }

    [Fact]
    public void SavingTheRingScore()
    {
        PlayerPrefs.SetInt("Jellybeans", 12);
        Load("Tramway_RingGame");
        Make("Toon_Prototype_1").AddComponent<score>();
        GameObject saver = Make("Jellybeans");
        saver.AddComponent<jellybeans>();
        Frames(1);
        saver.SendMessage("Hi", null);
        // Sending "Hi" to the jellybeans object leaves the stored balance of 12 unchanged.
        Assert.Equal(12, PlayerPrefs.GetInt("Jellybeans"));
    }
}
