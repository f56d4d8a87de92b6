#pragma warning disable 1591

namespace Ident.Infrastructure.Resources {

    using Qiagen.ApplicationFramework.Internationalization;

    /// <summary>
    ///   A strongly-typed resource class for the licence log messages of the program.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    public class LogMessages {

        private static global::System.Resources.ResourceManager _resourceManager;
        private static object _internalSyncObject;
        private static global::System.Globalization.CultureInfo _resourceCulture;

        public LogMessages() {
        }

        /// <summary>
        /// Lock object for the ResourceManager getter, created on first use.
        /// </summary>
        public static object InternalSyncObject {
            get {
                if ((_internalSyncObject == null)) {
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
                    global::System.Threading.Monitor.Enter(InternalSyncObject);
                    try {
                        if ((_resourceManager == null)) {
                            global::System.Threading.Interlocked.Exchange(ref _resourceManager, new global::System.Resources.ResourceManager("Ident.Infrastructure.Resources.LogMessages", typeof(LogMessages).Assembly));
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
        ///   Looks up a localized string similar to The periodic license check passed..
        /// </summary>
        public static string LicenseFile_Valid {
            get {
                return ResourceManager.GetString(ResourceNames.LicenseFile_Valid, _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The periodic license check failed: the license has expired, is invalid or was not found..
        /// </summary>
        public static string Licensefile_Expired_Invalid_NotExist {
            get {
                return ResourceManager.GetString(ResourceNames.Licensefile_Expired_Invalid_NotExist, _resourceCulture);
            }
        }

        /// <summary>
        ///   Provides fast access to resource names.
        /// </summary>
        public class ResourceNames {
            public const string LicenseFile_Valid = "LicenseFile_Valid";
            public const string Licensefile_Expired_Invalid_NotExist = "Licensefile_Expired_Invalid_NotExist";
        }

        /// <summary>
        ///   Provides access to all message keys.
        /// </summary>
        public class MessageKeys {
            private static MessageKey _LicenseFile_Valid;
            private static MessageKey _Licensefile_Expired_Invalid_NotExist;

            public static MessageKey LicenseFile_Valid {
                get {
                    return _LicenseFile_Valid;
                }
            }

            public static MessageKey Licensefile_Expired_Invalid_NotExist {
                get {
                    return _Licensefile_Expired_Invalid_NotExist;
                }
            }

            static MessageKeys() {
                _LicenseFile_Valid = new MessageKey(LogMessages.ResourceManager, ResourceNames.LicenseFile_Valid, 120000);
                _Licensefile_Expired_Invalid_NotExist = new MessageKey(LogMessages.ResourceManager, ResourceNames.Licensefile_Expired_Invalid_NotExist, 120001);
            }
        }
    }
}
