// Stand-in for the application framework's context help contracts: help menu entries, the help wrapper and the manuals configuration.
namespace Qiagen.ApplicationFramework.Foundation.Utility.ContextHelp
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;

    /// <summary>
    /// One entry of the help menu; equal when the unique keys are.
    /// </summary>
    public class HelpMenuEntry : IEquatable<HelpMenuEntry>
    {
        /// <summary>
        /// Creates an entry.
        /// </summary>
        public HelpMenuEntry(string uniqueKey, string displayName, string globalContext)
        {
            this.UniqueKey = uniqueKey;
            this.DisplayName = displayName;
            this.GlobalContext = globalContext;
        }

        /// <summary>Gets the unique key.</summary>
        public string UniqueKey { get; private set; }

        /// <summary>Gets the text of the menu entry.</summary>
        public string DisplayName { get; private set; }

        /// <summary>Gets the help context the entry opens.</summary>
        public string GlobalContext { get; private set; }

        /// <inheritdoc />
        public bool Equals(HelpMenuEntry other)
        {
            return other != null && string.Equals(this.UniqueKey, other.UniqueKey, StringComparison.Ordinal);
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            return this.Equals(obj as HelpMenuEntry);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            return this.UniqueKey == null ? 0 : this.UniqueKey.GetHashCode();
        }
    }

    /// <summary>
    /// Context-sensitive help.
    /// </summary>
    public interface IHelpWrapper
    {
        /// <summary>Gets the entries of the help menu (one per help file of the active pool).</summary>
        IList<HelpMenuEntry> HelpMenuEntries { get; }

        /// <summary>
        /// Adds a help file for a context and culture.
        /// </summary>
        void AddGlobalContext(HelpMenuEntry helpMenuEntry, string path, string cultureKey, string defaultTopic);

        /// <summary>
        /// Builds the active help files for the current UI culture.
        /// </summary>
        void CreateHelpFilePool();

        /// <summary>
        /// Shows the default help.
        /// </summary>
        void ShowHelp();

        /// <summary>
        /// Shows the help file of a context.
        /// </summary>
        void ShowHelpFile(string globalContext);

        /// <summary>
        /// Shows a topic of the help file of a context.
        /// </summary>
        void ShowHelpTopic(string globalContext, string topic);
    }

    /// <summary>
    /// The section that lists the manuals:
    /// &lt;manuals&gt;&lt;manual uniqueKey="" displayName="" globalContext="" path="" culture="" defaultChapter=""/&gt;&lt;/manuals&gt;.
    /// </summary>
    public class ManualConfigurationSection : ConfigurationSection
    {
        /// <summary>Gets the manuals.</summary>
        [ConfigurationProperty("manuals")]
        [ConfigurationCollection(typeof(ManualElement), AddItemName = "manual")]
        public ManualElementCollection Manuals
        {
            get { return (ManualElementCollection)this["manuals"]; }
        }
    }

    /// <summary>
    /// The manuals of the section.
    /// </summary>
    public class ManualElementCollection : ConfigurationElementCollection
    {
        /// <inheritdoc />
        protected override ConfigurationElement CreateNewElement()
        {
            return new ManualElement();
        }

        /// <inheritdoc />
        protected override object GetElementKey(ConfigurationElement element)
        {
            var manual = (ManualElement)element;
            return manual.UniqueKey + "|" + manual.Culture;
        }
    }

    /// <summary>
    /// One manual: a help file for a context in a culture (empty culture: any).
    /// </summary>
    public class ManualElement : ConfigurationElement
    {
        /// <summary>Gets the unique key of the menu entry.</summary>
        [ConfigurationProperty("uniqueKey", IsRequired = true)]
        public string UniqueKey
        {
            get { return (string)this["uniqueKey"]; }
        }

        /// <summary>Gets the text of the menu entry.</summary>
        [ConfigurationProperty("displayName", DefaultValue = "")]
        public string DisplayName
        {
            get { return (string)this["displayName"]; }
        }

        /// <summary>Gets the help context.</summary>
        [ConfigurationProperty("globalContext", DefaultValue = "")]
        public string GlobalContext
        {
            get { return (string)this["globalContext"]; }
        }

        /// <summary>Gets the path of the help file.</summary>
        [ConfigurationProperty("path", DefaultValue = "")]
        public string Path
        {
            get { return (string)this["path"]; }
        }

        /// <summary>Gets the culture name of the help file.</summary>
        [ConfigurationProperty("culture", DefaultValue = "")]
        public string Culture
        {
            get { return (string)this["culture"]; }
        }

        /// <summary>Gets the chapter opened by default.</summary>
        [ConfigurationProperty("defaultChapter", DefaultValue = "")]
        public string DefaultChapter
        {
            get { return (string)this["defaultChapter"]; }
        }
    }

    /// <summary>
    /// Switches read from the appSettings.
    /// </summary>
    public static class ConfigurationManipulator
    {
        /// <summary>
        /// Gets a value indicating whether the help menu shows; appSettings key "EnableHelpMenu", true when missing.
        /// </summary>
        public static bool EnableHelpMenu
        {
            get
            {
                bool enabled;
                return !bool.TryParse(ConfigurationManager.AppSettings["EnableHelpMenu"], out enabled) || enabled;
            }
        }
    }
}
