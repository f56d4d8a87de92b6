#pragma warning disable 1591

namespace Ident.Resources {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Messages {
        
        /// <summary>
        /// Stays null until ResourceManager is first read; after that it is never replaced or
        /// reset, so every lookup in the process shares this one instance and its per-culture
        /// cache.
        /// </summary>
        private static global::System.Resources.ResourceManager _resourceManager;
        
        /// <summary>
        /// object used for thread synchronization
        /// </summary>
        private static object _internalSyncObject;

        /// <summary>
        /// culture for this resource file.
        /// </summary>
        private static global::System.Globalization.CultureInfo _resourceCulture;
        
        /// <summary>
        ///   Initializes a new instance of the Messages class.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public Messages() {
        }
        
        #region General properties

        /// <summary>
        /// Returns the object used for thread synchronization.
        /// </summary>
        public static object InternalSyncObject
        {
            // Creates the lock object on first use, so no lock exists until something needs one;
            // the ResourceManager getter is the only reader of it in this class.
            get
            {
                // If the object have not been assigned..
                if (_internalSyncObject == null)
                {
                    // CompareExchange stores the new object only if the field is still null. If
                    // two threads both see null, both allocate, but only the first store wins and
                    // the second object is discarded.
                    System.Threading.Interlocked.CompareExchange(
                        ref _internalSyncObject, new object(),
                        null
                    );
                }

                // Reads the field again rather than returning the freshly allocated object, so a
                // thread that lost the race still gets the stored winner and every caller locks on
                // the same instance.
                return _internalSyncObject;
            }
        }
        
