/*
 * Generated settings class that gives typed access to the configuration values Program reads. Each
 * value has a built-in default that is used when the configuration supplies none. Values are
 * fetched through the base class's string-keyed indexer and cast to the property type. The three
 * application-scoped values (the mutex name and the two paths) are read-only, while the five
 * user-scoped viewer and polling values also have setters.
 */
namespace AssemblyCmdX.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the one shared instance so that access to it is thread-safe; Default
        /// always returns this same object.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// Name of the mutex used for the single-instance check; two copies configured with
        /// different names don't block each other.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{F77D943A-9F60-4216-947B-D574F8EB847C}")]
        public string MutexName {
            get {
                return ((string)(this["MutexName"]));
            }
        }
        
        /// <summary>
        /// Program expands environment variables in this value and in AssemblyPath before use, so
        /// the defaults resolve against the current SystemRoot.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"%SystemRoot%\explorer.exe")]
        public string ExplorerPath {
            get {
                return ((string)(this["ExplorerPath"]));
            }
        }
        
        /// <summary>
        /// Folder Explorer opens on, for both the plain launch and the explore launch.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"%SystemRoot%\assembly")]
        public string AssemblyPath {
            get {
                return ((string)(this["AssemblyPath"]));
            }
        }
        
        /// <summary>
        /// Title passed to FindWindow to find the top-level window that the polling loop starts
        /// from.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("assembly")]
        public string AssemblyWindowTitle {
            get {
                return ((string)(this["AssemblyWindowTitle"]));
            }
            set {
                this["AssemblyWindowTitle"] = value;
            }
        }
        
        /// <summary>
        /// Class of the child window that is searched for under that top-level window.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("FusionCacheViewerNSClass")]
        public string ViewerWindowClass {
            get {
                return ((string)(this["ViewerWindowClass"]));
            }
            set {
                this["ViewerWindowClass"] = value;
            }
        }
        
        /// <summary>
        /// Class of the control searched for inside the viewer window; SysListView32 is the Windows
        /// list-view class, and this control receives the per-column messages.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SysListView32")]
        public string ViewerControlClass {
            get {
                return ((string)(this["ViewerControlClass"]));
            }
            set {
                this["ViewerControlClass"] = value;
            }
        }
        
        /// <summary>
        /// When false, Program starts Explorer and returns without polling for the viewer at all.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ViewerResizeColumns {
            get {
                return ((bool)(this["ViewerResizeColumns"]));
            }
            set {
                this["ViewerResizeColumns"] = value;
            }
        }
        
        /// <summary>
        /// Upper bound in milliseconds on the polling loop; at 100 ms of sleep per pass, the
        /// default of 5000 allows about 50 attempts.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5000")]
        public int ViewerResizeDelay {
            get {
                return ((int)(this["ViewerResizeDelay"]));
            }
            set {
                this["ViewerResizeDelay"] = value;
            }
        }
    }
}
