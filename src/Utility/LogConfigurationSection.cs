using System.Configuration;

using Qiagen.ApplicationFramework.Foundation.Logging;


namespace Ident.Utility
{
	/// <summary>
	/// Log levels read from the application configuration; both attributes are optional and fall
	/// back to their defaults.
	/// </summary>
	public class LogConfigurationSection : ConfigurationSection
	{
		#region Public Members

		/// The log level has been lowered to LogLevel.Info. Warnings 
		/// and errors which only indicate an exception which was returned from a method are logged unchanged in LogLevel.Info.
		/// LogLevel.Warning is now be used for issues, which point to a further malfunction or to hints on how to fix the error.
		[ConfigurationProperty( "MainLogLevel", IsRequired = false, DefaultValue = QiagenLogLevel.Info )]
		public QiagenLogLevel MainLogLevel { get { return ( QiagenLogLevel )this["MainLogLevel"]; } }

		/// <summary>
		/// Instrument logging defaults to Debug, which is more verbose than the Info default of the
		/// main log.
		/// </summary>
		[ConfigurationProperty( "HardwareLogLevel", IsRequired = false, DefaultValue = QiagenLogLevel.Debug )]
		public QiagenLogLevel HardwareLogLevel { get { return ( QiagenLogLevel )this["HardwareLogLevel"]; } }

		#endregion Public Members
	}

}
