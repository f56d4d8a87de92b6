#define CODE_ANALYSIS

namespace Ident.Resources
{
    using Qiagen.ApplicationFramework.Internationalization;
    
    #region Strongly typed message keys
    
    /// <summary>
    ///   A strongly-typed resource class for error messages, with their resource names and message keys.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public class ErrorMessages
    {
        private static global::System.Resources.ResourceManager _resourceManager;
        private static object _internalSyncObject;
        private static global::System.Globalization.CultureInfo _resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public ErrorMessages()
        {
        }

        public static object InternalSyncObject
        {
            get
            {
                if (_internalSyncObject == null)
                {
                    global::System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                return _internalSyncObject;
            }
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (_resourceManager == null)
                {
                    global::System.Threading.Monitor.Enter(InternalSyncObject);
                    try
                    {
                        if (_resourceManager == null)
                        {
                            global::System.Threading.Interlocked.Exchange<global::System.Resources.ResourceManager>(ref _resourceManager, new global::System.Resources.ResourceManager("Ident.Resources.ErrorMessages", typeof(ErrorMessages).Assembly));
                        }
                    }
                    finally
                    {
                        global::System.Threading.Monitor.Exit(InternalSyncObject);
                    }
                }
                return _resourceManager;
            }
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return _resourceCulture;
            }
            set
            {
                _resourceCulture = value;
            }
        }

        public static string DatabaseConnectionError
        {
            get
            {
                return ResourceManager.GetString("DatabaseConnectionError", _resourceCulture);
            }
        }

        public static string DatabaseConnectionError_ApplicationStartup
        {
            get
            {
                return ResourceManager.GetString("DatabaseConnectionError_ApplicationStartup", _resourceCulture);
            }
        }

        public static string DefaultScreenSelector_CouldNotFindRole
        {
            get
            {
                return ResourceManager.GetString("DefaultScreenSelector_CouldNotFindRole", _resourceCulture);
            }
        }

        public static string DefaultScreenSelector_NoActiveSession
        {
            get
            {
                return ResourceManager.GetString("DefaultScreenSelector_NoActiveSession", _resourceCulture);
            }
        }

        public static string DefaultScreenSelector_NoRolesAssigned
        {
            get
            {
                return ResourceManager.GetString("DefaultScreenSelector_NoRolesAssigned", _resourceCulture);
            }
        }

        public static string DefaultScreenSelector_RoleDatabaseValuesDiffer
        {
            get
            {
                return ResourceManager.GetString("DefaultScreenSelector_RoleDatabaseValuesDiffer", _resourceCulture);
            }
        }

        public static string LicenseCheckFailed_msg
        {
            get
            {
                return ResourceManager.GetString("LicenseCheckFailed_msg", _resourceCulture);
            }
        }

        public static string LicenseFile_Expired
        {
            get
            {
                return ResourceManager.GetString("LicenseFile_Expired", _resourceCulture);
            }
        }

        public static string LicenseFile_Invalid
        {
            get
            {
                return ResourceManager.GetString("LicenseFile_Invalid", _resourceCulture);
            }
        }

        public static string LicenseKeyFileGenerationSuccessful
        {
            get
            {
                return ResourceManager.GetString("LicenseKeyFileGenerationSuccessful", _resourceCulture);
            }
        }

        public static string LicenseKeyFileUnauthorizedAccess
        {
            get
            {
                return ResourceManager.GetString("LicenseKeyFileUnauthorizedAccess", _resourceCulture);
            }
        }

        public static string MainRegionViewModel_OnePluginMissingException
        {
            get
            {
                return ResourceManager.GetString("MainRegionViewModel_OnePluginMissingException", _resourceCulture);
            }
        }

        public static string MainRegionViewModel_OnePluginNotRegisteredInDatabase
        {
            get
            {
                return ResourceManager.GetString("MainRegionViewModel_OnePluginNotRegisteredInDatabase", _resourceCulture);
            }
        }

        public static string MainRegionViewModel_PluginsMissingException
        {
            get
            {
                return ResourceManager.GetString("MainRegionViewModel_PluginsMissingException", _resourceCulture);
            }
        }

        public static string MainRegionViewModel_PluginsNotRegisteredInDatabase
        {
            get
            {
                return ResourceManager.GetString("MainRegionViewModel_PluginsNotRegisteredInDatabase", _resourceCulture);
            }
        }

