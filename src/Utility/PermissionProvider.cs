namespace Ident.Utility
{
	using Microsoft.Practices.Composite.Events;
	using Qiagen.ApplicationFramework.Foundation.Exceptions;
	using Qiagen.ApplicationFramework.Foundation.Logging;
	using Qiagen.ApplicationFramework.Foundation.Security;
	using Qiagen.ApplicationFramework.Foundation.Services;
	using Qiagen.ApplicationFramework.Internationalization;
	using Qiagen.Ident.Utility;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Xml.Serialization;

    /// <summary>
    /// Provides information about the permissions that are assigned to a subset of roles.
    /// Information is stored in the file PermissionAssignment.xml in the folder 'Resources'.
    /// </summary>
    public class PermissionProvider : ServiceBase, IPermissionProvider
    {
        /// <summary>
        /// Contains all 'permission assignments' stored in a .xml file.
        /// </summary>
        private readonly PermissionAssignment permissionAssignment_;
        private const string PermissionAssignmentFilePath = "Ident.Resources.PermissionAssignment.xml";
        
        /// <summary>
        /// Loads the permission assignment embedded in the Ident.Resources assembly. A missing or
        /// unreadable file is logged and thrown as a <see cref="QiagenException"/>.
        /// </summary>
        public PermissionProvider(IEventAggregator eventAggregator, IQiagenLoggerFacade logger) : base(eventAggregator, logger)
        {
            using (var stream = typeof(Resources.Labels).Assembly.GetManifestResourceStream(PermissionAssignmentFilePath))
            {
                QiagenException qiagenException;
                try
                {
                    if (stream != null)
                    {
                        permissionAssignment_ = (PermissionAssignment)new XmlSerializer(typeof(PermissionAssignment)).Deserialize(stream);
                        return;
                    }

                    qiagenException = new QiagenException(new QiagenMessage(Resources.ErrorMessages.MessageKeys.PermissionProvider_FileNotFound, PermissionAssignmentFilePath));
                }
                catch (InvalidOperationException exception)
                {
                    qiagenException = new QiagenException(new QiagenMessage(Resources.ErrorMessages.MessageKeys.PermissionProvider_FailedReadingFile, PermissionAssignmentFilePath), exception);
                }

                this.Logger.Log(QiagenLogCategory.Error, qiagenException);
                throw qiagenException;
            }
        }

        /// <summary>
        /// Gets the distinct permissions assigned to the given roles.
        /// </summary>
        /// <param name="roles">Roles of the user.</param>
        /// <returns>
        /// A list of permissions or an empty collection.
        /// </returns>

		public IEnumerable<string> GetPermissions(IEnumerable<string> roles)
        {
			// The result list is also read inside the query, so a permission already added is
			// skipped and the output holds no duplicates.
			var permissions = new List<string>();

			// Role names are compared case-insensitively, so "operator" and "Operator" match the
			// same assignment. The query is lazy: the duplicate filter sees each addition made by
			// the loop below.
			var permissionSourceRolePermissions = 
				from permissionAssignmentRole in permissionAssignment_.Items
				from role in roles
				where permissionAssignmentRole.RoleName.ToUpperInvariant() == role.ToUpperInvariant()
				from permission in permissionAssignmentRole.Permissions
				where !permissions.Contains( permission.PermissionName )
				select permission.PermissionName;

			foreach( var permissionSourceRolePermission in permissionSourceRolePermissions )
			{
				permissions.Add( permissionSourceRolePermission );
			}

			// Roles with no assignment add nothing; an empty or unmatched role list returns an
			// empty list, never null.
			return permissions;
        }
    }
}
