/*
 * Serves the application's interface texts in three ways from one embedded resource table named
 * "Ident.Resources.Labels" in this assembly. Labels has one static string property per entry. Each
 * property does a culture-aware lookup through a single, lazily built ResourceManager and the
 * optional Culture override. ResourceNames holds the entry names as string constants, so code can
 * look up an entry by name without writing the literal. MessageKeys wraps each entry in a Qiagen
 * MessageKey that pairs the shared ResourceManager, the entry name and a message number. All three
 * views share the same static state: the first use of any of them builds the ResourceManager, and
 * every later lookup reuses it.
 */
namespace Ident.Resources {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der Option /str erneut aus, oder erstellen Sie Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Labels {
        
        /// <summary>
        /// Stays null until the ResourceManager getter first runs. After that it holds the one
        /// instance that every string property and every MessageKey uses, and nothing in this class
        /// ever assigns it again.
        /// </summary>
        private static global::System.Resources.ResourceManager _resourceManager;
        
        /// <summary>
        /// Lock object that guards the creation of _resourceManager. InternalSyncObject creates it
        /// on first use; no field initializer does.
        /// </summary>
        private static object _internalSyncObject;

        /// <summary>
        /// Culture passed to every GetString call below. It starts as null, and
        /// ResourceManager.GetString treats a null culture as the calling thread's
        /// CurrentUICulture, so by default each thread sees the texts in its own UI language.
        /// </summary>
        private static global::System.Globalization.CultureInfo _resourceCulture;

        /// <summary>
        /// The constructor sets nothing and every member of the class is static, so an instance
        /// carries no state of its own and reads the same texts as the static properties do.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public Labels() {
        }