        public static string PermissionProvider_FailedReadingFile
        {
            get
            {
                return ResourceManager.GetString("PermissionProvider_FailedReadingFile", _resourceCulture);
            }
        }

        public static string PermissionProvider_FileNotFound
        {
            get
            {
                return ResourceManager.GetString("PermissionProvider_FileNotFound", _resourceCulture);
            }
        }

        public static string PermissionProvider_SchemaValidationFailed
        {
            get
            {
                return ResourceManager.GetString("PermissionProvider_SchemaValidationFailed", _resourceCulture);
            }
        }

        public static string RotorGeneAssayManager_DriverNotInstalled_msg
        {
            get
            {
                return ResourceManager.GetString("RotorGeneAssayManager_DriverNotInstalled_msg", _resourceCulture);
            }
        }

        public static string RotorGeneAssayManager_UserActivityReportTimerError_msg
        {
            get
            {
                return ResourceManager.GetString("RotorGeneAssayManager_UserActivityReportTimerError_msg", _resourceCulture);
            }
        }

        public static string RotorGeneAssayManager_WrongDriverVersionInstalled_msg
        {
            get
            {
                return ResourceManager.GetString("RotorGeneAssayManager_WrongDriverVersionInstalled_msg", _resourceCulture);
            }
        }

        public static string RotorGeneAssayManagerIsAlreadyStarted_msg
        {
            get
            {
                return ResourceManager.GetString("RotorGeneAssayManagerIsAlreadyStarted_msg", _resourceCulture);
            }
        }

        public class ResourceNames
        {
            public const string DatabaseConnectionError = "DatabaseConnectionError";
            public const string DatabaseConnectionError_ApplicationStartup = "DatabaseConnectionError_ApplicationStartup";
            public const string DefaultScreenSelector_CouldNotFindRole = "DefaultScreenSelector_CouldNotFindRole";
            public const string DefaultScreenSelector_NoActiveSession = "DefaultScreenSelector_NoActiveSession";
            public const string DefaultScreenSelector_NoRolesAssigned = "DefaultScreenSelector_NoRolesAssigned";
            public const string DefaultScreenSelector_RoleDatabaseValuesDiffer = "DefaultScreenSelector_RoleDatabaseValuesDiffer";
            public const string LicenseCheckFailed_msg = "LicenseCheckFailed_msg";
            public const string LicenseFile_Expired = "LicenseFile_Expired";
            public const string LicenseFile_Invalid = "LicenseFile_Invalid";
            public const string LicenseKeyFileGenerationSuccessful = "LicenseKeyFileGenerationSuccessful";
            public const string LicenseKeyFileUnauthorizedAccess = "LicenseKeyFileUnauthorizedAccess";
            public const string MainRegionViewModel_OnePluginMissingException = "MainRegionViewModel_OnePluginMissingException";
            public const string MainRegionViewModel_OnePluginNotRegisteredInDatabase = "MainRegionViewModel_OnePluginNotRegisteredInDatabase";
            public const string MainRegionViewModel_PluginsMissingException = "MainRegionViewModel_PluginsMissingException";
            public const string MainRegionViewModel_PluginsNotRegisteredInDatabase = "MainRegionViewModel_PluginsNotRegisteredInDatabase";
            public const string PermissionProvider_FailedReadingFile = "PermissionProvider_FailedReadingFile";
            public const string PermissionProvider_FileNotFound = "PermissionProvider_FileNotFound";
            public const string PermissionProvider_SchemaValidationFailed = "PermissionProvider_SchemaValidationFailed";
            public const string RotorGeneAssayManager_DriverNotInstalled_msg = "RotorGeneAssayManager_DriverNotInstalled_msg";
            public const string RotorGeneAssayManager_UserActivityReportTimerError_msg = "RotorGeneAssayManager_UserActivityReportTimerError_msg";
            public const string RotorGeneAssayManager_WrongDriverVersionInstalled_msg = "RotorGeneAssayManager_WrongDriverVersionInstalled_msg";
            public const string RotorGeneAssayManagerIsAlreadyStarted_msg = "RotorGeneAssayManagerIsAlreadyStarted_msg";
        }

