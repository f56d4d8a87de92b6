/*
 * Adapts the instrument controller's logging interface to the application logger facade. Each
 * level method turns the message into its UI string and hands it to one private method. That
 * method prefixes an instrument tag and queues the write on the dispatcher under the Instrument
 * category. The write does not run on the calling thread.
 */
namespace Ident.Utility
{
	using Qiagen.ApplicationFramework.Foundation.Logging;
	using Qiagen.ApplicationFramework.Foundation.Utility.Wrappers;
	using Qiagen.ApplicationFramework.Internationalization;
	using Qiagen.ApplicationFramework.Internationalization.Extensions;
	using RotorGene.RGQDeviceController.Common;
	using System;
	using System.Globalization;

	public class RGQLoggerAdapter : ILog
	{
		private readonly IQiagenLoggerFacade loggerFacade_;
		private readonly IDispatcher dispatcher_;
		private string instrumentScopeIdentifier_;
		private string portName_;

		/// <summary>
		/// Both dependencies are checked here, so the later log calls can use them without null
		/// checks.
		/// </summary>
		public RGQLoggerAdapter( IQiagenLoggerFacade loggerFacade, IDispatcher dispatcher )
		{
			if( loggerFacade == null )
			{
				throw new ArgumentNullException( "loggerFacade" );
			}

			if( dispatcher == null )
			{
				throw new ArgumentNullException( "dispatcher" );
			}

			this.loggerFacade_ = loggerFacade;
			this.dispatcher_ = dispatcher;
		}

		public string InstrumentScopeIdentifier
		{
			get
			{
				return this.instrumentScopeIdentifier_;
			}
			set
			{
				this.instrumentScopeIdentifier_ = value;
			}
		}

		public string PortName
		{
			get
			{
				return this.portName_;
			}
			set
			{
				this.portName_ = value;
			}
		}

		public void Debug( QiagenMessage message )
		{
			var unformattedString = message.ToStringUI();
			Log( QiagenLogLevel.Debug, unformattedString );
		}

		public void Info( QiagenMessage message )
		{
			var unformattedString = message.ToStringUI();
			this.Log( QiagenLogLevel.Info, unformattedString );
		}

		public void Warn( QiagenMessage message )
		{
			var unformattedString = message.ToStringUI();
			this.Log( QiagenLogLevel.Warning, unformattedString );
		}

		public void Error( QiagenMessage message )
		{
			var unformattedString = message.ToStringUI();
			this.Log( QiagenLogLevel.Error, unformattedString );
		}

		public void Fatal( QiagenMessage message )
		{
			var unformattedString = message.ToStringUI();
			this.Log( QiagenLogLevel.Off, unformattedString );
		}

		private void Log( QiagenLogLevel logLevel, string msg )
		{
			// The tag uses the instrument scope identifier when it is set, falling back to the
			// port name. For example, an identifier of A1 gives " [A1]" whatever the port; with
			// both empty, the tag is an empty string.
			string instrumentSN = string.Empty;
			if( !string.IsNullOrEmpty( this.InstrumentScopeIdentifier ) )
			{
				instrumentSN = " [" + this.InstrumentScopeIdentifier + "]";
			}
			else if( !string.IsNullOrEmpty( this.PortName ) )
			{
				instrumentSN = " [" + this.PortName + "]";
			}
			// The text is formatted with the invariant culture and wrapped as a fixed-value
			// message, so it is logged exactly as built here.
			var attentionMessage = new FixedValueQiagenMessage( Qiagen.ApplicationFramework.Internationalization.StringFormatter.Format( CultureInfo.InvariantCulture, Ident.Resources.Messages.RGQLoggerAdapter_LogFormat, instrumentSN, msg ) );

			// BeginInvoke queues the write and returns at once. Because the message is already
			// built, later changes to the identifier or port name do not alter queued entries.
			this.dispatcher_.BeginInvoke( new Action( () => this.loggerFacade_.Log( logLevel, QiagenLogCategory.Instrument, attentionMessage ) ), new object[] { } );
		}
	}
}
