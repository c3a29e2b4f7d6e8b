/*
 * Declares three per-user settings held by ApplicationSettingsBase. Each getter casts the
 * indexer's stored object back to the property's type.
 */
using System.Configuration;

namespace WorkspaceAddin
{
    internal class UserSettingsPharmaWizard : ApplicationSettingsBase
    {
        /// <summary>
        /// User scope lets the value change at run time and persist per user after Save. The
        /// default is the root of drive C.
        /// </summary>
        [UserScopedSetting()]
        [DefaultSettingValue("C:\\")]
        public string ConfigurationDirectory
        {
            get { return ((string)(this["ConfigurationDirectory"])); }
            set { this["ConfigurationDirectory"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string ConfigurationZipFileName
        {
            get { return ((string)(this["ConfigurationZipFileName"])); }
            set { this["ConfigurationZipFileName"] = value; }
        }

        /// <summary>
        /// The default string "true" is converted to bool, so the getter's cast succeeds.
        /// </summary>
        [UserScopedSetting()]
        [DefaultSettingValue("true")]
        public bool LoadDefaultTemplates
        {
            get { return ((bool)(this["LoadDefaultTemplates"])); }
            set { this["LoadDefaultTemplates"] = value; }
        }
    }
}