        /// <summary>
        ///   A strongly-typed collection of message keys.
        /// </summary>
        public class MessageKeys
        {
            private static MessageKey _databaseConnectionError;
            private static MessageKey _databaseConnectionErrorApplicationStartup;
            private static MessageKey _defaultScreenSelectorCouldNotFindRole;
            private static MessageKey _defaultScreenSelectorNoActiveSession;
            private static MessageKey _defaultScreenSelectorNoRolesAssigned;
            private static MessageKey _defaultScreenSelectorRoleDatabaseValuesDiffer;
            private static MessageKey _licenseCheckFailed;
            private static MessageKey _licenseFileExpired;
            private static MessageKey _licenseFileInvalid;
            private static MessageKey _licenseKeyFileGenerationSuccessful;
            private static MessageKey _licenseKeyFileUnauthorizedAccess;
            private static MessageKey _onePluginMissingException;
            private static MessageKey _onePluginNotRegisteredInDatabase;
            private static MessageKey _pluginsMissingException;
            private static MessageKey _pluginsNotRegisteredInDatabase;
            private static MessageKey _permissionProviderFailedReadingFile;
            private static MessageKey _permissionProviderFileNotFound;
            private static MessageKey _permissionProviderSchemaValidationFailed;
            private static MessageKey _driverNotInstalled;
            private static MessageKey _userActivityReportTimerError;
            private static MessageKey _wrongDriverVersionInstalled;
            private static MessageKey _isAlreadyStarted;

