/*
 * Holds configuration data for the pharma wizard in three containers: a name-keyed store of
 * template string lists, a set of CEL alarm options with built-in defaults, and user-scoped
 * settings kept through the .NET ApplicationSettingsBase mechanism. Templates and CelAlarms both
 * pass their name to the Settings base constructor. Callers fill templates with
 * AddDefaultTemplateCollection before reading them back by name. The user settings are read and
 * written through the base class indexer, so each property's string key must match its property
 * name.
 */
using System.Windows.Forms;
using System.Configuration;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
namespace DRABEVAN.Wizard_PHARMA
{
    #region template class
    internal class Templates : Settings {
        /// <summary>
        /// Maps a template name to its list of entries, with at most one list per name because
        /// adding under an existing name replaces the earlier list.
        /// </summary>
        private Dictionary<string, List<string>> completeDefaultTemplateCollectionXML = new Dictionary<string, List<string>>();
        private Dictionary<string, Dictionary<string, string>> completeTemplateCollectionProject = new Dictionary<string, Dictionary<string, string>>();
        public Templates(string _Name) : base(_Name)
        {
        }
        /// <summary>
        /// Stores the caller's list object itself, not a copy, so later changes the caller makes to
        /// that list show up in the stored template.
        /// </summary>
        public void AddDefaultTemplateCollection(string TemplateName, List<string> Collection)
        {
            if (!completeDefaultTemplateCollectionXML.ContainsKey(TemplateName))
                completeDefaultTemplateCollectionXML.Add(TemplateName, Collection);
            else
            {
                // Removing before adding replaces the entry, because calling Add alone on a key
                // already present would throw ArgumentException; for example, adding "A" twice
                // keeps only the second list.
                completeDefaultTemplateCollectionXML.Remove(TemplateName);
                completeDefaultTemplateCollectionXML.Add(TemplateName, Collection);
            }

        }

        /// <summary>
        /// Returns the list stored under the name, or null when no list was added for it, because
        /// TryGetValue leaves the out value at its default on a miss.
        /// </summary>
        public List<string> GetTemplateCollectionFromCompletCollection(string TemplatesName) {
            List<string> _ReturnTemplateList;
            completeDefaultTemplateCollectionXML.TryGetValue(TemplatesName, out _ReturnTemplateList);
            return _ReturnTemplateList;
        }

    }
    #endregion

    #region CEL Alarms class
    /// <summary>
    /// Holds CEL alarm options. Three flags start true, the text length starts at 127 and the
    /// memory count at 100, and every other option starts at false or 0 until it is set.
    /// </summary>
    internal class CelAlarms : Settings
    {
        public CelAlarms(string _Name) : base(_Name) { 
        }
        #region CEL Settings

        private bool cELAdminActive = true;
        public bool CELAdminActive
        {
            get { return cELAdminActive; }
            set { cELAdminActive = value; }
        }


        private bool cELSpontan = true;
        public bool CELSpontan
        {
            get { return cELSpontan; }
            set { cELSpontan = value; }
        }


        private bool cELSysMsgPrint = true;
        public bool CELSysMsgPrint
        {
            get { return cELSysMsgPrint; }
            set { cELSysMsgPrint = value; }
        }


        private bool editSignature;
        public bool EditSignature
        {
            get { return editSignature; }
            set { editSignature = value; }

        }

        private bool cELlongDynLimits;
        public bool CELLongDynLimits
        {
            get { return cELlongDynLimits; }
            set { cELlongDynLimits = value; }

        }

        private int cELTextLen = 127;
        public int CELTextLen
        {
            get { return cELTextLen; }
            set { cELTextLen = value; }

        }

        private int cELMemCount = 100;
        public int CELMemCount
        {
            get { return cELMemCount; }
            set { cELMemCount = value; }

        }


        private bool saveCelStack;
        public bool SaveCelStack
        {
            get { return saveCelStack; }
            set { saveCelStack = value; }

        }

        private int celOnlyStack;
        public int CelOnlyStack
        {
            get { return celOnlyStack; }
            set { celOnlyStack = value; }

        }


        private bool alarmCELAcknowledge;
        public bool AlarmCELAcknowledge
        {
            get { return alarmCELAcknowledge; }
            set { alarmCELAcknowledge = value; }

        }

        private bool cELPokeAck;
        public bool CELPokeAck
        {
            get { return cELPokeAck; }
            set { cELPokeAck = value; }

        }


        private int recipeWriteToCEL;
        public int RecipeWriteToCEL
        {
            get { return recipeWriteToCEL; }
            set { recipeWriteToCEL = value; }

        }


        private int recipeChangeToCEL;
        public int RecipeChangeToCEL
        {
            get { return recipeChangeToCEL; }
            set { recipeChangeToCEL = value; }

        }

        /// <summary>
        /// Starts as an empty list so callers can add groups without first assigning one; the
        /// setter swaps in the caller's list reference.
        /// </summary>
        private List<string> alarmGroups = new List<string>();
        /// <summary>
        /// Gets/Sets the alarm groups
        /// </summary>
        public List<string> AlarmGroups
        {
            get { return alarmGroups; }
            set { alarmGroups = value; }
        }
        /// <summary>
        /// Like the alarm groups, this starts empty and the setter replaces it with the caller's
        /// list.
        /// </summary>
        private List<string> alarmClasses = new List<string>();
        /// <summary>
        /// Gets/Sets the alarm classes
        /// </summary>
        public List<string> AlarmClasses
        {
            get { return alarmClasses; }
            set { alarmClasses = value; }
        }
        #endregion
        }


    #endregion

    #region User Settings class
    /// <summary>
    /// Each property below is user-scoped, so changes persist per user once the settings are saved,
    /// and its DefaultSettingValue attribute supplies the value before any user value exists.
    /// </summary>
    internal class UserSettingsPharmaWizard : global::System.Configuration.ApplicationSettingsBase {
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\")]
        public string ConfigurationDirectory {
            get {
                // The indexer returns object, so this cast depends on the stored value being a
                // string.
                return ((string)(this["ConfigurationDirectory"]));
            }
            set {
                this["ConfigurationDirectory"] = value;
            }
        }
        
        /// <summary>
        /// Reads as an empty string until a file name is assigned.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ConfigurationZipFileName {
            get {
                return ((string)(this["ConfigurationZipFileName"]));
            }
            set {
                this["ConfigurationZipFileName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("true")]
        public bool LoadDefaultTemplates {
            get {
                // Reads as true until a different user value is stored; the unboxing cast needs
                // the stored value to be a bool.
                return ((bool)(this["LoadDefaultTemplates"]));
            }
            set {
                this["LoadDefaultTemplates"] = value;
            }
        }
    }
    #endregion
}
