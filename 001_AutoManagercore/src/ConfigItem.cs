/*
 * Stores a configuration value as text: the typed constructors turn ints, bools and dates into
 * text through Core.PrepareForSave, and the typed getters convert it back through the matching
 * load function on every read.
 */
using System;

namespace AutoManager_core
{
    /// <summary>
    /// One setting of the ConfigManager: a key and its value, kept as the text that is stored.
    /// </summary>
    public class ConfigItem
    {
        private string key;
        private string value;

        public ConfigItem(string key, string value)
        {
            this.key = key;
            this.value = value == null ? "" : value;
        }

        public ConfigItem(string key, int value) : this(key, Core.PrepareForSave(value))
        {
        }

        public ConfigItem(string key, bool value) : this(key, Core.PrepareForSave(value))
        {
        }

        public ConfigItem(string key, DateTime value) : this(key, Core.PrepareForSave(value))
        {
        }

        public string Key
        {
            get { return key; }
        }

        public string ValueAsString
        {
            get { return value; }
        }

        /// <summary>
        /// Nothing is cached; each typed getter parses the stored text again, so reading a value as
        /// a type other than the one it was saved as depends entirely on that load function.
        /// </summary>
        public int ValueAsInteger
        {
            get { return Core.PrepareIntegerFromLoad(value); }
        }

        public bool ValueAsBoolean
        {
            get { return Core.PrepareBoolFromLoad(value); }
        }

        public DateTime ValueAsDateTime
        {
            get { return Core.PrepareDateTimeFromLoad(value); }
        }
    }
}
