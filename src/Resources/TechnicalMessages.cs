#pragma warning disable 1591

namespace Ident.Resources {
    
    
    /// <summary>
    ///   Zentrales Ressource Manager , Objekt für technische Ressourcen.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    public class TechnicalMessages {
        /// <summary>
        /// Stays null until the ResourceManager getter first runs, then holds one shared instance
        /// for the process.
        /// </summary>
        private static global::System.Resources.ResourceManager _resourceManager;
        private static object _internalSyncObject;
        private static global::System.Globalization.CultureInfo _resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public TechnicalMessages() {
        }

        /// <summary>
        /// Lock object for the ResourceManager getter, created on first use.
        /// </summary>
        public static object InternalSyncObject {
            get {
                if ((_internalSyncObject == null)) {
                    // CompareExchange stores the new object only if the field is still null, so
                    // threads racing here all return and lock the same instance.
                    global::System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                return _internalSyncObject;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The unlocked check avoids taking the lock on every lookup once the manager
                // exists.
                if ((_resourceManager == null)) {
                    global::System.Threading.Monitor.Enter(InternalSyncObject);
                    try {
                        // This second check under the lock ensures that only one ResourceManager
                        // is ever created, even if several threads passed the outer check.
                        if ((_resourceManager == null)) {
                            // The base name must match the embedded resource name in this
                            // assembly, or every GetString call fails with a missing manifest
                            // resource error.
                            global::System.Threading.Interlocked.Exchange(ref _resourceManager, new global::System.Resources.ResourceManager("Ident.Resources.TechnicalMessages", typeof(TechnicalMessages).Assembly));
                        }
                    }
                    finally {
                        global::System.Threading.Monitor.Exit(InternalSyncObject);
                    }
                }
                return _resourceManager;
            }
        }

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
        ///   Looks up a localized string similar to Cycler management is being shut down … 
        ///Saving cycler data to database ….
        /// </summary>
        public static string IdentBootstrapper_OnShutdownApplicationServices_ShuttingDownCyclerManagement {
            get {
                return ResourceManager.GetString("IdentBootstrapper_OnShutdownApplicationServices_ShuttingDownCyclerManagement", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0}: Duration: {1}, Identifier: {2}, Method: {3}.
        /// </summary>
        public static string ServiceCallLogging_LogMessage {
            // The format string takes four arguments, {0} to {3}, so callers must supply all four.
            get {
                return ResourceManager.GetString("ServiceCallLogging_LogMessage", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Identifier: {0}, Call Parameters: {1}.
        /// </summary>
        public static string ServiceCallLogging_Parameters {
            // The format string takes two arguments, {0} and {1}.
            get {
                return ResourceManager.GetString("ServiceCallLogging_Parameters", _resourceCulture);
            }
        }

        /// <summary>
        ///   Provides fast access to resource names. For messages see <see cref="MessageKeys"/> and their descriptions within the Excel communication sheet.
        /// </summary>
        public class ResourceNames {
            
            /// <summary>
            /// Each constant must equal its resource key exactly, because the MessageKeys entries
            /// below look up the text by these strings.
            /// </summary>
            public const string IdentBootstrapper_OnShutdownApplicationServices_ShuttingDownCyclerManagement = "IdentBootstrapper_OnShutdownApplicationServices_ShuttingDownCyclerManagement";
            
            public const string ServiceCallLogging_LogMessage = "ServiceCallLogging_LogMessage";
            
            public const string ServiceCallLogging_Parameters = "ServiceCallLogging_Parameters";

            public ResourceNames() {
            }
        }
        
        /// <summary>
        ///   Provides access to all message keys. For messages see <see cref="MessageKeys"/> and their descriptions within the Excel communication sheet.
        /// </summary>
        public class MessageKeys {
            
            private static global::Qiagen.ApplicationFramework.Internationalization.MessageKey _IdentBootstrapper_OnShutdownApplicationServices_ShuttingDownCyclerManagement;
            
            private static global::Qiagen.ApplicationFramework.Internationalization.MessageKey _ServiceCallLogging_LogMessage;
            
            private static global::Qiagen.ApplicationFramework.Internationalization.MessageKey _ServiceCallLogging_Parameters;
            
            /// <summary>
            /// Cycler management is being shut down … 
            ///Saving cycler data to database ….
            /// <para />
            /// Technical information:
            /// <para />
            // Nothing
            /// </summary>
            public static global::Qiagen.ApplicationFramework.Internationalization.MessageKey IdentBootstrapper_OnShutdownApplicationServices_ShuttingDownCyclerManagement {
                get {
                    return _IdentBootstrapper_OnShutdownApplicationServices_ShuttingDownCyclerManagement;
                }
            }
            
            /// <summary>
            /// {0}: Duration: {1}, Identifier: {2}, Method: {3}
            /// <para />
            /// Technical information:
            /// <para />
            // [CallLog] Use exactly 4 format parameters as described in the resource.
            /// </summary>
            public static global::Qiagen.ApplicationFramework.Internationalization.MessageKey ServiceCallLogging_LogMessage {
                get {
                    return _ServiceCallLogging_LogMessage;
                }
            }
            
            /// <summary>
            /// Identifier: {0}, Call Parameters: {1}
            /// <para />
            /// Technical information:
            /// <para />
            // Nothing
            /// </summary>
            public static global::Qiagen.ApplicationFramework.Internationalization.MessageKey ServiceCallLogging_Parameters {
                get {
                    return _ServiceCallLogging_Parameters;
                }
            }

            public MessageKeys() {
            }

            /// <summary>
            /// Runs once on first access to MessageKeys. Each key pairs a resource name with its
            /// number, and building them forces TechnicalMessages.ResourceManager into existence.
            /// </summary>
            static MessageKeys() {
                _IdentBootstrapper_OnShutdownApplicationServices_ShuttingDownCyclerManagement = new global::Qiagen.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, TechnicalMessages.ResourceNames.IdentBootstrapper_OnShutdownApplicationServices_ShuttingDownCyclerManagement
                    , 40000);
                _ServiceCallLogging_LogMessage = new global::Qiagen.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, TechnicalMessages.ResourceNames.ServiceCallLogging_LogMessage
                    , 40002);
                _ServiceCallLogging_Parameters = new global::Qiagen.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, TechnicalMessages.ResourceNames.ServiceCallLogging_Parameters
                    , 40003);
            }
        }
    }
}