            /// <summary>
            ///   Returns the <see cref="Qiagen.ApplicationFramework.Internationalization.MessageKey"/> for the message 'DatabaseConnectionError'.
            /// </summary>
            public static MessageKey DatabaseConnectionError
            {
                get
                {
                    return _databaseConnectionError;
                }
            }
            /// <summary>
            ///   Returns the <see cref="Qiagen.ApplicationFramework.Internationalization.MessageKey"/> for the message 'DatabaseConnectionError_ApplicationStartup'.
            /// </summary>
            public static MessageKey DatabaseConnectionError_ApplicationStartup
            {
                get
                {
                    return _databaseConnectionErrorApplicationStartup;
                }
            }
            /// <summary>
            ///   Returns the <see cref="Qiagen.ApplicationFramework.Internationalization.MessageKey"/> for the message 'DefaultScreenSelector_CouldNotFindRole'.
            /// </summary>
            public static MessageKey DefaultScreenSelector_CouldNotFindRole
            {
                get
                {
                    return _defaultScreenSelectorCouldNotFindRole;
                }
            }
            /// <summary>
            ///   Returns the <see cref="Qiagen.ApplicationFramework.Internationalization.MessageKey"/> for the message 'DefaultScreenSelector_NoActiveSession'.
            /// </summary>
            public static MessageKey DefaultScreenSelector_NoActiveSession
            {
                get
                {
                    return _defaultScreenSelectorNoActiveSession;
                }
            }
            /// <summary>
            ///   Returns the <see cref="Qiagen.ApplicationFramework.Internationalization.MessageKey"/> for the message 'DefaultScreenSelector_NoRolesAssigned'.
            /// </summary>
            public static MessageKey DefaultScreenSelector_NoRolesAssigned
            {
                get
                {
                    return _defaultScreenSelectorNoRolesAssigned;
                }
            }
            /// <summary>
            ///   Returns the <see cref="Qiagen.ApplicationFramework.Internationalization.MessageKey"/> for the message 'DefaultScreenSelector_RoleDatabaseValuesDiffer'.
            /// </summary>
            public static MessageKey DefaultScreenSelector_RoleDatabaseValuesDiffer
            {
                get
                {
                    return _defaultScreenSelectorRoleDatabaseValuesDiffer;
                }
            }
            /// <summary>
            ///   Returns the <see cref="Qiagen.ApplicationFramework.Internationalization.MessageKey"/> for the message 'LicenseCheckFailed_msg'.
            /// </summary>
            public static MessageKey LicenseCheckFailed_msg
            {
                get
                {
                    return _licenseCheckFailed;
                }
            }
            /// <summary>
            ///   Returns the <see cref="Qiagen.ApplicationFramework.Internationalization.MessageKey"/> for the message 'LicenseFile_Expired'.
            /// </summary>
            public static MessageKey LicenseFile_Expired
            {
                get
                {
                    return _licenseFileExpired;
                }
            }
            /// <summary>
            ///   Returns the <see cref="Qiagen.ApplicationFramework.Internationalization.MessageKey"/> for the message 'LicenseFile_Invalid'.
            /// </summary>
            public static MessageKey LicenseFile_Invalid
            {
                get
                {
                    return _licenseFileInvalid;
                }
            }
            /// <summary>
            ///   Returns the <see cref="Qiagen.ApplicationFramework.Internationalization.MessageKey"/> for the message 'LicenseKeyFileGenerationSuccessful'.
            /// </summary>
            public static MessageKey LicenseKeyFileGenerationSuccessful
            {
                get
                {
                    return _licenseKeyFileGenerationSuccessful;
                }
            }
            /// <summary>
            ///   Returns the <see cref="Qiagen.ApplicationFramework.Internationalization.MessageKey"/> for the message 'LicenseKeyFileUnauthorizedAccess'.
            /// </summary>
            public static MessageKey LicenseKeyFileUnauthorizedAccess
            {
                get
                {
                    return _licenseKeyFileUnauthorizedAccess;
                }
            }
            /// <summary>
            ///   Returns the <see cref="Qiagen.ApplicationFramework.Internationalization.MessageKey"/> for the message 'MainRegionViewModel_OnePluginMissingException'.
            /// </summary>
            public static MessageKey MainRegionViewModel_OnePluginMissingException
            {
                get
                {
                    return _onePluginMissingException;
                }
            }
            /// <summary>
            ///   Returns the <see cref="Qiagen.ApplicationFramework.Internationalization.MessageKey"/> for the message 'MainRegionViewModel_OnePluginNotRegisteredInDatabase'.
            /// </summary>
            public static MessageKey MainRegionViewModel_OnePluginNotRegisteredInDatabase
            {
                get
                {
                    return _onePluginNotRegisteredInDatabase;
                }
            }
            /// <summary>
            ///   Returns the <see cref="Qiagen.ApplicationFramework.Internationalization.MessageKey"/> for the message 'MainRegionViewModel_PluginsMissingException'.
            /// </summary>
            public static MessageKey MainRegionViewModel_PluginsMissingException
            {
                get
                {
                    return _pluginsMissingException;
                }
            }
            /// <summary>
            ///   Returns the <see cref="Qiagen.ApplicationFramework.Internationalization.MessageKey"/> for the message 'MainRegionViewModel_PluginsNotRegisteredInDatabase'.
            /// </summary>
            public static MessageKey MainRegionViewModel_PluginsNotRegisteredInDatabase
            {
                get
                {
                    return _pluginsNotRegisteredInDatabase;
                }
            }
            /// <summary>
            ///   Returns the <see cref="Qiagen.ApplicationFramework.Internationalization.MessageKey"/> for the message 'PermissionProvider_FailedReadingFile'.
            /// </summary>
            public static MessageKey PermissionProvider_FailedReadingFile
            {
                get
                {
                    return _permissionProviderFailedReadingFile;
                }
            }
            /// <summary>
            ///   Returns the <see cref="Qiagen.ApplicationFramework.Internationalization.MessageKey"/> for the message 'PermissionProvider_FileNotFound'.
            /// </summary>
            public static MessageKey PermissionProvider_FileNotFound
            {
                get
                {
                    return _permissionProviderFileNotFound;
                }
            }
            /// <summary>
            ///   Returns the <see cref="Qiagen.ApplicationFramework.Internationalization.MessageKey"/> for the message 'PermissionProvider_SchemaValidationFailed'.
            /// </summary>
            public static MessageKey PermissionProvider_SchemaValidationFailed
            {
                get
                {
                    return _permissionProviderSchemaValidationFailed;
                }
            }
            /// <summary>
            ///   Returns the <see cref="Qiagen.ApplicationFramework.Internationalization.MessageKey"/> for the message 'RotorGeneAssayManager_DriverNotInstalled_msg'.
            /// </summary>
            public static MessageKey RotorGeneAssayManager_DriverNotInstalled_msg
            {
                get
                {
                    return _driverNotInstalled;
                }
            }
            /// <summary>
            ///   Returns the <see cref="Qiagen.ApplicationFramework.Internationalization.MessageKey"/> for the message 'RotorGeneAssayManager_UserActivityReportTimerError_msg'.
            /// </summary>
            public static MessageKey RotorGeneAssayManager_UserActivityReportTimerError_msg
            {
                get
                {
                    return _userActivityReportTimerError;
                }
            }
            /// <summary>
            ///   Returns the <see cref="Qiagen.ApplicationFramework.Internationalization.MessageKey"/> for the message 'RotorGeneAssayManager_WrongDriverVersionInstalled_msg'.
            /// </summary>
            public static MessageKey RotorGeneAssayManager_WrongDriverVersionInstalled_msg
            {
                get
                {
                    return _wrongDriverVersionInstalled;
                }
            }
            /// <summary>
            ///   Returns the <see cref="Qiagen.ApplicationFramework.Internationalization.MessageKey"/> for the message 'RotorGeneAssayManagerIsAlreadyStarted_msg'.
            /// </summary>
            public static MessageKey RotorGeneAssayManagerIsAlreadyStarted_msg
            {
                get
                {
                    return _isAlreadyStarted;
                }
            }
            static MessageKeys()
            {
                _databaseConnectionError = new MessageKey(ErrorMessages.ResourceManager, "DatabaseConnectionError", 30011);
                _databaseConnectionErrorApplicationStartup = new MessageKey(ErrorMessages.ResourceManager, "DatabaseConnectionError_ApplicationStartup", 30013);
                _defaultScreenSelectorCouldNotFindRole = new MessageKey(ErrorMessages.ResourceManager, "DefaultScreenSelector_CouldNotFindRole", 30009);
                _defaultScreenSelectorNoActiveSession = new MessageKey(ErrorMessages.ResourceManager, "DefaultScreenSelector_NoActiveSession", 30010);
                _defaultScreenSelectorNoRolesAssigned = new MessageKey(ErrorMessages.ResourceManager, "DefaultScreenSelector_NoRolesAssigned", 30007);
                _defaultScreenSelectorRoleDatabaseValuesDiffer = new MessageKey(ErrorMessages.ResourceManager, "DefaultScreenSelector_RoleDatabaseValuesDiffer", 30008);
                _licenseCheckFailed = new MessageKey(ErrorMessages.ResourceManager, "LicenseCheckFailed_msg", 30005);
                _licenseFileExpired = new MessageKey(ErrorMessages.ResourceManager, "LicenseFile_Expired", 30015);
                _licenseFileInvalid = new MessageKey(ErrorMessages.ResourceManager, "LicenseFile_Invalid", 30012);
                _licenseKeyFileGenerationSuccessful = new MessageKey(ErrorMessages.ResourceManager, "LicenseKeyFileGenerationSuccessful", 30014);
                _licenseKeyFileUnauthorizedAccess = new MessageKey(ErrorMessages.ResourceManager, "LicenseKeyFileUnauthorizedAccess", 30016);
                _onePluginMissingException = new MessageKey(ErrorMessages.ResourceManager, "MainRegionViewModel_OnePluginMissingException", 30019);
                _onePluginNotRegisteredInDatabase = new MessageKey(ErrorMessages.ResourceManager, "MainRegionViewModel_OnePluginNotRegisteredInDatabase", 30021);
                _pluginsMissingException = new MessageKey(ErrorMessages.ResourceManager, "MainRegionViewModel_PluginsMissingException", 30018);
                _pluginsNotRegisteredInDatabase = new MessageKey(ErrorMessages.ResourceManager, "MainRegionViewModel_PluginsNotRegisteredInDatabase", 30020);
                _permissionProviderFailedReadingFile = new MessageKey(ErrorMessages.ResourceManager, "PermissionProvider_FailedReadingFile", 30000);
                _permissionProviderFileNotFound = new MessageKey(ErrorMessages.ResourceManager, "PermissionProvider_FileNotFound", 30006);
                _permissionProviderSchemaValidationFailed = new MessageKey(ErrorMessages.ResourceManager, "PermissionProvider_SchemaValidationFailed", 30002);
                _driverNotInstalled = new MessageKey(ErrorMessages.ResourceManager, "RotorGeneAssayManager_DriverNotInstalled_msg", 30003);
                _userActivityReportTimerError = new MessageKey(ErrorMessages.ResourceManager, "RotorGeneAssayManager_UserActivityReportTimerError_msg", 30004);
                _wrongDriverVersionInstalled = new MessageKey(ErrorMessages.ResourceManager, "RotorGeneAssayManager_WrongDriverVersionInstalled_msg", 30001);
                _isAlreadyStarted = new MessageKey(ErrorMessages.ResourceManager, "RotorGeneAssayManagerIsAlreadyStarted_msg", 30017);
            }
        }
    }
    #endregion
}
