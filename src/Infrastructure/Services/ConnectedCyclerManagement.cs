using System;
using System.Collections.Generic;
using System.Linq;
using Ident.Infrastructure.Interfaces;
using Ident.Infrastructure.Resources;
using Ident.Infrastructure.TransferObjects;
using Ident.Infrastructure.Utility.Exceptions;
using Microsoft.Practices.Unity;
using Qiagen.ApplicationFramework.Foundation.Data;
using Qiagen.ApplicationFramework.Internationalization;
using RotorGene.RGQDeviceController.Common;

namespace Ident.Infrastructure.Services
{
    /// <summary>
    /// Knows the cyclers of this workstation (table cycler) and the instruments connected to its
    /// serial ports, found through the instrument controller.
    /// </summary>
    public class ConnectedCyclerManagement : IConnectedCyclerManagement
    {
        private readonly IUnityContainer container;
        private readonly IUnitOfWorkFactory unitOfWorkFactory;
        private readonly Dictionary<string, InstrumentConnection> connections = new Dictionary<string, InstrumentConnection>();
        private List<CyclerTO> cachedCyclers = new List<CyclerTO>();

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectedCyclerManagement"/> class.
        /// </summary>
        /// <param name="container">Gives each connection its instrument log.</param>
        /// <param name="unitOfWorkFactory">Opens the unit of work of the database reads.</param>
        public ConnectedCyclerManagement(IUnityContainer container, IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.container = container;
            this.unitOfWorkFactory = unitOfWorkFactory;
        }

        /// <inheritdoc />
        public List<CyclerTO> AllCachedCyclers
        {
            get { return this.cachedCyclers; }
        }

        /// <inheritdoc />
        public List<CyclerTO> GetAllCyclerPositions()
        {
            using (var unitOfWork = this.unitOfWorkFactory.Create())
            {
                this.cachedCyclers = DatabaseQuery.Run(unitOfWork.Session, "SELECT position, serial_number, name FROM cycler ORDER BY position", q => q.List<object[]>())
                    .Select(row => new CyclerTO { Position = Convert.ToInt32(row[0]), SerialNumber = (string)row[1], CyclerName = (string)row[2] })
                    .ToList();
                return this.cachedCyclers;
            }
        }

        /// <inheritdoc />
        public void ScanAllPorts()
        {
            lock (this.connections)
            {
                try
                {
                    foreach (var portName in InstrumentProbe.GetPortNames().Where(port => !this.connections.ContainsKey(port)))
                    {
                        var connection = InstrumentProbe.Connect(portName, this.container.Resolve<ILog>());
                        if (connection != null)
                        {
                            this.connections.Add(portName, connection);
                        }
                    }
                }
                catch (Exception exception)
                {
                    // Controller failures reach the caller as the exception it handles.
                    throw new HWStatusControllerException(new QiagenMessage(ErrorMessages.MessageKeys.HWStatusController_ScanFailed, exception.Message), exception);
                }
            }
        }

        /// <summary>
        /// Closes the connections to the instruments.
        /// </summary>
        public void Dispose()
        {
            lock (this.connections)
            {
                foreach (var connection in this.connections.Values)
                {
                    connection.Dispose();
                }

                this.connections.Clear();
            }
        }
    }
}
