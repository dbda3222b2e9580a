/*
 * Localised strings through one shared ResourceLoader. The indexer hands out a single cached
 * StringResource per key, so one key always yields the same object. SetCulture switches the
 * culture and makes every handed-out resource raise a Value change, so bindings to Value re-read
 * their text in the new language. A StringResource made from plain text has no loader and always
 * returns that text.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Resources;

namespace Drive.Client.Helpers.Localize
{
    /// <summary>
    /// ResourceLoader[key].Value is the string in the current language; it notifies when the language changes.
    /// </summary>
    public class ResourceLoader
    {
        private readonly ResourceManager _resourceManager = new ResourceManager("Drive.Client.Resources.Strings", typeof(ResourceLoader).Assembly);
        private readonly Dictionary<string, StringResource> _resources = new Dictionary<string, StringResource>();

        public static ResourceLoader Instance { get; } = new ResourceLoader();

        /// <summary>
        /// English until SetCulture is called.
        /// </summary>
        public CultureInfo Culture { get; private set; } = new CultureInfo("en");

        public StringResource this[string key]
        {
            get
            {
                // Entries are never removed, so every key ever requested is refreshed on each
                // SetCulture.
                if (!_resources.TryGetValue(key, out StringResource resource))
                {
                    _resources[key] = resource = new StringResource(this, key);
                }
                return resource;
            }
        }

        /// <summary>
        /// A key missing from the resources shows the key itself.
        /// </summary>
        public string GetString(string key) => _resourceManager.GetString(key, Culture) ?? key;

        public void SetCulture(CultureInfo culture)
        {
            Culture = culture;
            foreach (var resource in _resources.Values)
            {
                resource.Refresh();
            }
        }
    }

    public class StringResource : INotifyPropertyChanged
    {
        private readonly ResourceLoader _loader;

        private readonly string _text;

        public StringResource(ResourceLoader loader, string key)
        {
            _loader = loader;
            Key = key;
        }

        /// <summary>
        /// A text that is not the app's own, such as the server's message.
        /// </summary>
        public StringResource(string text)
        {
            _text = text;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string Key { get; }

        /// <summary>
        /// A loader-backed resource looks its text up on every read, so Value reflects the culture
        /// in force at that moment.
        /// </summary>
        public string Value => _loader?.GetString(Key) ?? _text;

        public void Refresh() => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Value)));
    }
}
