namespace Qiagen.Ident.Utility
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// The permissions assigned to each role, as read from PermissionAssignment.xml with the
    /// XmlSerializer.
    /// </summary>
    [XmlRoot("PermissionAssignment")]
    public class PermissionAssignment
    {
        /// <summary>
        /// Gets one entry per role.
        /// </summary>
        [XmlElement("Role")]
        public List<PermissionAssignmentRole> Items { get; } = new List<PermissionAssignmentRole>();
    }

    /// <summary>
    /// One role and the permissions assigned to it.
    /// </summary>
    public class PermissionAssignmentRole
    {
        /// <summary>
        /// Gets or sets the role name, as stored in the database.
        /// </summary>
        [XmlAttribute]
        public string RoleName { get; set; }

        /// <summary>
        /// Gets the permissions of the role; empty when the role has none.
        /// </summary>
        [XmlElement("Permission")]
        public List<PermissionAssignmentPermission> Permissions { get; } = new List<PermissionAssignmentPermission>();
    }

    /// <summary>
    /// One permission of a role.
    /// </summary>
    public class PermissionAssignmentPermission
    {
        /// <summary>
        /// Gets or sets the permission name.
        /// </summary>
        [XmlAttribute]
        public string PermissionName { get; set; }
    }
}
