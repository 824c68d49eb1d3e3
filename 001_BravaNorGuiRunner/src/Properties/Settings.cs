namespace BravaNor.GuiRunner.Properties
{
    /// <summary>
    /// The user's settings of the GUI runner: the recent case files (oldest first) and the
    /// external diff tool. They are kept in the user's config file by the default settings
    /// provider.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>
        /// Mono writes a collection that was changed in place only once it has been set, so the
        /// list is set again before it is saved.
        /// </summary>
        public override void Save()
        {
            this.RecentTestCaseFiles = this.RecentTestCaseFiles;
            base.Save();
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public global::System.Collections.Specialized.StringCollection RecentTestCaseFiles
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["RecentTestCaseFiles"]));
            }
            set
            {
                this["RecentTestCaseFiles"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DiffToolPath
        {
            get
            {
                return ((string)(this["DiffToolPath"]));
            }
            set
            {
                this["DiffToolPath"] = value;
            }
        }
    }
}
