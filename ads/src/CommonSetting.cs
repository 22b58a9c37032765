/*
 * Exposes six per-user string settings through the ApplicationSettingsBase indexer, each property
 * reading and writing the entry whose key is its own name and defaulting to an empty string.
 * Values are loaded from the user's settings store on first read. Assignments change only the
 * in-memory copy until Save is called on the same instance, so a caller sets all the values and
 * then saves once.
 */
namespace CommonSettings {
    
    
    // F_RMS and F_Yahoo read the shop logins from here; F_set writes them and calls Save().
    internal sealed partial class CommonSetting : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// UserScopedSetting is what lets the setter be used at run time; application-scoped
        /// settings are read-only and would reject the assignment.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string R_login_id {
            get {
                // The indexer key must match the property name exactly, because each entry is
                // registered under its property's name; a mismatch throws
                // SettingsPropertyNotFoundException.
                return ((string)(this["R_login_id"]));
            }
            set {
                // This marks the value as changed but writes nothing to disk; F_set relies on a
                // single Save call after all six assignments.
                this["R_login_id"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string R_login_pass {
            get {
                return ((string)(this["R_login_pass"]));
            }
            set {
                this["R_login_pass"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string R_user_id {
            get {
                return ((string)(this["R_user_id"]));
            }
            set {
                this["R_user_id"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string R_user_pass {
            get {
                return ((string)(this["R_user_pass"]));
            }
            set {
                this["R_user_pass"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Y_japan_id {
            get {
                return ((string)(this["Y_japan_id"]));
            }
            set {
                this["Y_japan_id"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Y_japan_pass {
            get {
                return ((string)(this["Y_japan_pass"]));
            }
            set {
                this["Y_japan_pass"] = value;
            }
        }
    }
}
