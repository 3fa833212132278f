using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The scripts share the engine's static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on an empty scene with no saved preferences and a fixed seed.</summary>
public abstract class Scene
{
    protected Scene()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        UnityEngine.Random.InitState(1);
    }

    protected static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
    }

    protected static string Active
    {
        get { return SceneManager.GetActiveScene().name; }
    }

    protected static void Frames(int count, float deltaTime = 0.02f)
    {
        for (int i = 0; i < count; i++) Engine.Frame(deltaTime);
    }

    protected static GameObject Make(string name, GameObject parent = null)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent.transform);
        return go;
    }

    /// <summary>The toon as the area scenes hold it, with its name label; a new toon has 15 laff.</summary>
    protected static GameObject Toon()
    {
        if (PlayerPrefs.GetInt("Maximum Laff2") == 0)
        {
            PlayerPrefs.SetInt("Current Laff2", 15);
            PlayerPrefs.SetInt("Maximum Laff2", 15);
        }
        Make("Toon Description").AddComponent<TextMesh>();
        GameObject toon = Make("Toon_Prototype_1");
        toon.AddComponent<Rigidbody>();
        toon.AddComponent<Animation>();
        toon.AddComponent<Mouvement_Toon>();
        return toon;
    }

    /// <summary>A cog as the street's prefab holds it.</summary>
    protected static GameObject Cog(string name = "Flunky")
    {
        GameObject cog = Make(name);
        cog.tag = "Cog";
        cog.AddComponent<Collider>();
        cog.AddComponent<Animation>();
        cog.AddComponent<Cog_Path_Follow>();
        cog.AddComponent<CogHP>();
        GameObject label = Make("Cog Description", cog);
        label.AddComponent<TextMesh>();
        label.AddComponent<text_3d_Cog_TTC>();
        Make("Laff_Sphere", cog).AddComponent<Renderer>();
        return cog;
    }

    /// <summary>How many active objects bear the name (they are renamed on the way).</summary>
    protected static int Count(string name)
    {
        int count = 0;
        for (GameObject g = GameObject.Find(name); g != null; g = GameObject.Find(name), count++) g.name = "counted";
        return count;
    }

    protected static T Text<T>(string name) where T : Component
    {
        return GameObject.Find(name).GetComponent<T>();
    }
}
