// Stand-in for the BepInEx mod loader: the plug-in attribute, the plug-in base class and a small
// working config file.
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using BepInEx.Configuration;

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public string GUID;

        public BepInPlugin(string guid, string name, string version)
        {
            GUID = guid;
        }
    }
}

namespace BepInEx.Unity.IL2CPP
{
    public abstract class BasePlugin
    {
        public ConfigFile Config;

        protected BasePlugin()
        {
            Config = new ConfigFile(Path.Combine("BepInEx", "config", GetType().GetCustomAttribute<BepInPlugin>().GUID + ".cfg"));
        }

        public abstract void Load();
    }
}

namespace BepInEx.Configuration
{
    public class ConfigDefinition
    {
        public string Section;
        public string Key;

        public ConfigDefinition(string section, string key)
        {
            Section = section;
            Key = key;
        }
    }

    public class ConfigDescription
    {
        public string Description;

        public ConfigDescription(string description)
        {
            Description = description;
        }
    }

    public class ConfigEntry<T>
    {
        public T Value;
    }

    public class ConfigFile
    {
        private readonly string path;

        public ConfigFile(string path)
        {
            this.path = path;
            Directory.CreateDirectory(Path.GetDirectoryName(path));
        }

        public ConfigEntry<T> Bind<T>(ConfigDefinition definition, T defaultValue, ConfigDescription description)
        {
            var entry = new ConfigEntry<T> { Value = defaultValue };
            string section = null;
            foreach (string line in File.Exists(path) ? File.ReadAllLines(path) : new string[0])
            {
                string text = line.Trim();
                string[] parts = text.Split('=', 2);
                if (text.StartsWith("["))
                {
                    section = text.Trim('[', ']');
                }
                else if (section == definition.Section && parts.Length == 2 && parts[0].Trim() == definition.Key)
                {
                    try
                    {
                        entry.Value = (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(parts[1].Trim());
                    }
                    catch
                    {
                        // A value that can't be converted leaves the default.
                    }
                    return entry;
                }
            }
            File.AppendAllText(path, $"# {description.Description}\n[{definition.Section}]\n{definition.Key} = {defaultValue}\n\n");
            return entry;
        }
    }
}
