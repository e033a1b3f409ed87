// Stand-ins for Unity, BepInEx and Configgy, with only what src/ calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        internal static List<GameObject> Scene = new();
        public string tag;

        public GameObject() => Scene.Add(this);

        /// <summary>
        /// An undefined tag gives an empty array here, unlike Unity, which throws.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) => Scene.FindAll(o => o.tag == tag).ToArray();
    }

    public class MonoBehaviour
    {
        /// <summary>
        /// Removes the object at once in this stub, unlike Unity, which destroys it only after the
        /// current Update loop.
        /// </summary>
        public static void Destroy(GameObject obj) => GameObject.Scene.Remove(obj);
    }
}

namespace BepInEx
{
    public class BepInPlugin(string guid, string name, string version) : Attribute;

    public class BepInDependency(string guid, BepInDependency.DependencyFlags flags) : Attribute
    {
        public enum DependencyFlags
        {
            HardDependency
        }
    }

    public class LogSource
    {
        public void LogInfo(object data) => Console.WriteLine(data);
    }

    public class BaseUnityPlugin : UnityEngine.MonoBehaviour
    {
        protected LogSource Logger = new();
    }
}

namespace Configgy
{
    public class Configgable(string path, string displayName, int orderInList, string description) : Attribute;

    public class ConfigInputField<T>(T value)
    {
        public T Value = value;
    }

    public class ConfigToggle(bool value) : ConfigInputField<bool>(value);

    public class ConfigBuilder(string guid, string name)
    {
        public void Build()
        {
            foreach (var type in Assembly.GetCallingAssembly().GetTypes())
            {
                foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.NonPublic))
                {
                    var text = Environment.GetEnvironmentVariable(field.Name);
                    if (text != null && field.IsDefined(typeof(Configgable)))
                    {
                        object setting = field.GetValue(null);
                        var value = field.FieldType.GetField("Value");
                        value.SetValue(setting, Convert.ChangeType(text, value.FieldType, CultureInfo.InvariantCulture));
                    }
                }
            }
        }
    }
}
