using System;
using System.Collections.Generic;
using Ident.Infrastructure.TransferObjects;

namespace Ident.Infrastructure.Interfaces
{
    /// <summary>
    /// Knows the cyclers and the instruments connected to this machine; disposing it closes the
    /// connections.
    /// </summary>
    public interface IConnectedCyclerManagement : IDisposable
    {
        /// <summary>
        /// Gets the cyclers read last from the database, for use while the database fails.
        /// </summary>
        List<CyclerTO> AllCachedCyclers { get; }

        /// <summary>
        /// Reads the known cyclers from the database, ordered by position, and caches them.
        /// </summary>
        /// <exception cref="Qiagen.ApplicationFramework.Foundation.Exceptions.PersistenceException">The database failed.</exception>
        List<CyclerTO> GetAllCyclerPositions();

        /// <summary>
        /// Looks for instruments on every serial port and connects to those that answer.
        /// </summary>
        void ScanAllPorts();
    }
}