        /// <summary>
        /// Retrieves object for resource lookup.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            // Checks null before and after taking the lock. Once the manager exists, readers skip
            // the lock entirely and only the first few concurrent callers ever wait on Monitor.
            get {
                // If the object have not been assigned..
                if (_resourceManager == null) {
                    // Request thread lock
                    System.Threading.Monitor.Enter(InternalSyncObject);

                    // Monitor.Enter sits just before this try, so the finally block releases the
                    // lock even when building the ResourceManager throws; the next reader then
                    // retries the creation.
                    try
                    {
                        // What we want to to do here is to make sure the variable got 
                        // assigned a value only once. Since Assignments is not thread safe
                        // this and the condition check above is not enough to guarantee
                        // that we don't end up with a malformed object.
                        // Therefor we use this weird Trick which ensures an atomic write...

                        if (_resourceManager == null)
                        {
                            // Example: threads A and B both pass the outer null check, A enters
                            // the lock and creates the manager, and B, once it gets the lock, sees
                            // the field is set and skips creation. The base name plus this
                            // assembly tells the manager where the neutral resources live and
                            // where satellite assemblies for other cultures are looked for.
                            System.Threading.Interlocked.Exchange(ref _resourceManager, new global::System.Resources.ResourceManager("Ident.Resources.Messages", typeof(Messages).Assembly));
                        }
                    }
                    finally
                    {
                        // Release thread lock
                        System.Threading.Monitor.Exit(InternalSyncObject);
                    }
                }

                // Reached with the field already set, either by this call or by an earlier one, so
                // callers never see null here unless creation threw, and in that case the
                // exception propagates instead.
                return _resourceManager;
            }
        }

        /// <summary>
        /// Gets/Sets the globalization culture to use when accessing resources. Setting this to
        /// null will cause resources to be looked up in the current default culture.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            // Null until a caller sets it. When it is null, ResourceManager.GetString falls back
            // to the thread's current UI culture on each call.
            get { return _resourceCulture; }
            // Plain static assignment with no lock. Every string property reads the field on each
            // call, so a new value applies to the next lookup on any thread.
            set { _resourceCulture = value; }
        }

        #endregion General properties

        #region Resource string properties

        /// <summary>
        /// Each string property does a fresh lookup on every read and caches nothing. The manager
        /// walks from the chosen culture to its parents and then to the neutral resources. It
        /// returns null if the name is found nowhere in that chain.
        /// </summary>
        public static string Environment_Disabled_NoValidLicenseFound_Tooltip {
            get { return ResourceManager.GetString(ResourceNames.Environment_Disabled_NoValidLicenseFound_Tooltip, _resourceCulture); }
        }

        /// <summary>
        /// Same pattern as above. The text can differ between two reads if Culture or the thread's
        /// UI culture changes in between.
        /// </summary>
        public static string Invalid_Expired_License_Message {
            get { return ResourceManager.GetString(ResourceNames.Invalid_Expired_License_Message, _resourceCulture); }
        }

        public static string LicenseDailog_Information {
            get { return ResourceManager.GetString(ResourceNames.LicenseDailog_Information, _resourceCulture); }
        }

        /// <summary>
        /// This property and the next two are separate resources, so each culture must supply all
        /// three names. A missing one yields null for that culture unless a parent or neutral
        /// culture has it.
        /// </summary>
        public static string LicenseFile_ExpireMsg {
            get { return ResourceManager.GetString(ResourceNames.LicenseFile_ExpireMsg, _resourceCulture); }
        }

        public static string LicenseFile_ExpireMsgSingleDay {
            get { return ResourceManager.GetString(ResourceNames.LicenseFile_ExpireMsgSingleDay, _resourceCulture); }
        }

        public static string LicenseFile_ExpireMsgToday {
            get { return ResourceManager.GetString(ResourceNames.LicenseFile_ExpireMsgToday, _resourceCulture); }
        }

        public static string LicenseFile_Valid {
            get { return ResourceManager.GetString(ResourceNames.LicenseFile_Valid, _resourceCulture); }
        }

        /// <summary>
        /// Returns the raw resource text. Any placeholders it contains are left as they are for the
        /// caller to fill, since nothing here formats the string.
        /// </summary>
        public static string PersistenceException_AuditTrailMessage {
            get { return ResourceManager.GetString(ResourceNames.PersistenceException_AuditTrailMessage, _resourceCulture); }
        }

        public static string PersistenceException_AuditTrailMessage_NoUserLoggedIn {
            get { return ResourceManager.GetString(ResourceNames.PersistenceException_AuditTrailMessage_NoUserLoggedIn, _resourceCulture); }
        }

        public static string RestoreRun_InformationDialog_Title {
            get { return ResourceManager.GetString(ResourceNames.RestoreRun_InformationDialog_Title, _resourceCulture); }
        }

        /// <summary>
        /// Its resource name is RestoreRunInfo, so a rename on either side of the .resx must keep
        /// it matched with the constant in ResourceNames.
        /// </summary>
        public static string RestoreRunInfo {
            get { return ResourceManager.GetString(ResourceNames.RestoreRunInfo, _resourceCulture); }
        }

        /// <summary>
        /// Returns the stored format text unchanged. Callers that pass it to string.Format must
        /// supply as many arguments as it has placeholders, or formatting throws FormatException.
        /// </summary>
        public static string RGQLoggerAdapter_LogFormat {
            get { return ResourceManager.GetString(ResourceNames.RGQLoggerAdapter_LogFormat, _resourceCulture); }
        }

        /// <summary>
        /// The Win10 and Win7 variants are four independent resources. This class does no
        /// operating-system check; the caller picks which property to read.
        /// </summary>
        public static string RotorGeneAssayManager_DriverNotInstalled_Win10_msg {
            get { return ResourceManager.GetString(ResourceNames.RotorGeneAssayManager_DriverNotInstalled_Win10_msg, _resourceCulture); }
        }

        public static string RotorGeneAssayManager_DriverNotInstalled_Win7_msg {
            get { return ResourceManager.GetString(ResourceNames.RotorGeneAssayManager_DriverNotInstalled_Win7_msg, _resourceCulture); }
        }

        public static string RotorGeneAssayManager_WrongDriverVersionInstalled_Win10_msg {
            get { return ResourceManager.GetString(ResourceNames.RotorGeneAssayManager_WrongDriverVersionInstalled_Win10_msg, _resourceCulture); }
        }

        public static string RotorGeneAssayManager_WrongDriverVersionInstalled_Win7_msg {
            // Last string property. Adding a resource means adding a property here, a constant in
            // ResourceNames and, if a key is needed, a field, constructor line and property in
            // MessageKeys.
            get { return ResourceManager.GetString(ResourceNames.RotorGeneAssayManager_WrongDriverVersionInstalled_Win7_msg, _resourceCulture); }
        }

        #endregion Resource string properties

        #region Ressource resource name wrapper class
        /// <summary>
        /// Resource name wrapper class.
        ///
        /// This class contains all resource names frozen in time and might
        /// therefor become out of date when changed. One should therefor rely
        /// on a validation of this class in order to be up to date.
        /// The sole purpose of this class is to facilitate design time references
        /// as constants in order to avoid manually specifying string resource names
        /// throughout the code base (needed since common helper methods gets parameterized
        /// with resource "keys").
        /// </summary>
        public class ResourceNames
        {
            /// <summary>
            /// Each constant's value is exactly its own name and must match the resource name in
            /// the .resx. Because these are const, their values are compiled into any assembly that
            /// references them, so changing one requires rebuilding those callers too.
            /// </summary>
            public const string Environment_Disabled_NoValidLicenseFound_Tooltip = "Environment_Disabled_NoValidLicenseFound_Tooltip";
            public const string Invalid_Expired_License_Message = "Invalid_Expired_License_Message";
            public const string LicenseDailog_Information = "LicenseDailog_Information";
            public const string LicenseFile_ExpireMsg = "LicenseFile_ExpireMsg";
            public const string LicenseFile_ExpireMsgSingleDay = "LicenseFile_ExpireMsgSingleDay";
            public const string LicenseFile_ExpireMsgToday = "LicenseFile_ExpireMsgToday";
            public const string LicenseFile_Valid = "LicenseFile_Valid";
            /// <summary>
            /// Holds only the key string. Looking up the text still needs ResourceManager, either
            /// directly or through the matching property of the outer class.
            /// </summary>
            public const string PersistenceException_AuditTrailMessage = "PersistenceException_AuditTrailMessage";
            public const string PersistenceException_AuditTrailMessage_NoUserLoggedIn = "PersistenceException_AuditTrailMessage_NoUserLoggedIn";
            public const string RestoreRun_InformationDialog_Title = "RestoreRun_InformationDialog_Title";
            public const string RestoreRunInfo = "RestoreRunInfo";
            public const string RGQLoggerAdapter_LogFormat = "RGQLoggerAdapter_LogFormat";
            public const string RotorGeneAssayManager_DriverNotInstalled_Win10_msg = "RotorGeneAssayManager_DriverNotInstalled_Win10_msg";
            public const string RotorGeneAssayManager_DriverNotInstalled_Win7_msg = "RotorGeneAssayManager_DriverNotInstalled_Win7_msg";
            public const string RotorGeneAssayManager_WrongDriverVersionInstalled_Win10_msg = "RotorGeneAssayManager_WrongDriverVersionInstalled_Win10_msg";
            /// <summary>
            /// Last constant. Every constant here is used by both the string properties and the
            /// MessageKeys constructor, so a wrong value breaks both lookups at once.
            /// </summary>
            public const string RotorGeneAssayManager_WrongDriverVersionInstalled_Win7_msg = "RotorGeneAssayManager_WrongDriverVersionInstalled_Win7_msg";
        }
        #endregion

        #region MessageKey wrapper class
        /// <summary>
        /// Message key wrapper class.
        /// </summary>
        public class MessageKeys
        {
            /// <summary>
            /// These sixteen fields are assigned only in the static constructor below and are not
            /// written anywhere else in the shown code, so each property returns the same
            /// MessageKey instance for the life of the process.
            /// </summary>
            private static Qiagen.ApplicationFramework.Internationalization.MessageKey _environmentDisabledNoValidLicenseFoundTooltip;
            private static Qiagen.ApplicationFramework.Internationalization.MessageKey _invalidExpiredLicenseMessage;
            private static Qiagen.ApplicationFramework.Internationalization.MessageKey _licenseDailogInformation;
            private static Qiagen.ApplicationFramework.Internationalization.MessageKey _licenseFileExpireMsg;
            private static Qiagen.ApplicationFramework.Internationalization.MessageKey _licenseFileExpireMsgSingleDay;
            private static Qiagen.ApplicationFramework.Internationalization.MessageKey _licenseFileExpireMsgToday;
            private static Qiagen.ApplicationFramework.Internationalization.MessageKey _licenseFileValid;
            private static Qiagen.ApplicationFramework.Internationalization.MessageKey _persistenceExceptionAuditTrailMessage;
            private static Qiagen.ApplicationFramework.Internationalization.MessageKey _persistenceExceptionAuditTrailMessageNoUserLoggedIn;
            private static Qiagen.ApplicationFramework.Internationalization.MessageKey _restoreRunInformationDialogTitle;
            private static Qiagen.ApplicationFramework.Internationalization.MessageKey _restoreRunInfo;
            private static Qiagen.ApplicationFramework.Internationalization.MessageKey _rgqLoggerAdapterLogFormat;
            private static Qiagen.ApplicationFramework.Internationalization.MessageKey _driverNotInstalledWin10Msg;
            private static Qiagen.ApplicationFramework.Internationalization.MessageKey _driverNotInstalledWin7Msg;
            private static Qiagen.ApplicationFramework.Internationalization.MessageKey _wrongDriverVersionInstalledWin10Msg;
            private static Qiagen.ApplicationFramework.Internationalization.MessageKey _wrongDriverVersionInstalledWin7Msg;

            /// <summary>
            /// Runs once, before the first access to any MessageKeys member. If any MessageKey
            /// constructor or the ResourceManager creation throws, the runtime wraps it in a
            /// TypeInitializationException, and every later access to this class throws again
            /// without retrying.
            /// </summary>
            static MessageKeys()
            {
                // Each MessageKey receives the shared ResourceManager, the resource name from
                // ResourceNames and a number. Reading Messages.ResourceManager here creates the
                // manager if nothing else has yet.
                _environmentDisabledNoValidLicenseFoundTooltip = new Qiagen.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.Environment_Disabled_NoValidLicenseFound_Tooltip, 790009);
                _invalidExpiredLicenseMessage = new Qiagen.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.Invalid_Expired_License_Message, 790005);
                _licenseDailogInformation = new Qiagen.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.LicenseDailog_Information, 790006);
                _licenseFileExpireMsg = new Qiagen.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.LicenseFile_ExpireMsg, 790008);
                _licenseFileExpireMsgSingleDay = new Qiagen.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.LicenseFile_ExpireMsgSingleDay, 790010);
                _licenseFileExpireMsgToday = new Qiagen.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.LicenseFile_ExpireMsgToday, 790011);
                _licenseFileValid = new Qiagen.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.LicenseFile_Valid, 790007);
                // The field order here does not follow the numbers. Each key is tied to its number
                // only by the argument on its own line, so check that argument, not the position,
                // when editing.
                _persistenceExceptionAuditTrailMessage = new Qiagen.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.PersistenceException_AuditTrailMessage, 790003);
                _persistenceExceptionAuditTrailMessageNoUserLoggedIn = new Qiagen.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.PersistenceException_AuditTrailMessage_NoUserLoggedIn, 790004);
                _restoreRunInformationDialogTitle = new Qiagen.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.RestoreRun_InformationDialog_Title, 790001);
                _restoreRunInfo = new Qiagen.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.RestoreRunInfo, 790000);
                _rgqLoggerAdapterLogFormat = new Qiagen.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.RGQLoggerAdapter_LogFormat, 790002);
                // The four Win10 and Win7 keys get their numbers the same way as the others. All
                // sixteen numbers passed in this constructor are different from one another.
                _driverNotInstalledWin10Msg = new Qiagen.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.RotorGeneAssayManager_DriverNotInstalled_Win10_msg, 790012);
                _driverNotInstalledWin7Msg = new Qiagen.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.RotorGeneAssayManager_DriverNotInstalled_Win7_msg, 790013);
                _wrongDriverVersionInstalledWin10Msg = new Qiagen.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.RotorGeneAssayManager_WrongDriverVersionInstalled_Win10_msg, 790016);
                // Last assignment. Once the constructor finishes, all sixteen fields are non-null
                // unless a MessageKey constructor returned normally with some unusual state, which
                // the shown code does not check.
                _wrongDriverVersionInstalledWin7Msg = new Qiagen.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.RotorGeneAssayManager_WrongDriverVersionInstalled_Win7_msg, 790015);
            }

            /// <summary>
            /// Each key property only returns its prebuilt field. The first read of any of them
            /// triggers the static constructor, so the first call costs more than later ones.
            /// </summary>
            public static Qiagen.ApplicationFramework.Internationalization.MessageKey Environment_Disabled_NoValidLicenseFound_Tooltip
            {
	            get
                {
                    return _environmentDisabledNoValidLicenseFoundTooltip;
                }
            }
            
            public static Qiagen.ApplicationFramework.Internationalization.MessageKey Invalid_Expired_License_Message
            {
	            get
                {
                    return _invalidExpiredLicenseMessage;
                }
            }
            
            public static Qiagen.ApplicationFramework.Internationalization.MessageKey LicenseDailog_Information
            {
	            get
                {
                    return _licenseDailogInformation;
                }
            }
            
            public static Qiagen.ApplicationFramework.Internationalization.MessageKey LicenseFile_ExpireMsg
            {
	            get
                {
                    return _licenseFileExpireMsg;
                }
            }
            
            public static Qiagen.ApplicationFramework.Internationalization.MessageKey LicenseFile_ExpireMsgSingleDay
            {
	            get
                {
                    return _licenseFileExpireMsgSingleDay;
                }
            }
            
            public static Qiagen.ApplicationFramework.Internationalization.MessageKey LicenseFile_ExpireMsgToday
            {
	            get
                {
                    return _licenseFileExpireMsgToday;
                }
            }
            
            public static Qiagen.ApplicationFramework.Internationalization.MessageKey LicenseFile_Valid
            {
	            get
                {
                    return _licenseFileValid;
                }
            }
            
            /// <summary>
            /// Returns the key for the same resource as the outer string property of the same name.
            /// The key holds the name and manager rather than resolved text, so how it is turned
            /// into text depends on MessageKey.
            /// </summary>
            public static Qiagen.ApplicationFramework.Internationalization.MessageKey PersistenceException_AuditTrailMessage
            {
	            get
                {
                    return _persistenceExceptionAuditTrailMessage;
                }
            }
            
            public static Qiagen.ApplicationFramework.Internationalization.MessageKey PersistenceException_AuditTrailMessage_NoUserLoggedIn
            {
	            get
                {
                    return _persistenceExceptionAuditTrailMessageNoUserLoggedIn;
                }
            }
            
            public static Qiagen.ApplicationFramework.Internationalization.MessageKey RestoreRun_InformationDialog_Title
            {
	            get
                {
                    return _restoreRunInformationDialogTitle;
                }
            }
            
            public static Qiagen.ApplicationFramework.Internationalization.MessageKey RestoreRunInfo
            {
	            get
                {
                    return _restoreRunInfo;
                }
            }
            
            public static Qiagen.ApplicationFramework.Internationalization.MessageKey RGQLoggerAdapter_LogFormat
            {
	            get
                {
                    return _rgqLoggerAdapterLogFormat;
                }
            }
            
            /// <summary>
            /// This property and the three after it return the driver-related keys built from their
            /// constants. Their backing field names are shorter than the property names but refer
            /// to the same resources.
            /// </summary>
            public static Qiagen.ApplicationFramework.Internationalization.MessageKey RotorGeneAssayManager_DriverNotInstalled_Win10_msg
            {
	            get
                {
                    return _driverNotInstalledWin10Msg;
                }
            }
            
            public static Qiagen.ApplicationFramework.Internationalization.MessageKey RotorGeneAssayManager_DriverNotInstalled_Win7_msg
            {
	            get
                {
                    return _driverNotInstalledWin7Msg;
                }
            }
            
            public static Qiagen.ApplicationFramework.Internationalization.MessageKey RotorGeneAssayManager_WrongDriverVersionInstalled_Win10_msg
            {
	            get
                {
                    return _wrongDriverVersionInstalledWin10Msg;
                }
            }
            
            /// <summary>
            /// Last key property. It returns the field assigned from the
            /// WrongDriverVersionInstalled_Win7_msg resource name in the static constructor.
            /// </summary>
            public static Qiagen.ApplicationFramework.Internationalization.MessageKey RotorGeneAssayManager_WrongDriverVersionInstalled_Win7_msg
            {
	            get
                {
                    return _wrongDriverVersionInstalledWin7Msg;
                }
            }
        }
        #endregion
    }
}
#pragma warning restore 1591
