#pragma warning disable 1591

namespace Ident.Infrastructure.Resources {

    using Qiagen.ApplicationFramework.Internationalization;

    /// <summary>
    ///   A strongly-typed resource class for the licence error messages of the program.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    public class ErrorMessages {

        /// <summary>
        /// Null until the first ResourceManager get, then kept for the life of the process.
        /// </summary>
        private static global::System.Resources.ResourceManager _resourceManager;
        /// <summary>
        /// Lock object used only while the manager is created; it is itself created on first use.
        /// </summary>
        private static object _internalSyncObject;
        /// <summary>
        /// Null by default, which makes every lookup use the calling thread's CurrentUICulture;
        /// once set, the value applies to all threads.
        /// </summary>
        private static global::System.Globalization.CultureInfo _resourceCulture;

        public ErrorMessages() {
        }

        public static object InternalSyncObject {
            get {
                if ((_internalSyncObject == null)) {
                    // CompareExchange stores the new object only while the field is still null, so
                    // threads racing here all return the same lock object and the losing object is
                    // dropped.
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
                // Double-checked: the outer test skips the lock once the manager exists, and the
                // inner test stops a thread that waited on the lock from making a second manager.
                if ((_resourceManager == null)) {
                    global::System.Threading.Monitor.Enter(InternalSyncObject);
                    try {
                        if ((_resourceManager == null)) {
                            // The base name must match the namespace and name of the embedded
                            // resources; otherwise the manager is still created, but lookups
                            // through it fail with MissingManifestResourceException.
                            global::System.Threading.Interlocked.Exchange(ref _resourceManager, new global::System.Resources.ResourceManager("Ident.Infrastructure.Resources.ErrorMessages", typeof(ErrorMessages).Assembly));
                        }
                    }
                    finally {
                        // Released in finally, so a failure while creating the manager cannot
                        // leave the lock held.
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
                // No lock is taken; the new culture affects every later property get of this
                // class.
                _resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to License error.
        /// </summary>
        public static string LicenseFile_ErrorCaption {
            get {
                // Reads afresh on every get, so a change of Culture or of the thread culture shows
                // at once; GetString returns null when the entry name is absent from the
                // resources.
                return ResourceManager.GetString(ResourceNames.LicenseFile_ErrorCaption, _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The license has expired..
        /// </summary>
        public static string LicenseFile_Expired {
            get {
                return ResourceManager.GetString(ResourceNames.LicenseFile_Expired, _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The license file is invalid..
        /// </summary>
        public static string LicenseFile_Invalid {
            get {
                return ResourceManager.GetString(ResourceNames.LicenseFile_Invalid, _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No license file was found..
        /// </summary>
        public static string LicenseFile_NotExist {
            get {
                return ResourceManager.GetString(ResourceNames.LicenseFile_NotExist, _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The connected instruments could not be scanned: {0}.
        /// </summary>
        public static string HWStatusController_ScanFailed {
            // The text carries a {0} placeholder, so callers must format it with one argument,
            // such as the message of the scan failure.
            get {
                return ResourceManager.GetString(ResourceNames.HWStatusController_ScanFailed, _resourceCulture);
            }
        }

        /// <summary>
        ///   Provides fast access to resource names.
        /// </summary>
        public class ResourceNames {
            /// <summary>
            /// Each constant must equal the name of its resource entry, because both the properties
            /// and MessageKeys look entries up by this string; a misspelt name makes the property
            /// return null.
            /// </summary>
            public const string LicenseFile_ErrorCaption = "LicenseFile_ErrorCaption";
            public const string LicenseFile_Expired = "LicenseFile_Expired";
            public const string LicenseFile_Invalid = "LicenseFile_Invalid";
            public const string LicenseFile_NotExist = "LicenseFile_NotExist";
            public const string HWStatusController_ScanFailed = "HWStatusController_ScanFailed";
        }

        /// <summary>
        ///   Provides access to all message keys.
        /// </summary>
        public class MessageKeys {
            private static MessageKey _LicenseFile_ErrorCaption;
            private static MessageKey _LicenseFile_Expired;
            private static MessageKey _LicenseFile_Invalid;
            private static MessageKey _LicenseFile_NotExist;
            private static MessageKey _HWStatusController_ScanFailed;

            public static MessageKey LicenseFile_ErrorCaption {
                get {
                    return _LicenseFile_ErrorCaption;
                }
            }

            public static MessageKey LicenseFile_Expired {
                get {
                    return _LicenseFile_Expired;
                }
            }

            public static MessageKey LicenseFile_Invalid {
                get {
                    return _LicenseFile_Invalid;
                }
            }

            public static MessageKey LicenseFile_NotExist {
                get {
                    return _LicenseFile_NotExist;
                }
            }

            public static MessageKey HWStatusController_ScanFailed {
                get {
                    return _HWStatusController_ScanFailed;
                }
            }

            /// <summary>
            /// Runs once, before the first MessageKeys member is read; reading
            /// ErrorMessages.ResourceManager here creates the shared manager if no string has been
            /// read yet. Each key gets its own number, one apart in the order of the entries.
            /// </summary>
            static MessageKeys() {
                _LicenseFile_ErrorCaption = new MessageKey(ErrorMessages.ResourceManager, ResourceNames.LicenseFile_ErrorCaption, 130000);
                _LicenseFile_Expired = new MessageKey(ErrorMessages.ResourceManager, ResourceNames.LicenseFile_Expired, 130001);
                _LicenseFile_Invalid = new MessageKey(ErrorMessages.ResourceManager, ResourceNames.LicenseFile_Invalid, 130002);
                _LicenseFile_NotExist = new MessageKey(ErrorMessages.ResourceManager, ResourceNames.LicenseFile_NotExist, 130003);
                _HWStatusController_ScanFailed = new MessageKey(ErrorMessages.ResourceManager, ResourceNames.HWStatusController_ScanFailed, 130004);
            }
        }
    }
}
