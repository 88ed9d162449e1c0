namespace FenraTec.Properties
{
    /// <summary>
    /// User settings of the screens, saved per user through Settings.Default.Save().
    /// </summary>
    internal sealed partial class Settings : System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance =
            ((Settings)(System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue(".db,.sqlite,.sqlite3")]
        public string F00Extensions
        {
            get
            {
                return ((string)(this["F00Extensions"]));
            }
            set
            {
                this["F00Extensions"] = value;
            }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("")]
        public string F30SQLiteFile
        {
            get
            {
                return ((string)(this["F30SQLiteFile"]));
            }
            set
            {
                this["F30SQLiteFile"] = value;
            }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("")]
        public string F40SQLiteFile
        {
            get
            {
                return ((string)(this["F40SQLiteFile"]));
            }
            set
            {
                this["F40SQLiteFile"] = value;
            }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("")]
        public string F50SQLiteFile
        {
            get
            {
                return ((string)(this["F50SQLiteFile"]));
            }
            set
            {
                this["F50SQLiteFile"] = value;
            }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("")]
        public string F40AccessFile
        {
            get
            {
                return ((string)(this["F40AccessFile"]));
            }
            set
            {
                this["F40AccessFile"] = value;
            }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("")]
        public string F40ExcelFile
        {
            get
            {
                return ((string)(this["F40ExcelFile"]));
            }
            set
            {
                this["F40ExcelFile"] = value;
            }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("")]
        public string CExPath
        {
            get
            {
                return ((string)(this["CExPath"]));
            }
            set
            {
                this["CExPath"] = value;
            }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("True")]
        public bool F40RdoAccess
        {
            get
            {
                return ((bool)(this["F40RdoAccess"]));
            }
            set
            {
                this["F40RdoAccess"] = value;
            }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("673")]
        public int FHistWidth
        {
            get
            {
                return ((int)(this["FHistWidth"]));
            }
            set
            {
                this["FHistWidth"] = value;
            }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("392")]
        public int FHistHeight
        {
            get
            {
                return ((int)(this["FHistHeight"]));
            }
            set
            {
                this["FHistHeight"] = value;
            }
        }
    }
}
