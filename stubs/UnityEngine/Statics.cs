// Stand-in for Unity's static services: saved preferences, time, random numbers, input, log,
// application, ray casts, scene loading, coroutine waits and web requests.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>Values live in memory; Save writes them to a file that a later run reads back.</summary>
    public static class PlayerPrefs
    {
        private static Dictionary<string, object> values;

        private static string FilePath
        {
            get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "PlayerPrefs.json"; }
        }

        private static Dictionary<string, object> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, object>();
                    if (File.Exists(FilePath))
                    {
                        var saved = JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath));
                        foreach (var pair in saved)
                        {
                            values[pair.Key] = pair.Value.ValueKind == JsonValueKind.Number ? pair.Value.GetInt32() : (object)pair.Value.GetString();
                        }
                    }
                }
                return values;
            }
        }

        public static int GetInt(string key)
        {
            return Values.TryGetValue(key, out object v) && v is int i ? i : 0;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
        }

        public static string GetString(string key)
        {
            return Values.TryGetValue(key, out object v) && v is string s ? s : "";
        }

        public static void SetString(string key, string value)
        {
            Values[key] = value;
        }

        /// <summary>
        /// Only this call writes the file; Unity also writes preferences when the application
        /// quits.
        /// </summary>
        public static void Save()
        {
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
        }

        public static void DeleteAll()
        {
            Values.Clear();
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Random
    {
        private static System.Random random = new System.Random();

        public static void InitState(int seed)
        {
            random = new System.Random(seed);
        }

        /// <summary>The upper bound is excluded; min when max is not above min.</summary>
        public static int Range(int min, int max)
        {
            return max <= min ? min : random.Next(min, max);
        }

        public static float Range(float min, float max)
        {
            return min + (float)random.NextDouble() * (max - min);
        }
    }

    public enum KeyCode
    {
        UpArrow = 273,
        DownArrow = 274,
        RightArrow = 275,
        LeftArrow = 276
    }

    public static class Input
    {
        public static bool GetKey(KeyCode key)
        {
            return Engine.keys.Contains(key);
        }

        public static bool anyKey { get { return Engine.keys.Count > 0 || Engine.mouseDown; } }

        public static bool GetMouseButtonDown(int button)
        {
            // Only the left button exists here, so any other index reads false, where Unity
            // reports the right and middle buttons too.
            return button == 0 && Engine.mouseDown;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        public static int targetFrameRate;

        public static event Action quitting;

        public static void Quit()
        {
            // The event fires and nothing else happens, so the process keeps running, where a
            // Unity player closes.
            quitting?.Invoke();
        }
    }

    public static class Physics
    {
        /// <summary>True when the ray meets the box of an active BoxCollider within maxDistance; a box that holds the origin is left out.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance)
        {
            Vector3 d = direction.normalized;
            foreach (GameObject g in Engine.Active())
            {
                foreach (BoxCollider box in g.components.OfType<BoxCollider>())
                {
                    // Boxes are axis-aligned at position plus center, ignoring the object's
                    // rotation and scale, and only BoxColliders count; in Unity the box turns and
                    // scales with its object and any collider type can be hit.
                    Vector3 c = g.transform.position + box.center;
                    float[] o = { origin.x, origin.y, origin.z }, dir = { d.x, d.y, d.z };
                    float[] lo = { c.x - box.size.x / 2, c.y - box.size.y / 2, c.z - box.size.z / 2 };
                    float[] hi = { c.x + box.size.x / 2, c.y + box.size.y / 2, c.z + box.size.z / 2 };
                    bool inside = true;
                    float near = 0, far = maxDistance;
                    for (int a = 0; a < 3; a++)
                    {
                        inside &= o[a] >= lo[a] && o[a] <= hi[a];
                        if (Math.Abs(dir[a]) < 1e-6f)
                        {
                            if (o[a] < lo[a] || o[a] > hi[a]) far = -1;
                            continue;
                        }
                        float t1 = (lo[a] - o[a]) / dir[a], t2 = (hi[a] - o[a]) / dir[a];
                        near = Math.Max(near, Math.Min(t1, t2));
                        far = Math.Min(far, Math.Max(t1, t2));
                    }
                    if (!inside && near <= far) return true;
                }
            }
            return false;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public abstract class CustomYieldInstruction
    {
        public abstract bool keepWaiting { get; }
    }

    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value)
        {
            fields.Add(new KeyValuePair<string, string>(fieldName, value));
        }
    }

    /// <summary>A real HTTP request (GET, or POST of a form); HttpClient takes the standard http_proxy setting.</summary>
    public class WWW : CustomYieldInstruction
    {
        private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        private volatile bool done;
        private volatile string body = "";
        private volatile string failure;

        public WWW(string url) : this(url, null) { }

        public WWW(string url, WWWForm form)
        {
            _ = Run(url, form);
        }

        public bool isDone { get { return done; } }
        public string text { get { return body; } }
        public string error { get { return failure; } }
        public override bool keepWaiting { get { return !done; } }

        private async Task Run(string url, WWWForm form)
        {
            try
            {
                HttpResponseMessage response = form == null
                    ? await client.GetAsync(url)
                    : await client.PostAsync(url, new FormUrlEncodedContent(form.fields));
                body = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode) failure = (int)response.StatusCode + " " + response.ReasonPhrase;
            }
            catch (Exception e)
            {
                failure = e.Message;
            }
            finally
            {
                done = true;
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    /// <summary>A load asked by a script applies at the end of that frame; one asked by the host, at once.</summary>
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            // Any name is taken, where Unity refuses a scene that is not in the build settings.
            if (Engine.FromScript) Engine.pendingScene = sceneName;
            else Engine.Load(sceneName);
        }

        public static Scene GetActiveScene()
        {
            return new Scene { name = Engine.activeScene };
        }
    }
}
