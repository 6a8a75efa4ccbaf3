// Stand-in for Unity's runtime services: Time, Input, Screen, Debug, Application, PlayerPrefs,
// Resources, ScriptableObject, SceneManager and the scripting attributes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// Each frame is a fixed sixtieth of a second.
        /// </summary>
        public const float deltaTime = 1f / 60f;

        public static float time { get; internal set; }
    }

    public enum KeyCode
    {
        Escape = 27
    }

    public static class Input
    {
        internal static bool tapped;
        internal static KeyCode? key;

        public static Vector3 mousePosition { get; internal set; }

        /// <summary>
        /// Only button 0 can report a press here; Unity reports the other mouse buttons as well.
        /// </summary>
        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && tapped;
        }

        public static bool GetKeyDown(KeyCode keyCode)
        {
            return key == keyCode;
        }
    }

    /// <summary>
    /// A phone held upright.
    /// </summary>
    public static class Screen
    {
        public static int width
        {
            get { return 1080; }
        }

        public static int height
        {
            get { return 1920; }
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
            EngineHost.Log.Add(Convert.ToString(message));
        }
    }

    public static class Application
    {
        /// <summary>
        /// Only a flag is set here, whereas Unity's player shuts down.
        /// </summary>
        public static void Quit()
        {
            EngineHost.QuitRequested = true;
        }

        /// <summary>
        /// There is no browser here: the address is printed.
        /// </summary>
        public static void OpenURL(string url)
        {
            Debug.Log("Open URL: " + url);
        }
    }

    /// <summary>
    /// Kept in a file beside the running program, so that values outlive a run.
    /// </summary>
    public static class PlayerPrefs
    {
        private static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        private static Dictionary<string, int> values;

        private static Dictionary<string, int> Values
        {
            get
            {
                return values = values ?? (File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>());
            }
        }

        public static int GetInt(string key, int defaultValue)
        {
            return Values.TryGetValue(key, out int value) ? value : defaultValue;
        }

        /// <summary>
        /// The whole file is rewritten on each set, where Unity writes on PlayerPrefs.Save or at
        /// quit.
        /// </summary>
        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            File.WriteAllLines(file, Values.Select(p => p.Key + "=" + p.Value));
        }

        public static void DeleteAll()
        {
            Values.Clear();
            File.Delete(file);
        }
    }

    public class ScriptableObject : Object
    {
        public static ScriptableObject CreateInstance(Type type)
        {
            return (ScriptableObject)Activator.CreateInstance(type, true);
        }
    }

    /// <summary>
    /// Assets are JSON files under Resources/ beside the program: "class" names the asset's
    /// class, and each other property sets the field of that name.
    /// </summary>
    public static class Resources
    {
        internal static string FilePath(string path)
        {
            return Path.Combine(AppContext.BaseDirectory, "Resources", path);
        }

        public static T Load<T>(string path) where T : Object
        {
            return Read(FilePath(path) + ".json") as T;
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            string folder = FilePath(path);
            return Directory.Exists(folder) ? Directory.GetFiles(folder, "*.json", SearchOption.AllDirectories).OrderBy(f => f).Select(Read).OfType<T>().ToArray() : new T[0];
        }

        private static Object Read(string file)
        {
            if (!File.Exists(file))
            {
                return null;
            }
            JsonElement json = JsonDocument.Parse(File.ReadAllText(file)).RootElement;
            string className = json.GetProperty("class").GetString();
            Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className)).First(t => t != null);
            ScriptableObject asset = ScriptableObject.CreateInstance(type);
            asset.name = Path.GetFileNameWithoutExtension(file);
            var options = new JsonSerializerOptions { IncludeFields = true };
            foreach (JsonProperty property in json.EnumerateObject().Where(p => p.Name != "class"))
            {
                FieldInfo field = type.GetField(property.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                field.SetValue(asset, property.Value.Deserialize(field.FieldType, options));
            }
            return asset;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        /// <summary>
        /// The type is dropped, so AddComponent never adds a required component here, while Unity
        /// adds it.
        /// </summary>
        public RequireComponent(Type requiredComponent)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class CreateAssetMenu : Attribute
    {
        public string fileName { get; set; }

        public string menuName { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// At the end of the frame, the current scene's objects are destroyed and the named one
        /// is built.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            EngineHost.RequestScene(sceneName);
        }

        /// <summary>
        /// Acts as LoadScene and returns nothing, unlike Unity, which loads over several frames and
        /// returns an AsyncOperation.
        /// </summary>
        public static void LoadSceneAsync(string sceneName)
        {
            EngineHost.RequestScene(sceneName);
        }
    }
}
