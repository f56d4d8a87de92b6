/*
 * Gives typed access to two localized strings stored in the Ident.Infrastructure.ExternalResources
 * resource set. Each string property looks up its resource name through one shared
 * ResourceManager, which is built on first use, and passes Culture to the lookup. The nested
 * MessageKeys class pairs each resource name with that same manager and a numeric id, and it
 * builds all the keys at once in its static constructor. Warning 1591 (missing XML comments) is
 * turned off for the public members that carry no documentation.
 */
#pragma warning disable 1591

namespace Ident.Infrastructure {

    using Qiagen.ApplicationFramework.Internationalization;

    /// <summary>
    ///   A strongly-typed resource class for names shared with views and bindings.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    public class ExternalResources {

        /// <summary>
        /// Stays null until the ResourceManager getter first runs, and is assigned only while
        /// InternalSyncObject is held.
        /// </summary>
        private static global::System.Resources.ResourceManager _resourceManager;
        private static object _internalSyncObject;
        private static global::System.Globalization.CultureInfo _resourceCulture;

        public ExternalResources() {
        }

        /// <summary>
        /// Lock object for the ResourceManager getter, created on first use.
        /// </summary>
        public static object InternalSyncObject {
            get {
                if ((_internalSyncObject == null)) {
                    // CompareExchange stores the new object only while the field is still null, so
                    // threads that race here all end up returning the same lock object.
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
                if ((_resourceManager == null)) {
                    // Double-checked locking: the outer null test skips the lock once the manager
                    // exists, and the inner test stops a thread that waited on the lock from
                    // building a second manager.
                    global::System.Threading.Monitor.Enter(InternalSyncObject);
                    try {
                        if ((_resourceManager == null)) {
                            global::System.Threading.Interlocked.Exchange(ref _resourceManager, new global::System.Resources.ResourceManager("Ident.Infrastructure.ExternalResources", typeof(ExternalResources).Assembly));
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
                // When this is null, ResourceManager.GetString falls back to the calling thread's
                // CurrentUICulture.
                return _resourceCulture;
            }
            set {
                // The field is static, so the culture set here applies to lookups on every thread.
                _resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Environments.
        /// </summary>
        public static string AssayManager_StatusBar_Connect {
            get {
                // ResourceManager.GetString returns null if no culture in the fallback chain holds
                // this name.
                return ResourceManager.GetString(ResourceNames.AssayManager_StatusBar_Connect, _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to IsLicenseValid.
        /// </summary>
        public static string ISApplicationEnvironment_License {
            get {
                return ResourceManager.GetString(ResourceNames.ISApplicationEnvironment_License, _resourceCulture);
            }
        }

        /// <summary>
        ///   Provides fast access to resource names.
        /// </summary>
        public class ResourceNames {
            /// <summary>
            /// The string lookups and the message keys both take their names from these constants,
            /// so renaming a resource means changing only this value.
            /// </summary>
            public const string AssayManager_StatusBar_Connect = "AssayManager_StatusBar_Connect";
            public const string ISApplicationEnvironment_License = "ISApplicationEnvironment_License";
        }

        /// <summary>
        ///   Provides access to all message keys.
        /// </summary>
        public class MessageKeys {
            private static MessageKey _AssayManager_StatusBar_Connect;
            private static MessageKey _ISApplicationEnvironment_License;

            public static MessageKey AssayManager_StatusBar_Connect {
                get {
                    return _AssayManager_StatusBar_Connect;
                }
            }

            public static MessageKey ISApplicationEnvironment_License {
                get {
                    return _ISApplicationEnvironment_License;
                }
            }

            /// <summary>
            /// This runs before the first use of any key, and reading
            /// ExternalResources.ResourceManager here creates the shared manager if it doesn't
            /// exist yet. Each key gets its own id: 150000 for the first and 150001 for the second.
            /// </summary>
            static MessageKeys() {
                _AssayManager_StatusBar_Connect = new MessageKey(ExternalResources.ResourceManager, ResourceNames.AssayManager_StatusBar_Connect, 150000);
                _ISApplicationEnvironment_License = new MessageKey(ExternalResources.ResourceManager, ResourceNames.ISApplicationEnvironment_License, 150001);
            }
        }
    }
}
