#pragma warning disable 1591

namespace Ident.Infrastructure.Resources {

    using Qiagen.ApplicationFramework.Internationalization;

    /// <summary>
    ///   A strongly-typed resource class for the labels and configuration names of the program.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    public class Labels {

        private static global::System.Resources.ResourceManager _resourceManager;
        private static object _internalSyncObject;
        /// <summary>
        /// Null by default, so lookups use the calling thread's CurrentUICulture; when set, the
        /// override holds for all threads.
        /// </summary>
        private static global::System.Globalization.CultureInfo _resourceCulture;

        public Labels() {
        }

        public static object InternalSyncObject {
            get {
                if ((_internalSyncObject == null)) {
                    // Only a null field is replaced, so concurrent first calls share one lock
                    // object.
                    global::System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                return _internalSyncObject;
            }
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Double-checked: the lock is taken only while no manager exists, and the second
                // test stops a waiting thread from creating another one.
                if ((_resourceManager == null)) {
                    global::System.Threading.Monitor.Enter(InternalSyncObject);
                    try {
                        if ((_resourceManager == null)) {
                            // The base name must match the embedded Labels resources; a wrong name
                            // makes every lookup fail with MissingManifestResourceException.
                            global::System.Threading.Interlocked.Exchange(ref _resourceManager, new global::System.Resources.ResourceManager("Ident.Infrastructure.Resources.Labels", typeof(Labels).Assembly));
                        }
                    }
                    finally {
                        global::System.Threading.Monitor.Exit(InternalSyncObject);
                    }
                }
                return _resourceManager;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture for all lookups of this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return _resourceCulture;
            }
            set {
                _resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to licensing.
        /// </summary>
        public static string LicensingConfigurationSection_lbl {
            get {
                // Looked up on every get with the current culture; the result is null if the entry
                // is missing from the resources.
                return ResourceManager.GetString(ResourceNames.LicensingConfigurationSection_lbl, _resourceCulture);
            }
        }

        /// <summary>
        ///   Provides fast access to resource names.
        /// </summary>
        public class ResourceNames {
            /// <summary>
            /// Must equal the entry name in the resources, since both the property and the message
            /// key look the text up by it.
            /// </summary>
            public const string LicensingConfigurationSection_lbl = "LicensingConfigurationSection_lbl";
        }

        /// <summary>
        ///   Provides access to all message keys.
        /// </summary>
        public class MessageKeys {
            private static MessageKey _LicensingConfigurationSection_lbl;

            public static MessageKey LicensingConfigurationSection_lbl {
                get {
                    return _LicensingConfigurationSection_lbl;
                }
            }

            /// <summary>
            /// Runs once, before the first MessageKeys member is read, and creates the shared
            /// manager if it does not exist yet. The number given here differs from those of the
            /// ErrorMessages keys.
            /// </summary>
            static MessageKeys() {
                _LicensingConfigurationSection_lbl = new MessageKey(Labels.ResourceManager, ResourceNames.LicensingConfigurationSection_lbl, 110000);
            }
        }
    }
}
