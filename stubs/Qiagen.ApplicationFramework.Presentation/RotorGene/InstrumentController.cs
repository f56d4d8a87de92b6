// Stand-in for the cycler instrument controller (RotorGene.RGQDeviceController.Common): its log sink and the serial-port probe of the scan; no instrument answers here.
namespace RotorGene.RGQDeviceController.Common
{
    using System;
    using System.IO.Ports;
    using Qiagen.ApplicationFramework.Internationalization;

    /// <summary>
    /// The log the instrument controller writes to.
    /// </summary>
    public interface ILog
    {
        /// <summary>
        /// Gets or sets the identifier of the instrument the entries belong to.
        /// </summary>
        string InstrumentScopeIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the serial port the entries belong to.
        /// </summary>
        string PortName { get; set; }

        /// <summary>Logs a debug entry.</summary>
        void Debug(QiagenMessage message);

        /// <summary>Logs an information entry.</summary>
        void Info(QiagenMessage message);

        /// <summary>Logs a warning entry.</summary>
        void Warn(QiagenMessage message);

        /// <summary>Logs an error entry.</summary>
        void Error(QiagenMessage message);

        /// <summary>Logs a fatal entry.</summary>
        void Fatal(QiagenMessage message);
    }

    /// <summary>
    /// An open connection to an instrument on a serial port.
    /// </summary>
    public sealed class InstrumentConnection : IDisposable
    {
        private InstrumentConnection()
        {
        }

        /// <summary>
        /// Gets the serial number the instrument reported.
        /// </summary>
        public string SerialNumber { get; private set; }

        /// <summary>
        /// Closes the connection.
        /// </summary>
        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Finds instruments on the serial ports of this machine.
    /// </summary>
    public static class InstrumentProbe
    {
        /// <summary>
        /// Gets the names of the serial ports of this machine.
        /// </summary>
        public static string[] GetPortNames()
        {
            return SerialPort.GetPortNames();
        }

        /// <summary>
        /// Connects to the instrument on the port; null when no instrument answers, which is always
        /// so in this stand-in.
        /// </summary>
        /// <param name="portName">The serial port.</param>
        /// <param name="log">The log of the connection; it is tagged with the port.</param>
        public static InstrumentConnection Connect(string portName, ILog log)
        {
            log.PortName = portName;
            return null;
        }
    }
}
