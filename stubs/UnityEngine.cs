// Stand-in for the Unity engine, which is the host and is not rebuilt here:
// only the members that the scripts in src/ and the start call.
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace UnityEngine
{
    /// <summary>
    /// A script put on a GameObject.
    /// </summary>
    public class MonoBehaviour
    {
        public GameObject gameObject;
    }

    /// <summary>
    /// Holds the components put on it, as a scene's object does.
    /// </summary>
    public class GameObject
    {
        private readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : MonoBehaviour
        {
            return (T)components.Find(c => c is T);
        }
    }

    public static class Application
    {
        /// <summary>
        /// The Assets folder under the current directory; a test may point it elsewhere.
        /// </summary>
        public static string dataPath = Path.Combine(Directory.GetCurrentDirectory(), "Assets");
    }

    public static class JsonUtility
    {
        /// <summary>
        /// Fills an object from JSON; handed on to Newtonsoft.Json.
        /// </summary>
        public static T FromJson<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}

namespace UnityEngine.UI
{
    /// <summary>
    /// A list of options, one of them selected by its index.
    /// </summary>
    public class Dropdown
    {
        public List<OptionData> options = new List<OptionData>();
        public int value;

        public class OptionData
        {
            public string text;

            public OptionData(string text)
            {
                this.text = text;
            }
        }
    }
}
