using Ident.Resources;
using Qiagen.ApplicationFramework.Internationalization;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Resources;
using System.Threading;

namespace Ident.Resources
{
	/// <summary>
	///   A strongly-typed resource class, for looking up localized strings, etc.
	/// </summary>
	[DebuggerNonUserCode, GeneratedCode("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0"), SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
	public class LogMessages
	{

		private static System.Resources.ResourceManager _resourceManager;

		private static object _internalSyncObject;

		private static CultureInfo _resourceCulture;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public LogMessages() { }

		public static object InternalSyncObject
		{
			get
			{
				if ((_internalSyncObject == null))
				{
					System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
				}
				return _internalSyncObject;
			}
		}

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static ResourceManager ResourceManager
		{
			get
			{
				if ((_resourceManager == null))
				{
					System.Threading.Monitor.Enter(InternalSyncObject);
					try
					{
						if ((_resourceManager == null))
						{
							System.Threading.Interlocked.Exchange(ref _resourceManager, new System.Resources.ResourceManager("Ident.Resources.LogMessages", typeof(LogMessages).Assembly));
						}
					}
					finally
					{
						System.Threading.Monitor.Exit(InternalSyncObject);
					}
				}
				return _resourceManager;
			}
		}

        /// <summary>
        ///   Overrides the current thread's CultureInfo for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static System.Globalization.CultureInfo Culture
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

		public static string AutoImportService_AutoImportQiaSymphonyWorklistExceptionOccured_msg
		{
			get
			{
				return ResourceManager.GetString("AutoImportService_AutoImportQiaSymphonyWorklistExceptionOccured_msg", _resourceCulture);
			}
		}

		public static string HelpWrapService_ContextUnknown_msg
		{
			get
			{
				return ResourceManager.GetString("HelpWrapService_ContextUnknown_msg", _resourceCulture);
			}
		}

		public static string HelpWrapService_CultureDoesNotMatchSystem_msg
		{
			get
			{
				return ResourceManager.GetString("HelpWrapService_CultureDoesNotMatchSystem_msg", _resourceCulture);
			}
		}

		public static string HelpWrapService_EmptyContextOrChapter_msg
		{
			get
			{
				return ResourceManager.GetString("HelpWrapService_EmptyContextOrChapter_msg", _resourceCulture);
			}
		}

		public static string HelpWrapService_ErrorOccurred_msg
		{
			get
			{
				return ResourceManager.GetString("HelpWrapService_ErrorOccurred_msg", _resourceCulture);
			}
		}

		public static string HelpWrapService_FileNotFound_msg
		{
			get
			{
				return ResourceManager.GetString("HelpWrapService_FileNotFound_msg", _resourceCulture);
			}
		}

		public static string HelpWrapService_HelpContextDublicated_msg
		{
			get
			{
				return ResourceManager.GetString("HelpWrapService_HelpContextDublicated_msg", _resourceCulture);
			}
		}

		public static string HelpWrapService_HelpPoolEmpty_msg
		{
			get
			{
				return ResourceManager.GetString("HelpWrapService_HelpPoolEmpty_msg", _resourceCulture);
			}
		}

		public static string HelpWrapService_InvalidCulture_msg
		{
			get
			{
				return ResourceManager.GetString("HelpWrapService_InvalidCulture_msg", _resourceCulture);
			}
		}

		public static string HelpWrapService_Success_msg
		{
			get
			{
				return ResourceManager.GetString("HelpWrapService_Success_msg", _resourceCulture);
			}
		}

		public static string LicenseFile_ExpireMsg
		{
			get
			{
				return ResourceManager.GetString("LicenseFile_ExpireMsg", _resourceCulture);
			}
		}

		public static string LicenseFile_ExpireMsgSingleDay
		{
			get
			{
				return ResourceManager.GetString("LicenseFile_ExpireMsgSingleDay", _resourceCulture);
			}
		}

		public static string LicenseFile_ExpireMsgToday
		{
			get
			{
				return ResourceManager.GetString("LicenseFile_ExpireMsgToday", _resourceCulture);
			}
		}

		public static string LicenseFile_LicenseFilePath
		{
			get
			{
				return ResourceManager.GetString("LicenseFile_LicenseFilePath", _resourceCulture);
			}
		}

		public static string LicenseFile_Valid
		{
			get
			{
				return ResourceManager.GetString("LicenseFile_Valid", _resourceCulture);
			}
		}

		public static string Plugin_Name_Version_msg
		{
			get
			{
				return ResourceManager.GetString("Plugin_Name_Version_msg", _resourceCulture);
			}
		}

		public static string RotoGeneAssayManager_Starting_msg
		{
			get
			{
				return ResourceManager.GetString("RotoGeneAssayManager_Starting_msg", _resourceCulture);
			}
		}

        public class ResourceNames
        {
            public const string AutoImportService_AutoImportQiaSymphonyWorklistExceptionOccured_msg = "AutoImportService_AutoImportQiaSymphonyWorklistExceptionOccured_msg";
            public const string HelpWrapService_ContextUnknown_msg = "HelpWrapService_ContextUnknown_msg";
            public const string HelpWrapService_CultureDoesNotMatchSystem_msg = "HelpWrapService_CultureDoesNotMatchSystem_msg";
            public const string HelpWrapService_EmptyContextOrChapter_msg = "HelpWrapService_EmptyContextOrChapter_msg";
            public const string HelpWrapService_ErrorOccurred_msg = "HelpWrapService_ErrorOccurred_msg";
            public const string HelpWrapService_FileNotFound_msg = "HelpWrapService_FileNotFound_msg";
            public const string HelpWrapService_HelpContextDublicated_msg = "HelpWrapService_HelpContextDublicated_msg";
            public const string HelpWrapService_HelpPoolEmpty_msg = "HelpWrapService_HelpPoolEmpty_msg";
            public const string HelpWrapService_InvalidCulture_msg = "HelpWrapService_InvalidCulture_msg";
            public const string HelpWrapService_Success_msg = "HelpWrapService_Success_msg";
            public const string LicenseFile_ExpireMsg = "LicenseFile_ExpireMsg";
            public const string LicenseFile_ExpireMsgSingleDay = "LicenseFile_ExpireMsgSingleDay";
            public const string LicenseFile_ExpireMsgToday = "LicenseFile_ExpireMsgToday";
            public const string LicenseFile_LicenseFilePath = "LicenseFile_LicenseFilePath";
            public const string LicenseFile_Valid = "LicenseFile_Valid";
            public const string Plugin_Name_Version_msg = "Plugin_Name_Version_msg";
            public const string RotoGeneAssayManager_Starting_msg = "RotoGeneAssayManager_Starting_msg";
        }

        public class MessageKeys
        {
			/// <summary>
			/// Static initializer, links message to the strong-type resource.
			/// </summary>
			static MessageKeys()
			{
				_autoImportQiaSymphonyWorklistExceptionOccured = 
					new MessageKey(LogMessages.ResourceManager, "AutoImportService_AutoImportQiaSymphonyWorklistExceptionOccured_msg", 20037);
				_helpContextUnknown = 
					new MessageKey(LogMessages.ResourceManager, "HelpWrapService_ContextUnknown_msg", 20029);
				_helpCultureDoesNotMatchSystem = 
					new MessageKey(LogMessages.ResourceManager, "HelpWrapService_CultureDoesNotMatchSystem_msg", 20024);
				_helpEmptyContextOrChapter = 
					new MessageKey(LogMessages.ResourceManager, "HelpWrapService_EmptyContextOrChapter_msg", 20028);
				_helpErrorOccurred = 
					new MessageKey(LogMessages.ResourceManager, "HelpWrapService_ErrorOccurred_msg", 20032);
				_helpFileNotFound = 
					new MessageKey(LogMessages.ResourceManager, "HelpWrapService_FileNotFound_msg", 20030);
				_helpContextDublicated = 
					new MessageKey(LogMessages.ResourceManager, "HelpWrapService_HelpContextDublicated_msg", 20025);
				_helpPoolEmpty = 
					new MessageKey(LogMessages.ResourceManager, "HelpWrapService_HelpPoolEmpty_msg", 20026);
				_helpInvalidCulture = 
					new MessageKey(LogMessages.ResourceManager, "HelpWrapService_InvalidCulture_msg", 20031);
				_helpSuccess = 
					new MessageKey(LogMessages.ResourceManager, "HelpWrapService_Success_msg", 20033);
				_licenseExpireMsg = 
					new MessageKey(LogMessages.ResourceManager, "LicenseFile_ExpireMsg", 20001);
				_licenseExpireMsgSingleDay = 
					new MessageKey(LogMessages.ResourceManager, "LicenseFile_ExpireMsgSingleDay", 20003);
				_licenseExpireMsgToday = 
					new MessageKey(LogMessages.ResourceManager, "LicenseFile_ExpireMsgToday", 20004);
				_licenseFilePath = 
					new MessageKey(LogMessages.ResourceManager, "LicenseFile_LicenseFilePath", 20000);
				_licenseValid = 
					new MessageKey(LogMessages.ResourceManager, "LicenseFile_Valid", 20002);
				_pluginNameVersion = 
					new MessageKey(LogMessages.ResourceManager, "Plugin_Name_Version_msg", 20034);
				_assayManagerStarting = 
					new MessageKey(LogMessages.ResourceManager, "RotoGeneAssayManager_Starting_msg", 20035);
			}

            private static MessageKey _autoImportQiaSymphonyWorklistExceptionOccured;

			public static Qiagen.ApplicationFramework.Internationalization.MessageKey AutoImportService_AutoImportQiaSymphonyWorklistExceptionOccured_msg
			{
				get
				{
					return _autoImportQiaSymphonyWorklistExceptionOccured;
				}
			}

            private static MessageKey _helpContextUnknown;

			public static Qiagen.ApplicationFramework.Internationalization.MessageKey HelpWrapService_ContextUnknown_msg
			{
				get
				{
					return _helpContextUnknown;
				}
			}

            private static MessageKey _helpCultureDoesNotMatchSystem;

			public static Qiagen.ApplicationFramework.Internationalization.MessageKey HelpWrapService_CultureDoesNotMatchSystem_msg
			{
				get
				{
					return _helpCultureDoesNotMatchSystem;
				}
			}

            private static MessageKey _helpEmptyContextOrChapter;

			public static Qiagen.ApplicationFramework.Internationalization.MessageKey HelpWrapService_EmptyContextOrChapter_msg
			{
				get
				{
					return _helpEmptyContextOrChapter;
				}
			}

            private static MessageKey _helpErrorOccurred;

			public static Qiagen.ApplicationFramework.Internationalization.MessageKey HelpWrapService_ErrorOccurred_msg
			{
				get
				{
					return _helpErrorOccurred;
				}
			}

            private static MessageKey _helpFileNotFound;

			public static Qiagen.ApplicationFramework.Internationalization.MessageKey HelpWrapService_FileNotFound_msg
			{
				get
				{
					return _helpFileNotFound;
				}
			}

            private static MessageKey _helpContextDublicated;

			public static Qiagen.ApplicationFramework.Internationalization.MessageKey HelpWrapService_HelpContextDublicated_msg
			{
				get
				{
					return _helpContextDublicated;
				}
			}

            private static MessageKey _helpPoolEmpty;

			public static Qiagen.ApplicationFramework.Internationalization.MessageKey HelpWrapService_HelpPoolEmpty_msg
			{
				get
				{
					return _helpPoolEmpty;
				}
			}

            private static MessageKey _helpInvalidCulture;

			public static Qiagen.ApplicationFramework.Internationalization.MessageKey HelpWrapService_InvalidCulture_msg
			{
				get
				{
					return _helpInvalidCulture;
				}
			}

            private static MessageKey _helpSuccess;

			public static Qiagen.ApplicationFramework.Internationalization.MessageKey HelpWrapService_Success_msg
			{
				get
				{
					return _helpSuccess;
				}
			}

            private static MessageKey _licenseExpireMsg;

			public static Qiagen.ApplicationFramework.Internationalization.MessageKey LicenseFile_ExpireMsg
			{
				get
				{
					return _licenseExpireMsg;
				}
			}

            private static MessageKey _licenseExpireMsgSingleDay;

			public static Qiagen.ApplicationFramework.Internationalization.MessageKey LicenseFile_ExpireMsgSingleDay
			{
				get
				{
					return _licenseExpireMsgSingleDay;
				}
			}

            private static MessageKey _licenseExpireMsgToday;

			public static Qiagen.ApplicationFramework.Internationalization.MessageKey LicenseFile_ExpireMsgToday
			{
				get
				{
					return _licenseExpireMsgToday;
				}
			}

            private static MessageKey _licenseFilePath;

			public static Qiagen.ApplicationFramework.Internationalization.MessageKey LicenseFile_LicenseFilePath
			{
				get
				{
					return _licenseFilePath;
				}
			}

            private static MessageKey _licenseValid;

			public static Qiagen.ApplicationFramework.Internationalization.MessageKey LicenseFile_Valid
			{
				get
				{
					return _licenseValid;
				}
			}

            private static MessageKey _pluginNameVersion;

			public static Qiagen.ApplicationFramework.Internationalization.MessageKey Plugin_Name_Version_msg
			{
				get
				{
					return _pluginNameVersion;
				}
			}

            private static MessageKey _assayManagerStarting;

			public static Qiagen.ApplicationFramework.Internationalization.MessageKey RotoGeneAssayManager_Starting_msg
			{
				get
				{
					return _assayManagerStarting;
				}
			}
        }
    }
}
