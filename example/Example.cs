/*
 * Plays the game's scripts through the stub engine scene by scene: for the active scene it creates
 * the named objects those scripts look up, runs one frame, acts as the player (a click, or a
 * nickname typed on the console), then plays frames until the scene changes. Main returns on an
 * unknown scene or after printing the playground's results, and a quit ends the loop.
 */
using System;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Starts the game as a player does: the login menu, the first registration when there is none
/// saved, then the playground. Each scene is built with just the objects its scripts look up.
/// </summary>
public static class Example
{
    private static bool quit;

    public static void Main()
    {
        // Run checks this flag too, so Application.Quit from a script stops the frames and then
        // the loop.
        Application.quitting += () => quit = true;
        SceneManager.LoadScene("TTC_LoginScreen");
        while (!quit)
        {
            string scene = SceneManager.GetActiveScene().name;
            Console.WriteLine("Scène : " + scene);
            if (scene == "TTC_LoginScreen")
            {
                GameObject plane = new GameObject("Plane");
                plane.AddComponent<login_screen>();
                new GameObject("Plane_Quitter").AddComponent<login_screen>();
                new GameObject("text").AddComponent<GUIText>().enabled = false;
                Engine.Frame();
                // The frame before lets the new scripts run Awake and Start first; Click only
                // marks the object, so the mouse down reaches its scripts in Run's first frame.
                if (SceneManager.GetActiveScene().name == scene) Engine.Click(plane);
            }
            else if (scene == "First Login")
            {
                GameObject login = new GameObject("First Login");
                login.AddComponent<First_login_pseudo>();
                Engine.Frame();
                Console.Write("Pseudo : ");
                // At end of input ReadLine gives null, which is sent as an empty string.
                login.SendMessage("GetInput", (Console.ReadLine() ?? "").Trim());
            }
            else if (scene == "TTC_Playground")
            {
                Playground();
                return;
            }
            else
            {
                return;
            }
            // At most 100 frames 20 ms apart, about two seconds, ending early once the scene name
            // changes.
            Run(100, scene);
        }
    }

    /// <summary>Runs frames in real time until the scene changes or the count runs out.</summary>
    private static void Run(int frames, string scene)
    {
        for (int i = 0; i < frames && !quit && SceneManager.GetActiveScene().name == scene; i++)
        {
            Engine.Frame();
            Thread.Sleep(20);
        }
    }

    private static void Playground()
    {
        GameObject toon = new GameObject("Toon_Prototype_1");
        toon.AddComponent<Rigidbody>();
        toon.AddComponent<Animation>();
        toon.AddComponent<Mouvement_Toon>();
        toon.AddComponent<toon_spawn_point_ttc>();
        TextMesh label = new GameObject("Toon Description").AddComponent<TextMesh>();
        o meter = new GameObject("Laff Meter").AddComponent<o>();
        // Named so that the texture printed at the end, through Object.ToString, shows which one
        // the GUITexture holds.
        meter.pointer06 = new Texture2D(1, 1) { name = "pointer06" };
        meter.pointer16 = new Texture2D(1, 1) { name = "pointer16" };
        meter.pointer26 = new Texture2D(1, 1) { name = "pointer26" };
        meter.pointer36 = new Texture2D(1, 1) { name = "pointer36" };
        meter.pointer46 = new Texture2D(1, 1) { name = "pointer46" };
        meter.pointer56 = new Texture2D(1, 1) { name = "pointer56" };
        meter.pointer66 = new Texture2D(1, 1) { name = "pointer66" };
        GUIText hp = new GameObject("Nb_HP").AddComponent<GUIText>();
        GUIText max = new GameObject("Nb_HP_MAX").AddComponent<GUIText>();
        GUITexture pointer = new GameObject("Laff Point Texture").AddComponent<GUITexture>();
        Run(50, "TTC_Playground");
        Console.WriteLine("Toon : " + label.text + " en " + toon.transform.position);
        Console.WriteLine("Rigolpoints : " + hp.text + " / " + max.text + " (" + pointer.texture + ")");
    }
}