        /// <summary>
        /// Hands out the single lock object that ResourceManager locks on, creating it the first
        /// time it is asked for.
        /// </summary>
        public static object InternalSyncObject {
            get {
                // The null test lets every call after the first skip the interlocked operation and
                // the allocation.
                if ( _internalSyncObject is null ) {
                    // CompareExchange stores the new object only if the field is still null. If
                    // two threads pass the test together, both allocate, but only the first store
                    // succeeds and the other object is dropped, so every caller ends up locking
                    // the same instance.
                    global::System.Threading.Interlocked.CompareExchange( ref _internalSyncObject, new object(), null );
                }
                // Reads the field again instead of returning the object allocated just above. This
                // is what gives every thread the winning object, even a thread whose own
                // CompareExchange lost.
                return _internalSyncObject;
            }
        }

        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute( global::System.ComponentModel.EditorBrowsableState.Advanced )]
        public static global::System.Resources.ResourceManager ResourceManager {
            // Creates the manager with double-checked locking: a cheap unlocked test, then a
            // second test under the lock before anything is built.
            get {
                // Once _resourceManager is set, every call takes only this test and returns
                // without touching the lock.
                if (object.ReferenceEquals(_resourceManager, null)) {
                    // Fetching the lock through InternalSyncObject makes sure it exists before
                    // Monitor.Enter. Passing the still-null field directly would make Enter throw
                    // ArgumentNullException.
                    var internalSync = InternalSyncObject;
                    // Enter is called before the try block, so the Exit in finally runs only after
                    // the lock has really been taken.
                    global::System.Threading.Monitor.Enter( internalSync );
                    try {
                        // Second test inside the lock. A thread that waited while another thread
                        // built the manager finds the field set here and builds nothing, so the
                        // class only ever publishes one ResourceManager.
                        if ( object.ReferenceEquals( _resourceManager, null ) ) {
                            // Looks for resources named "Ident.Resources.Labels" in the assembly
                            // that contains Labels. A missing resource set is reported by the
                            // later GetString calls, not by this constructor.
                            var temp = new global::System.Resources.ResourceManager("Ident.Resources.Labels", typeof(Labels).Assembly);
                            // The manager is fully built in temp before Interlocked.Exchange
                            // publishes it. A thread reading the field in the unlocked test
                            // therefore sees either null or a complete instance.
                            global::System.Threading.Interlocked.Exchange( ref _resourceManager, temp );
                        }
                    }
                    finally {
                        // Released in finally, so an exception from the ResourceManager
                        // constructor cannot leave the lock held and block every later caller.
                        global::System.Threading.Monitor.Exit( internalSync );
                    }
                }
                // Returns the published field. After the first successful call this is the same
                // instance for the life of the process, because nothing assigns the field again.
                return _resourceManager;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute( global::System.ComponentModel.EditorBrowsableState.Advanced )]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                // Returns whatever was last assigned, or null until some caller sets it.
                return _resourceCulture;
            }
            set {
                // The override applies to the whole process. For example, once Culture is set to
                // German, a thread whose UI culture is English still gets German texts from these
                // properties. Setting it back to null restores per-thread lookup.
                _resourceCulture = value;
            }
        }

        /// <summary>
        /// Each string property below follows one pattern: look up the entry whose name is the
        /// matching ResourceNames constant, in _resourceCulture. If neither the culture nor its
        /// fallbacks contain that name, GetString returns null, so callers get null for a removed
        /// entry rather than an exception.
        /// </summary>
        public static string AboutDialog_AdditionalInformation_lbl {
            get {
                // The culture field is read on every call, so the returned text follows changes to
                // Culture at once. Apart from the manager itself, this class caches nothing.
                return ResourceManager.GetString(ResourceNames.AboutDialog_AdditionalInformation_lbl, _resourceCulture);
            }
        }

        /// <summary>
        /// Reads the entry AboutDialog_CloseButton_lbl. Its twin in MessageKeys carries the number
        /// 10017, so the string view and the key view of this text stay tied to one resource entry.
        /// </summary>
        public static string AboutDialog_CloseButton_lbl {
            get {
                return ResourceManager.GetString(ResourceNames.AboutDialog_CloseButton_lbl, _resourceCulture);
            }
        }

        /// <summary>
        /// Paired with 10058 in MessageKeys. The NHibernate entry that follows is 10059. The other
        /// About dialog keys lie between 10009 and 10018, apart from 10031.
        /// </summary>
        public static string AboutDialog_Copyright_ExtremeOptimization_lbl {
            get {
                return ResourceManager.GetString(ResourceNames.AboutDialog_Copyright_ExtremeOptimization_lbl, _resourceCulture);
            }
        }

        /// <summary>
        /// Returned exactly as stored. Any composite-format placeholders the text may hold are
        /// filled by the caller, because no String.Format happens in this getter.
        /// </summary>
        public static string AboutDialog_Copyright_NHibernate_lbl {
            get {
                return ResourceManager.GetString(ResourceNames.AboutDialog_Copyright_NHibernate_lbl, _resourceCulture);
            }
        }

        /// <summary>
        /// The three PluginDataGrid entries (mode, name headline and version) are independent
        /// lookups. ResourceManager falls back per entry, so if only some of them are translated
        /// for a culture, they can come from different cultures.
        /// </summary>
        public static string AboutDialog_PluginDataGrid_PluginMode_lbl {
            get {
                return ResourceManager.GetString(ResourceNames.AboutDialog_PluginDataGrid_PluginMode_lbl, _resourceCulture);
            }
        }

        public static string AboutDialog_PluginDataGrid_PluginNameHeadline_lbl {
            get {
                return ResourceManager.GetString(ResourceNames.AboutDialog_PluginDataGrid_PluginNameHeadline_lbl, _resourceCulture);
            }
        }

        public static string AboutDialog_PluginDataGrid_PluginVersion_lbl {
            get {
                return ResourceManager.GetString(ResourceNames.AboutDialog_PluginDataGrid_PluginVersion_lbl, _resourceCulture);
            }
        }

        /// <summary>
        /// Paired with 10031 in MessageKeys, one of the three About dialog numbers outside the
        /// range 10009 to 10018.
        /// </summary>
        public static string AboutDialog_QIAGENEditionDisplay_lbl {
            get {
                return ResourceManager.GetString(ResourceNames.AboutDialog_QIAGENEditionDisplay_lbl, _resourceCulture);
            }
        }

        /// <summary>
        /// Each tab header is a separate entry, keyed 10014 here and 10015 for the next one. A
        /// further header needs a resource entry, a ResourceNames constant, a property here and a
        /// MessageKey, all with the same name.
        /// </summary>
        public static string AboutDialog_TabControl_Tab1Header_lbl {
            get {
                return ResourceManager.GetString(ResourceNames.AboutDialog_TabControl_Tab1Header_lbl, _resourceCulture);
            }
        }

        public static string AboutDialog_TabControl_Tab2Header_lbl {
            get {
                return ResourceManager.GetString(ResourceNames.AboutDialog_TabControl_Tab2Header_lbl, _resourceCulture);
            }
        }

        /// <summary>
        /// Paired with 10009, the lowest number among the About dialog keys.
        /// </summary>
        public static string AboutDialog_VersionInformation_lbl {
            get {
                return ResourceManager.GetString(ResourceNames.AboutDialog_VersionInformation_lbl, _resourceCulture);
            }
        }

        /// <summary>
        /// Read like every other entry, with no separate path for start-up texts. If this is the
        /// first text requested, reading it creates the shared manager.
        /// </summary>
        public static string Bootstrapper_InitializationInformation {
            get {
                return ResourceManager.GetString(ResourceNames.Bootstrapper_InitializationInformation, _resourceCulture);
            }
        }

        /// <summary>
        /// Paired with 10039 in MessageKeys. Like the other dialog headers, it is a plain lookup
        /// that returns null if the entry is missing.
        /// </summary>
        public static string DatabaseConnectionError_DialogHeader {
            get {
                return ResourceManager.GetString(ResourceNames.DatabaseConnectionError_DialogHeader, _resourceCulture);
            }
        }

        /// <summary>
        /// Each property reads exactly the entry named by its own constant. The names under both
        /// the EnvironmentSelctor_ and EnvironmentSelector_ prefixes must therefore match the
        /// resource table character for character.
        /// </summary>
        public static string EnvironmentSelctor_ApprovalLbl {
            get {
                return ResourceManager.GetString(ResourceNames.EnvironmentSelctor_ApprovalLbl, _resourceCulture);
            }
        }

        /// <summary>
        /// Paired with 10002. Together with 10000 for the approval label, 10003 for the cycler
        /// label and 10004 for the setup label, it belongs to the run 10000 to 10005.
        /// </summary>
        public static string EnvironmentSelctor_ConfigurationLbl {
            get {
                return ResourceManager.GetString(ResourceNames.EnvironmentSelctor_ConfigurationLbl, _resourceCulture);
            }
        }

        public static string EnvironmentSelctor_CyclerLbl {
            get {
                return ResourceManager.GetString(ResourceNames.EnvironmentSelctor_CyclerLbl, _resourceCulture);
            }
        }

        /// <summary>
        /// Keyed 10016 in MessageKeys, well away from its neighbours at 10000 to 10005. The numbers
        /// do not follow the alphabetical order of the properties, so a number cannot be worked out
        /// from a property's position.
        /// </summary>
        public static string EnvironmentSelctor_DevelopmentLbl {
            get {
                return ResourceManager.GetString(ResourceNames.EnvironmentSelctor_DevelopmentLbl, _resourceCulture);
            }
        }

        public static string EnvironmentSelctor_SetupLbl {
            get {
                return ResourceManager.GetString(ResourceNames.EnvironmentSelctor_SetupLbl, _resourceCulture);
            }
        }

        /// <summary>
        /// Paired with 10040. This is a separate lookup from the EnvironmentSelctor_ entries above
        /// even though the names share a meaning.
        /// </summary>
        public static string EnvironmentSelector_Archive_lbl {
            get {
                return ResourceManager.GetString(ResourceNames.EnvironmentSelector_Archive_lbl, _resourceCulture);
            }
        }

        /// <summary>
        /// Paired with 10010, which sits between the About dialog numbers 10009 and 10011.
        /// </summary>
        public static string EnvironmentSelector_PluginTest_lbl {
            get {
                return ResourceManager.GetString(ResourceNames.EnvironmentSelector_PluginTest_lbl, _resourceCulture);
            }
        }

        /// <summary>
        /// Paired with 10005, the last number of the run that begins with the approval label at
        /// 10000.
        /// </summary>
        public static string EnvironmentSelector_ServiceLbl {
            get {
                return ResourceManager.GetString(ResourceNames.EnvironmentSelector_ServiceLbl, _resourceCulture);
            }
        }

        /// <summary>
        /// Paired with 10032. The text comes from the resource table, not from any configuration
        /// section, so reading it does not touch application configuration.
        /// </summary>
        public static string IdentSoftwareEditionConfigurationSection_lbl {
            get {
                return ResourceManager.GetString(ResourceNames.IdentSoftwareEditionConfigurationSection_lbl, _resourceCulture);
            }
        }

        /// <summary>
        /// Information_lbl (10060) and InformationDialog_Caption_lbl (10001) are two distinct
        /// entries. Changing the text of one leaves the other as it is.
        /// </summary>
        public static string Information_lbl {
            get {
                return ResourceManager.GetString(ResourceNames.Information_lbl, _resourceCulture);
            }
        }

        public static string InformationDialog_Caption_lbl {
            get {
                return ResourceManager.GetString(ResourceNames.InformationDialog_Caption_lbl, _resourceCulture);
            }
        }

        /// <summary>
        /// Paired with 10034. The driver version texts further down come from the same table and
        /// the same culture lookup.
        /// </summary>
        public static string InstalledDriverVersionError_DialogHeader {
            get {
                return ResourceManager.GetString(ResourceNames.InstalledDriverVersionError_DialogHeader, _resourceCulture);
            }
        }

        /// <summary>
        /// Paired with 10057. The name keeps its lbl_ prefix in the property, the constant and the
        /// MessageKey field alike, and all three must agree.
        /// </summary>
        public static string lbl_Application_Title {
            get {
                return ResourceManager.GetString(ResourceNames.lbl_Application_Title, _resourceCulture);
            }
        }

        /// <summary>
        /// The twelve License_ entries use exactly the numbers 10044 to 10055 in MessageKeys, each
        /// once, in an order unrelated to the property order. For example, the browse button here
        /// is 10052 and the dialog header is 10044.
        /// </summary>
        public static string License_Browse_btn {
            get {
                return ResourceManager.GetString(ResourceNames.License_Browse_btn, _resourceCulture);
            }
        }

        public static string License_Close_btn {
            get {
                return ResourceManager.GetString(ResourceNames.License_Close_btn, _resourceCulture);
            }
        }

        public static string License_Dialog_Header_lbl {
            get {
                return ResourceManager.GetString(ResourceNames.License_Dialog_Header_lbl, _resourceCulture);
            }
        }

        public static string License_GenerateKeyFile_btn {
            get {
                return ResourceManager.GetString(ResourceNames.License_GenerateKeyFile_btn, _resourceCulture);
            }
        }

        /// <summary>
        /// The value depends on the culture, so a default file name built from it can differ
        /// between UI languages unless Culture is set to one fixed value.
        /// </summary>
        public static string License_KeyFile_DefaultName_lbl {
            get {
                return ResourceManager.GetString(ResourceNames.License_KeyFile_DefaultName_lbl, _resourceCulture);
            }
        }

        /// <summary>
        /// Paired with 10054. The key generation label that follows is 10055, the highest number
        /// among the License_ keys.
        /// </summary>
        public static string License_KeyGeneration_Error_lbl {
            get {
                return ResourceManager.GetString(ResourceNames.License_KeyGeneration_Error_lbl, _resourceCulture);
            }
        }

        public static string License_KeyGeneration_lbl {
            get {
                return ResourceManager.GetString(ResourceNames.License_KeyGeneration_lbl, _resourceCulture);
            }
        }

        public static string License_LicenseFile_lbl {
            get {
                return ResourceManager.GetString(ResourceNames.License_LicenseFile_lbl, _resourceCulture);
            }
        }

        /// <summary>
        /// Returned verbatim. If it is used as a file dialog filter, the text must already be in
        /// the dialog's own syntax, because nothing here builds or checks it. The XML filter below
        /// is handled the same way.
        /// </summary>
        public static string License_LICFilter_lbl {
            get {
                return ResourceManager.GetString(ResourceNames.License_LICFilter_lbl, _resourceCulture);
            }
        }

        public static string License_SaveFileDialog_Header_lbl {
            get {
                return ResourceManager.GetString(ResourceNames.License_SaveFileDialog_Header_lbl, _resourceCulture);
            }
        }

        public static string License_SelectLicenseFile_lbl {
            get {
                return ResourceManager.GetString(ResourceNames.License_SelectLicenseFile_lbl, _resourceCulture);
            }
        }

        public static string License_XMLFilter_lbl {
            get {
                return ResourceManager.GetString(ResourceNames.License_XMLFilter_lbl, _resourceCulture);
            }
        }

        /// <summary>
        /// Menu_File through Menu_Help_DebugConsole carry 10019 to 10028 in property order.
        /// Menu_ServiceUser_Login takes 10029, while Menu_Help_License and Menu_HelpFile_lbl carry
        /// 10043 and 10041.
        /// </summary>
        public static string Menu_File {
            get {
                return ResourceManager.GetString(ResourceNames.Menu_File, _resourceCulture);
            }
        }

        public static string Menu_File_ChangePassword {
            get {
                return ResourceManager.GetString(ResourceNames.Menu_File_ChangePassword, _resourceCulture);
            }
        }

        public static string Menu_File_Exit {
            get {
                return ResourceManager.GetString(ResourceNames.Menu_File_Exit, _resourceCulture);
            }
        }

        /// <summary>
        /// Lock and Unlock are two separate entries (10022 and 10025). A caller that switches the
        /// menu state reads the other property rather than changing this text.
        /// </summary>
        public static string Menu_File_Lock {
            get {
                return ResourceManager.GetString(ResourceNames.Menu_File_Lock, _resourceCulture);
            }
        }

        /// <summary>
        /// Login (10023) and Logout (10024) are likewise separate entries, each with its own
        /// translation.
        /// </summary>
        public static string Menu_File_Login {
            get {
                return ResourceManager.GetString(ResourceNames.Menu_File_Login, _resourceCulture);
            }
        }

        public static string Menu_File_Logout {
            get {
                return ResourceManager.GetString(ResourceNames.Menu_File_Logout, _resourceCulture);
            }
        }

        public static string Menu_File_Unlock {
            get {
                return ResourceManager.GetString(ResourceNames.Menu_File_Unlock, _resourceCulture);
            }
        }

        public static string Menu_Help {
            get {
                return ResourceManager.GetString(ResourceNames.Menu_Help, _resourceCulture);
            }
        }

        public static string Menu_Help_About {
            get {
                return ResourceManager.GetString(ResourceNames.Menu_Help_About, _resourceCulture);
            }
        }

        /// <summary>
        /// Paired with 10028. It is looked up exactly like the other menu texts, whatever the menu
        /// item is used for.
        /// </summary>
        public static string Menu_Help_DebugConsole {
            get {
                return ResourceManager.GetString(ResourceNames.Menu_Help_DebugConsole, _resourceCulture);
            }
        }

        public static string Menu_Help_License {
            get {
                return ResourceManager.GetString(ResourceNames.Menu_Help_License, _resourceCulture);
            }
        }

        /// <summary>
        /// Paired with 10041, two below Menu_Help_License at 10043, even though it comes after it
        /// in property order.
        /// </summary>
        public static string Menu_HelpFile_lbl {
            get {
                return ResourceManager.GetString(ResourceNames.Menu_HelpFile_lbl, _resourceCulture);
            }
        }

        /// <summary>
        /// Paired with 10029, which directly follows Menu_Help_DebugConsole at 10028.
        /// </summary>
        public static string Menu_ServiceUser_Login {
            get {
                return ResourceManager.GetString(ResourceNames.Menu_ServiceUser_Login, _resourceCulture);
            }
        }

        public static string MenuBarViewModel_MenuBar {
            get {
                return ResourceManager.GetString(ResourceNames.MenuBarViewModel_MenuBar, _resourceCulture);
            }
        }

        /// <summary>
        /// Paired with 10033. Its entry is separate from AboutDialog_QIAGENEditionDisplay_lbl
        /// (10031), so the two texts can differ.
        /// </summary>
        public static string QIAGENEditon_lbl {
            get {
                return ResourceManager.GetString(ResourceNames.QIAGENEditon_lbl, _resourceCulture);
            }
        }

        /// <summary>
        /// Paired with 10056, the number between the License_ run and lbl_Application_Title at
        /// 10057.
        /// </summary>
        public static string ReusableDataDialog_Caption {
            get {
                return ResourceManager.GetString(ResourceNames.ReusableDataDialog_Caption, _resourceCulture);
            }
        }

        /// <summary>
        /// The Silicon Laboratories entries go through the same culture-aware GetString as the
        /// visible texts. A culture-specific resource file that defines one of these names
        /// therefore overrides the neutral value for users of that culture.
        /// </summary>
        public static string SiliconLaboratoriesDriver_RegistryPath {
            get {
                return ResourceManager.GetString(ResourceNames.SiliconLaboratoriesDriver_RegistryPath, _resourceCulture);
            }
        }

        /// <summary>
        /// A separate entry from the one above, paired with 10063. Each name with or without the
        /// _674 suffix reads only its own entry; neither falls back to the other.
        /// </summary>
        public static string SiliconLaboratoriesDriver_RegistryPath_674 {
            get {
                return ResourceManager.GetString(ResourceNames.SiliconLaboratoriesDriver_RegistryPath_674, _resourceCulture);
            }
        }

        /// <summary>
        /// Paired with 10064. Like the other registry path entries, the string is returned as
        /// stored, and no registry access happens in this class.
        /// </summary>
        public static string SiliconLaboratoriesDriver_Wow6432Node_RegistryPath {
            get {
                return ResourceManager.GetString(ResourceNames.SiliconLaboratoriesDriver_Wow6432Node_RegistryPath, _resourceCulture);
            }
        }

        /// <summary>
        /// The three CorrectVersion entries are independent: the plain name is 10042, _653 is 10065
        /// and _674 is 10062. A caller chooses which one to read; nothing here selects among them.
        /// </summary>
        public static string SiliconLaboratoriesDriverVersion_CorrectVersion {
            get {
                return ResourceManager.GetString(ResourceNames.SiliconLaboratoriesDriverVersion_CorrectVersion, _resourceCulture);
            }
        }

        public static string SiliconLaboratoriesDriverVersion_CorrectVersion_653 {
            get {
                return ResourceManager.GetString(ResourceNames.SiliconLaboratoriesDriverVersion_CorrectVersion_653, _resourceCulture);
            }
        }

        public static string SiliconLaboratoriesDriverVersion_CorrectVersion_674 {
            get {
                return ResourceManager.GetString(ResourceNames.SiliconLaboratoriesDriverVersion_CorrectVersion_674, _resourceCulture);
            }
        }

        /// <summary>
        /// Paired with 10036. Its _674 counterpart below is 10061.
        /// </summary>
        public static string SiliconLaboratoriesDriverVersionInfo_SubKeyRegistryPath {
            get {
                return ResourceManager.GetString(ResourceNames.SiliconLaboratoriesDriverVersionInfo_SubKeyRegistryPath, _resourceCulture);
            }
        }

        public static string SiliconLaboratoriesDriverVersionInfo_SubKeyRegistryPath_674 {
            get {
                return ResourceManager.GetString(ResourceNames.SiliconLaboratoriesDriverVersionInfo_SubKeyRegistryPath_674, _resourceCulture);
            }
        }

        /// <summary>
        /// Paired with 10007. Any use of this text as a format string happens in the caller,
        /// including how a text that is not a valid format is handled.
        /// </summary>
        public static string StatusBar_CurrentDateTimeFormat_Lbl {
            get {
                return ResourceManager.GetString(ResourceNames.StatusBar_CurrentDateTimeFormat_Lbl, _resourceCulture);
            }
        }

        /// <summary>
        /// Paired with 10006. The service-user variant below is a different entry (10030), so the
        /// two can be worded differently.
        /// </summary>
        public static string StatusBar_InformationString {
            get {
                return ResourceManager.GetString(ResourceNames.StatusBar_InformationString, _resourceCulture);
            }
        }

        public static string StatusBar_InformationStringForServiceUser {
            get {
                return ResourceManager.GetString(ResourceNames.StatusBar_InformationStringForServiceUser, _resourceCulture);
            }
        }

        /// <summary>
        /// Paired with 10037. The logout tooltip that follows is 10038.
        /// </summary>
        public static string StatusBar_LoginMode_lbl {
            get {
                return ResourceManager.GetString(ResourceNames.StatusBar_LoginMode_lbl, _resourceCulture);
            }
        }

        /// <summary>
        /// The last string property. Like every property above, it has a constant with the same
        /// name in ResourceNames and a MessageKey with the same name in MessageKeys.
        /// </summary>
        public static string StatusBar_LogoutButtonTooltip_lbl {
            get {
                return ResourceManager.GetString(ResourceNames.StatusBar_LogoutButtonTooltip_lbl, _resourceCulture);
            }
        }

        /// <summary>
        /// Holds each entry name as a const string equal to the constant's own name. Const values
        /// are copied into every assembly that references them at compile time, so a changed value
        /// takes effect in those assemblies only after they are rebuilt.
        /// </summary>
        public class ResourceNames {

            /// <summary>
            /// The value must match the key in the resource table exactly, including case.
            /// GetString receives this string, and ResourceManager compares names case-sensitively
            /// unless its IgnoreCase property is set.
            /// </summary>
            public const string AboutDialog_AdditionalInformation_lbl = "AboutDialog_AdditionalInformation_lbl";

            public const string AboutDialog_CloseButton_lbl = "AboutDialog_CloseButton_lbl";

            public const string AboutDialog_Copyright_ExtremeOptimization_lbl = "AboutDialog_Copyright_ExtremeOptimization_lbl";

            public const string AboutDialog_Copyright_NHibernate_lbl = "AboutDialog_Copyright_NHibernate_lbl";

            public const string AboutDialog_PluginDataGrid_PluginMode_lbl = "AboutDialog_PluginDataGrid_PluginMode_lbl";

            public const string AboutDialog_PluginDataGrid_PluginNameHeadline_lbl = "AboutDialog_PluginDataGrid_PluginNameHeadline_lbl";

            public const string AboutDialog_PluginDataGrid_PluginVersion_lbl = "AboutDialog_PluginDataGrid_PluginVersion_lbl";

            public const string AboutDialog_QIAGENEditionDisplay_lbl = "AboutDialog_QIAGENEditionDisplay_lbl";

            public const string AboutDialog_TabControl_Tab1Header_lbl = "AboutDialog_TabControl_Tab1Header_lbl";

            public const string AboutDialog_TabControl_Tab2Header_lbl = "AboutDialog_TabControl_Tab2Header_lbl";

            public const string AboutDialog_VersionInformation_lbl = "AboutDialog_VersionInformation_lbl";

            public const string Bootstrapper_InitializationInformation = "Bootstrapper_InitializationInformation";

            public const string DatabaseConnectionError_DialogHeader = "DatabaseConnectionError_DialogHeader";

            /// <summary>
            /// Both the property and the MessageKey look up this exact text. If the constant and
            /// the resource entry disagree, both views return null for this entry.
            /// </summary>
            public const string EnvironmentSelctor_ApprovalLbl = "EnvironmentSelctor_ApprovalLbl";

            public const string EnvironmentSelctor_ConfigurationLbl = "EnvironmentSelctor_ConfigurationLbl";

            public const string EnvironmentSelctor_CyclerLbl = "EnvironmentSelctor_CyclerLbl";

            public const string EnvironmentSelctor_DevelopmentLbl = "EnvironmentSelctor_DevelopmentLbl";

            public const string EnvironmentSelctor_SetupLbl = "EnvironmentSelctor_SetupLbl";

            public const string EnvironmentSelector_Archive_lbl = "EnvironmentSelector_Archive_lbl";

            public const string EnvironmentSelector_PluginTest_lbl = "EnvironmentSelector_PluginTest_lbl";

            public const string EnvironmentSelector_ServiceLbl = "EnvironmentSelector_ServiceLbl";

            public const string IdentSoftwareEditionConfigurationSection_lbl = "IdentSoftwareEditionConfigurationSection_lbl";

            public const string Information_lbl = "Information_lbl";

            public const string InformationDialog_Caption_lbl = "InformationDialog_Caption_lbl";

            public const string InstalledDriverVersionError_DialogHeader = "InstalledDriverVersionError_DialogHeader";

            /// <summary>
            /// Spelled with a lowercase lbl_ prefix, and the entry in the resource table has to
            /// carry the same spelling.
            /// </summary>
            public const string lbl_Application_Title = "lbl_Application_Title";

            public const string License_Browse_btn = "License_Browse_btn";

            public const string License_Close_btn = "License_Close_btn";

            public const string License_Dialog_Header_lbl = "License_Dialog_Header_lbl";

            public const string License_GenerateKeyFile_btn = "License_GenerateKeyFile_btn";

            public const string License_KeyFile_DefaultName_lbl = "License_KeyFile_DefaultName_lbl";

            public const string License_KeyGeneration_Error_lbl = "License_KeyGeneration_Error_lbl";

            public const string License_KeyGeneration_lbl = "License_KeyGeneration_lbl";

            public const string License_LicenseFile_lbl = "License_LicenseFile_lbl";

            public const string License_LICFilter_lbl = "License_LICFilter_lbl";

            public const string License_SaveFileDialog_Header_lbl = "License_SaveFileDialog_Header_lbl";

            public const string License_SelectLicenseFile_lbl = "License_SelectLicenseFile_lbl";

            public const string License_XMLFilter_lbl = "License_XMLFilter_lbl";

            /// <summary>
            /// Each Menu_ constant names a whole entry. Underscores do not mean nesting to
            /// ResourceManager, so Menu_File and Menu_File_Exit are unrelated keys.
            /// </summary>
            public const string Menu_File = "Menu_File";

            public const string Menu_File_ChangePassword = "Menu_File_ChangePassword";

            public const string Menu_File_Exit = "Menu_File_Exit";

            public const string Menu_File_Lock = "Menu_File_Lock";

            public const string Menu_File_Login = "Menu_File_Login";

            public const string Menu_File_Logout = "Menu_File_Logout";

            public const string Menu_File_Unlock = "Menu_File_Unlock";

            public const string Menu_Help = "Menu_Help";

            public const string Menu_Help_About = "Menu_Help_About";

            public const string Menu_Help_DebugConsole = "Menu_Help_DebugConsole";

            public const string Menu_Help_License = "Menu_Help_License";

            public const string Menu_HelpFile_lbl = "Menu_HelpFile_lbl";

            public const string Menu_ServiceUser_Login = "Menu_ServiceUser_Login";

            public const string MenuBarViewModel_MenuBar = "MenuBarViewModel_MenuBar";

            public const string QIAGENEditon_lbl = "QIAGENEditon_lbl";

            public const string ReusableDataDialog_Caption = "ReusableDataDialog_Caption";

            /// <summary>
            /// Name of the entry that holds the registry path text. The constant itself is only the
            /// key, not the path.
            /// </summary>
            public const string SiliconLaboratoriesDriver_RegistryPath = "SiliconLaboratoriesDriver_RegistryPath";

            public const string SiliconLaboratoriesDriver_RegistryPath_674 = "SiliconLaboratoriesDriver_RegistryPath_674";

            public const string SiliconLaboratoriesDriver_Wow6432Node_RegistryPath = "SiliconLaboratoriesDriver_Wow6432Node_RegistryPath";

            public const string SiliconLaboratoriesDriverVersion_CorrectVersion = "SiliconLaboratoriesDriverVersion_CorrectVersion";

            public const string SiliconLaboratoriesDriverVersion_CorrectVersion_653 = "SiliconLaboratoriesDriverVersion_CorrectVersion_653";

            public const string SiliconLaboratoriesDriverVersion_CorrectVersion_674 = "SiliconLaboratoriesDriverVersion_CorrectVersion_674";

            public const string SiliconLaboratoriesDriverVersionInfo_SubKeyRegistryPath = "SiliconLaboratoriesDriverVersionInfo_SubKeyRegistryPath";

            public const string SiliconLaboratoriesDriverVersionInfo_SubKeyRegistryPath_674 = "SiliconLaboratoriesDriverVersionInfo_SubKeyRegistryPath_674";

            /// <summary>
            /// As with every constant here, the value equals the identifier, so the resource key
            /// and the member name can be read interchangeably.
            /// </summary>
            public const string StatusBar_CurrentDateTimeFormat_Lbl = "StatusBar_CurrentDateTimeFormat_Lbl";

            public const string StatusBar_InformationString = "StatusBar_InformationString";

            public const string StatusBar_InformationStringForServiceUser = "StatusBar_InformationStringForServiceUser";

            public const string StatusBar_LoginMode_lbl = "StatusBar_LoginMode_lbl";

            /// <summary>
            /// Last name in the table. Together with the entries above, it makes 66 names, one for
            /// each string property and each MessageKey.
            /// </summary>
            public const string StatusBar_LogoutButtonTooltip_lbl = "StatusBar_LogoutButtonTooltip_lbl";
        }

        /// <summary>
        /// Builds one MessageKey per entry when the class is first used and hands out that same
        /// instance on every read. Field initializers run in declaration order during type
        /// initialization, and each reads Labels.ResourceManager, so the first access to any key
        /// also creates the shared manager if no string property has done so yet. An exception
        /// while building any field would make every later access to MessageKeys fail with
        /// TypeInitializationException.
        /// </summary>
        public class MessageKeys {

            /// <summary>
            /// Every key takes three arguments: the shared manager, the entry name from
            /// ResourceNames, and a number. The 67 numbers used here cover 10000 to 10066 with no
            /// gap and no repeat, so the lowest unused number is 10067.
            /// </summary>
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _AboutDialog_AdditionalInformation_lbl =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.AboutDialog_AdditionalInformation_lbl, 10011);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _AboutDialog_CloseButton_lbl =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.AboutDialog_CloseButton_lbl, 10017);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _AboutDialog_Copyright_ExtremeOptimization_lbl =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.AboutDialog_Copyright_ExtremeOptimization_lbl, 10058);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _AboutDialog_Copyright_NHibernate_lbl =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.AboutDialog_Copyright_NHibernate_lbl, 10059);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _AboutDialog_PluginDataGrid_PluginMode_lbl =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.AboutDialog_PluginDataGrid_PluginMode_lbl, 10018);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _AboutDialog_PluginDataGrid_PluginNameHeadline_lbl =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.AboutDialog_PluginDataGrid_PluginNameHeadline_lbl, 10012);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _AboutDialog_PluginDataGrid_PluginVersion_lbl =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.AboutDialog_PluginDataGrid_PluginVersion_lbl, 10013);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _AboutDialog_QIAGENEditionDisplay_lbl =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.AboutDialog_QIAGENEditionDisplay_lbl, 10031);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _AboutDialog_TabControl_Tab1Header_lbl =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.AboutDialog_TabControl_Tab1Header_lbl, 10014);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _AboutDialog_TabControl_Tab2Header_lbl =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.AboutDialog_TabControl_Tab2Header_lbl, 10015);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _AboutDialog_VersionInformation_lbl =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.AboutDialog_VersionInformation_lbl, 10009);
            /// <summary>
            /// Paired with 10008. Reading this key does not read the text; it only returns the
            /// MessageKey built for the entry.
            /// </summary>
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _Bootstrapper_InitializationInformation =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.Bootstrapper_InitializationInformation, 10008);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _DatabaseConnectionError_DialogHeader =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.DatabaseConnectionError_DialogHeader, 10039);
            /// <summary>
            /// Carries 10000, the lowest number in the set, although this field is the fourteenth
            /// in declaration order.
            /// </summary>
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _EnvironmentSelctor_ApprovalLbl =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.EnvironmentSelctor_ApprovalLbl, 10000);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _EnvironmentSelctor_ConfigurationLbl =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.EnvironmentSelctor_ConfigurationLbl, 10002);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _EnvironmentSelctor_CyclerLbl =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.EnvironmentSelctor_CyclerLbl, 10003);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _EnvironmentSelctor_DevelopmentLbl =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.EnvironmentSelctor_DevelopmentLbl, 10016);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _EnvironmentSelctor_SetupLbl =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.EnvironmentSelctor_SetupLbl, 10004);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _EnvironmentSelector_Archive_lbl =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.EnvironmentSelector_Archive_lbl, 10040);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _EnvironmentSelector_PluginTest_lbl =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.EnvironmentSelector_PluginTest_lbl, 10010);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _EnvironmentSelector_ServiceLbl =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.EnvironmentSelector_ServiceLbl, 10005);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _IdentSoftwareEditionConfigurationSection_lbl =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.IdentSoftwareEditionConfigurationSection_lbl, 10032);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _Information_lbl =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.Information_lbl, 10060);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _InformationDialog_Caption_lbl =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.InformationDialog_Caption_lbl, 10001);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _InstalledDriverVersionError_DialogHeader =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.InstalledDriverVersionError_DialogHeader, 10034);
            /// <summary>
            /// Carries 10057. The key is built from the same constant that the string property
            /// lbl_Application_Title uses, so both resolve the same entry.
            /// </summary>
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _lbl_Application_Title =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.lbl_Application_Title, 10057);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _License_Browse_btn =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.License_Browse_btn, 10052);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _License_Close_btn =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.License_Close_btn, 10053);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _License_Dialog_Header_lbl =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.License_Dialog_Header_lbl, 10044);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _License_GenerateKeyFile_btn =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.License_GenerateKeyFile_btn, 10051);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _License_KeyFile_DefaultName_lbl =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.License_KeyFile_DefaultName_lbl, 10047);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _License_KeyGeneration_Error_lbl =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.License_KeyGeneration_Error_lbl, 10054);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _License_KeyGeneration_lbl =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.License_KeyGeneration_lbl, 10055);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _License_LicenseFile_lbl =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.License_LicenseFile_lbl, 10050);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _License_LICFilter_lbl =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.License_LICFilter_lbl, 10049);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _License_SaveFileDialog_Header_lbl =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.License_SaveFileDialog_Header_lbl, 10045);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _License_SelectLicenseFile_lbl =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.License_SelectLicenseFile_lbl, 10048);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _License_XMLFilter_lbl =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.License_XMLFilter_lbl, 10046);
            /// <summary>
            /// Carries 10019, the first of the contiguous menu numbers that run through 10028 in
            /// declaration order.
            /// </summary>
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _Menu_File =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.Menu_File, 10019);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _Menu_File_ChangePassword =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.Menu_File_ChangePassword, 10020);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _Menu_File_Exit =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.Menu_File_Exit, 10021);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _Menu_File_Lock =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.Menu_File_Lock, 10022);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _Menu_File_Login =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.Menu_File_Login, 10023);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _Menu_File_Logout =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.Menu_File_Logout, 10024);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _Menu_File_Unlock =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.Menu_File_Unlock, 10025);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _Menu_Help =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.Menu_Help, 10026);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _Menu_Help_About =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.Menu_Help_About, 10027);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _Menu_Help_DebugConsole =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.Menu_Help_DebugConsole, 10028);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _Menu_Help_License =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.Menu_Help_License, 10043);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _Menu_HelpFile_lbl =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.Menu_HelpFile_lbl, 10041);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _Menu_ServiceUser_Login =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.Menu_ServiceUser_Login, 10029);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _MenuBarViewModel_MenuBar =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.MenuBarViewModel_MenuBar, 10066);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _QIAGENEditon_lbl =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.QIAGENEditon_lbl, 10033);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _ReusableDataDialog_Caption =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.ReusableDataDialog_Caption, 10056);
            /// <summary>
            /// The registry path keys carry 10035, 10063 and 10064. The two _674-era numbers are
            /// not next to the plain one, so adjacency says nothing about which entries belong
            /// together.
            /// </summary>
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _SiliconLaboratoriesDriver_RegistryPath =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.SiliconLaboratoriesDriver_RegistryPath, 10035);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _SiliconLaboratoriesDriver_RegistryPath_674 =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.SiliconLaboratoriesDriver_RegistryPath_674, 10063);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _SiliconLaboratoriesDriver_Wow6432Node_RegistryPath =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.SiliconLaboratoriesDriver_Wow6432Node_RegistryPath, 10064);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _SiliconLaboratoriesDriverVersion_CorrectVersion =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.SiliconLaboratoriesDriverVersion_CorrectVersion, 10042);
            /// <summary>
            /// Carries 10065, the highest number in the set, while the _674 variant declared next
            /// is 10062.
            /// </summary>
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _SiliconLaboratoriesDriverVersion_CorrectVersion_653 =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.SiliconLaboratoriesDriverVersion_CorrectVersion_653, 10065);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _SiliconLaboratoriesDriverVersion_CorrectVersion_674 =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.SiliconLaboratoriesDriverVersion_CorrectVersion_674, 10062);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _SiliconLaboratoriesDriverVersionInfo_SubKeyRegistryPath =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.SiliconLaboratoriesDriverVersionInfo_SubKeyRegistryPath, 10036);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _SiliconLaboratoriesDriverVersionInfo_SubKeyRegistryPath_674 =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.SiliconLaboratoriesDriverVersionInfo_SubKeyRegistryPath_674, 10061);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _StatusBar_CurrentDateTimeFormat_Lbl =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.StatusBar_CurrentDateTimeFormat_Lbl, 10007);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _StatusBar_InformationString =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.StatusBar_InformationString, 10006);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _StatusBar_InformationStringForServiceUser =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.StatusBar_InformationStringForServiceUser, 10030);
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _StatusBar_LoginMode_lbl =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.StatusBar_LoginMode_lbl, 10037);
            /// <summary>
            /// Last field to be initialized. By the time it runs, every field above already holds
            /// its key, and all of them share the one ResourceManager instance.
            /// </summary>
            private static readonly Qiagen.ApplicationFramework.Internationalization.MessageKey _StatusBar_LogoutButtonTooltip_lbl =
                new Qiagen.ApplicationFramework.Internationalization.MessageKey(Ident.Resources.Labels.ResourceManager, ResourceNames.StatusBar_LogoutButtonTooltip_lbl, 10038);

            /// <summary>
            /// Each property returns its readonly field, so repeated reads and different callers
            /// all get the identical MessageKey object, and a reference comparison of two reads of
            /// the same property is true.
            /// </summary>
            public static Qiagen.ApplicationFramework.Internationalization.MessageKey AboutDialog_AdditionalInformation_lbl {
                get {
                    return _AboutDialog_AdditionalInformation_lbl;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey AboutDialog_CloseButton_lbl {
                get {
                    return _AboutDialog_CloseButton_lbl;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey AboutDialog_Copyright_ExtremeOptimization_lbl {
                get {
                    return _AboutDialog_Copyright_ExtremeOptimization_lbl;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey AboutDialog_Copyright_NHibernate_lbl {
                get {
                    return _AboutDialog_Copyright_NHibernate_lbl;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey AboutDialog_PluginDataGrid_PluginMode_lbl {
                get {
                    return _AboutDialog_PluginDataGrid_PluginMode_lbl;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey AboutDialog_PluginDataGrid_PluginNameHeadline_lbl {
                get {
                    return _AboutDialog_PluginDataGrid_PluginNameHeadline_lbl;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey AboutDialog_PluginDataGrid_PluginVersion_lbl {
                get {
                    return _AboutDialog_PluginDataGrid_PluginVersion_lbl;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey AboutDialog_QIAGENEditionDisplay_lbl {
                get {
                    return _AboutDialog_QIAGENEditionDisplay_lbl;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey AboutDialog_TabControl_Tab1Header_lbl {
                get {
                    return _AboutDialog_TabControl_Tab1Header_lbl;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey AboutDialog_TabControl_Tab2Header_lbl {
                get {
                    return _AboutDialog_TabControl_Tab2Header_lbl;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey AboutDialog_VersionInformation_lbl {
                get {
                    return _AboutDialog_VersionInformation_lbl;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey Bootstrapper_InitializationInformation {
                get {
                    return _Bootstrapper_InitializationInformation;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey DatabaseConnectionError_DialogHeader {
                get {
                    return _DatabaseConnectionError_DialogHeader;
                }
            }

            /// <summary>
            /// Returns the key numbered 10000. The property name keeps the EnvironmentSelctor_
            /// spelling used by the constant and the string property.
            /// </summary>
            public static Qiagen.ApplicationFramework.Internationalization.MessageKey EnvironmentSelctor_ApprovalLbl {
                get {
                    return _EnvironmentSelctor_ApprovalLbl;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey EnvironmentSelctor_ConfigurationLbl {
                get {
                    return _EnvironmentSelctor_ConfigurationLbl;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey EnvironmentSelctor_CyclerLbl {
                get {
                    return _EnvironmentSelctor_CyclerLbl;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey EnvironmentSelctor_DevelopmentLbl {
                get {
                    return _EnvironmentSelctor_DevelopmentLbl;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey EnvironmentSelctor_SetupLbl {
                get {
                    return _EnvironmentSelctor_SetupLbl;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey EnvironmentSelector_Archive_lbl {
                get {
                    return _EnvironmentSelector_Archive_lbl;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey EnvironmentSelector_PluginTest_lbl {
                get {
                    return _EnvironmentSelector_PluginTest_lbl;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey EnvironmentSelector_ServiceLbl {
                get {
                    return _EnvironmentSelector_ServiceLbl;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey IdentSoftwareEditionConfigurationSection_lbl {
                get {
                    return _IdentSoftwareEditionConfigurationSection_lbl;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey Information_lbl {
                get {
                    return _Information_lbl;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey InformationDialog_Caption_lbl {
                get {
                    return _InformationDialog_Caption_lbl;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey InstalledDriverVersionError_DialogHeader {
                get {
                    return _InstalledDriverVersionError_DialogHeader;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey lbl_Application_Title {
                get {
                    return _lbl_Application_Title;
                }
            }

            /// <summary>
            /// Returns the key numbered 10052. It shares its entry name with License_Browse_btn in
            /// Labels, so both views read the same text.
            /// </summary>
            public static Qiagen.ApplicationFramework.Internationalization.MessageKey License_Browse_btn {
                get {
                    return _License_Browse_btn;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey License_Close_btn {
                get {
                    return _License_Close_btn;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey License_Dialog_Header_lbl {
                get {
                    return _License_Dialog_Header_lbl;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey License_GenerateKeyFile_btn {
                get {
                    return _License_GenerateKeyFile_btn;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey License_KeyFile_DefaultName_lbl {
                get {
                    return _License_KeyFile_DefaultName_lbl;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey License_KeyGeneration_Error_lbl {
                get {
                    return _License_KeyGeneration_Error_lbl;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey License_KeyGeneration_lbl {
                get {
                    return _License_KeyGeneration_lbl;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey License_LicenseFile_lbl {
                get {
                    return _License_LicenseFile_lbl;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey License_LICFilter_lbl {
                get {
                    return _License_LICFilter_lbl;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey License_SaveFileDialog_Header_lbl {
                get {
                    return _License_SaveFileDialog_Header_lbl;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey License_SelectLicenseFile_lbl {
                get {
                    return _License_SelectLicenseFile_lbl;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey License_XMLFilter_lbl {
                get {
                    return _License_XMLFilter_lbl;
                }
            }

            /// <summary>
            /// Returns the key numbered 10019, built from ResourceNames.Menu_File and the shared
            /// manager.
            /// </summary>
            public static Qiagen.ApplicationFramework.Internationalization.MessageKey Menu_File {
                get {
                    return _Menu_File;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey Menu_File_ChangePassword {
                get {
                    return _Menu_File_ChangePassword;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey Menu_File_Exit {
                get {
                    return _Menu_File_Exit;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey Menu_File_Lock {
                get {
                    return _Menu_File_Lock;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey Menu_File_Login {
                get {
                    return _Menu_File_Login;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey Menu_File_Logout {
                get {
                    return _Menu_File_Logout;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey Menu_File_Unlock {
                get {
                    return _Menu_File_Unlock;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey Menu_Help {
                get {
                    return _Menu_Help;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey Menu_Help_About {
                get {
                    return _Menu_Help_About;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey Menu_Help_DebugConsole {
                get {
                    return _Menu_Help_DebugConsole;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey Menu_Help_License {
                get {
                    return _Menu_Help_License;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey Menu_HelpFile_lbl {
                get {
                    return _Menu_HelpFile_lbl;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey Menu_ServiceUser_Login {
                get {
                    return _Menu_ServiceUser_Login;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey MenuBarViewModel_MenuBar {
                get {
                    return _MenuBarViewModel_MenuBar;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey QIAGENEditon_lbl {
                get {
                    return _QIAGENEditon_lbl;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey ReusableDataDialog_Caption {
                get {
                    return _ReusableDataDialog_Caption;
                }
            }

            /// <summary>
            /// Returns the key numbered 10035. The plain, _674 and Wow6432Node registry path keys
            /// are three separate objects with separate entries.
            /// </summary>
            public static Qiagen.ApplicationFramework.Internationalization.MessageKey SiliconLaboratoriesDriver_RegistryPath {
                get {
                    return _SiliconLaboratoriesDriver_RegistryPath;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey SiliconLaboratoriesDriver_RegistryPath_674 {
                get {
                    return _SiliconLaboratoriesDriver_RegistryPath_674;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey SiliconLaboratoriesDriver_Wow6432Node_RegistryPath {
                get {
                    return _SiliconLaboratoriesDriver_Wow6432Node_RegistryPath;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey SiliconLaboratoriesDriverVersion_CorrectVersion {
                get {
                    return _SiliconLaboratoriesDriverVersion_CorrectVersion;
                }
            }

            /// <summary>
            /// Returns the key numbered 10065. Reading this property never builds anything; the
            /// object already exists from type initialization.
            /// </summary>
            public static Qiagen.ApplicationFramework.Internationalization.MessageKey SiliconLaboratoriesDriverVersion_CorrectVersion_653 {
                get {
                    return _SiliconLaboratoriesDriverVersion_CorrectVersion_653;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey SiliconLaboratoriesDriverVersion_CorrectVersion_674 {
                get {
                    return _SiliconLaboratoriesDriverVersion_CorrectVersion_674;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey SiliconLaboratoriesDriverVersionInfo_SubKeyRegistryPath {
                get {
                    return _SiliconLaboratoriesDriverVersionInfo_SubKeyRegistryPath;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey SiliconLaboratoriesDriverVersionInfo_SubKeyRegistryPath_674 {
                get {
                    return _SiliconLaboratoriesDriverVersionInfo_SubKeyRegistryPath_674;
                }
            }

            /// <summary>
            /// Returns the key numbered 10007 for the StatusBar_CurrentDateTimeFormat_Lbl entry.
            /// </summary>
            public static Qiagen.ApplicationFramework.Internationalization.MessageKey StatusBar_CurrentDateTimeFormat_Lbl {
                get {
                    return _StatusBar_CurrentDateTimeFormat_Lbl;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey StatusBar_InformationString {
                get {
                    return _StatusBar_InformationString;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey StatusBar_InformationStringForServiceUser {
                get {
                    return _StatusBar_InformationStringForServiceUser;
                }
            }

            public static Qiagen.ApplicationFramework.Internationalization.MessageKey StatusBar_LoginMode_lbl {
                get {
                    return _StatusBar_LoginMode_lbl;
                }
            }

            /// <summary>
            /// Returns the key numbered 10038, the last of the 66 keys. Every property in this
            /// class returns an object that was fixed when MessageKeys was initialized.
            /// </summary>
            public static Qiagen.ApplicationFramework.Internationalization.MessageKey StatusBar_LogoutButtonTooltip_lbl {
                get {
                    return _StatusBar_LogoutButtonTooltip_lbl;
                }
            }
        }
    }
}
