using System;
using System.Globalization;
using System.IO;
using Microsoft.Practices.Unity.InterceptionExtension;
using Qiagen.ApplicationFramework.Foundation.Services;

namespace Ident.Infrastructure.Services
{
    /// <summary>
    /// Keeps the id of this installation in a file of the user's local application data folder.
    /// </summary>
    /// <remarks>
    /// The id is not kept in the database: it is read while the container is configured, before the
    /// persistence layer starts, and it is written into the audit entry of a database failure.
    /// </remarks>
    public class ApplicationIdService : IApplicationIdService
    {
        private static readonly object SyncRoot = new object();
        private static Guid? applicationId;

        /// <summary>
        /// Gets the file that holds the id.
        /// </summary>
        private static string IdFilePath
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Ident", "ApplicationId.txt"); }
        }

        /// <inheritdoc />
        [Tag(Tags.Service)]
        public void Initialize()
        {
            lock (SyncRoot)
            {
                Guid id;
                string path = IdFilePath;
                if (!File.Exists(path) || !Guid.TryParse(File.ReadAllText(path).Trim(), out id))
                {
                    id = Guid.NewGuid();
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    File.WriteAllText(path, id.ToString("D", CultureInfo.InvariantCulture));
                }

                applicationId = id;
            }
        }

        /// <inheritdoc />
        [Tag(Tags.Service)]
        public Guid GetApplicationId()
        {
            lock (SyncRoot)
            {
                if (!applicationId.HasValue)
                {
                    this.Initialize();
                }

                return applicationId.Value;
            }
        }
    }
}
