// Stand-in for the BepInEx mod loader: a plug-in's settings file. Bind answers the value saved in the
// file for that section and key, else the default, and writes the file anew with every bound entry.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace BepInEx.Configuration
{
    public class ConfigFile
    {
        private readonly Dictionary<string, string> saved = new Dictionary<string, string>();
        private readonly List<ConfigEntryBase> entries = new List<ConfigEntryBase>();

        public ConfigFile(string configPath)
        {
            ConfigFilePath = configPath;
            if (!File.Exists(configPath))
            {
                return;
            }
            string section = "";
            foreach (string rawLine in File.ReadAllLines(configPath))
            {
                string line = rawLine.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = line.Substring(1, line.Length - 2);
                }
                else if (!line.StartsWith("#") && line.Contains("="))
                {
                    int split = line.IndexOf('=');
                    saved[section + "\n" + line.Substring(0, split).Trim()] = line.Substring(split + 1).Trim();
                }
            }
        }

        public string ConfigFilePath { get; }

        /// <summary>
        /// Binding the same section and key again replaces the entry with a new one read from the
        /// file, whereas BepInEx hands back the entry already bound.
        /// </summary>
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description)
        {
            var entry = new ConfigEntry<T>(section, key, defaultValue, description);
            if (saved.TryGetValue(section + "\n" + key, out string text))
            {
                try
                {
                    entry.Value = (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                }
            }
            entries.RemoveAll(e => e.Section == section && e.Key == key);
            entries.Add(entry);
            Save();
            return entry;
        }

        private void Save()
        {
            // Only bound entries are written, so keys read from the file but not yet bound drop
            // out of it on the first Bind, whereas BepInEx also keeps such unbound keys.
            var lines = new List<string>();
            foreach (IGrouping<string, ConfigEntryBase> group in entries.GroupBy(e => e.Section))
            {
                lines.Add("[" + group.Key + "]");
                lines.Add("");
                foreach (ConfigEntryBase entry in group)
                {
                    lines.AddRange(entry.Description.Split('\n').Select(l => "## " + l));
                    lines.Add("# Default value: " + entry.DefaultText);
                    lines.Add(entry.Key + " = " + entry.ValueText);
                    lines.Add("");
                }
            }
            Directory.CreateDirectory(Path.GetDirectoryName(ConfigFilePath));
            File.WriteAllLines(ConfigFilePath, lines);
        }
    }

    public abstract class ConfigEntryBase
    {
        protected ConfigEntryBase(string section, string key, string description)
        {
            Section = section;
            Key = key;
            Description = description;
        }

        public string Section { get; }
        public string Key { get; }
        public string Description { get; }
        internal abstract string DefaultText { get; }
        internal abstract string ValueText { get; }

        protected static string Text(object value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture).ToLowerInvariant();
        }
    }

    public class ConfigEntry<T> : ConfigEntryBase
    {
        private readonly T defaultValue;

        internal ConfigEntry(string section, string key, T defaultValue, string description)
            : base(section, key, description)
        {
            this.defaultValue = defaultValue;
            Value = defaultValue;
        }

        /// <summary>
        /// Only code in this stub's assembly can set this, whereas a plug-in can set a BepInEx
        /// ConfigEntry's Value.
        /// </summary>
        public T Value { get; internal set; }

        internal override string DefaultText => Text(defaultValue);
        internal override string ValueText => Text(Value);
    }
}
