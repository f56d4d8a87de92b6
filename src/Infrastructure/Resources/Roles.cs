#pragma warning disable 1591

namespace Ident.Infrastructure.Resources {

    using Qiagen.ApplicationFramework.Internationalization;

    /// <summary>
    ///   The user roles. Every public property is the MessageKey of a role, whose Key is the role name stored in the database and whose text is the display name.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    public class Roles {

        private static global::System.Resources.ResourceManager _resourceManager;
        private static object _internalSyncObject;

        public Roles() {
        }

        /// <summary>
        /// Lock object for the ResourceManager getter, created on first use.
        /// </summary>
        private static object InternalSyncObject {
            get {
                if ((_internalSyncObject == null)) {
                    global::System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                return _internalSyncObject;
            }
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((_resourceManager == null)) {
                    global::System.Threading.Monitor.Enter(InternalSyncObject);
                    try {
                        if ((_resourceManager == null)) {
                            global::System.Threading.Interlocked.Exchange(ref _resourceManager, new global::System.Resources.ResourceManager("Ident.Infrastructure.Resources.Roles", typeof(Roles).Assembly));
                        }
                    }
                    finally {
                        global::System.Threading.Monitor.Exit(InternalSyncObject);
                    }
                }
                return _resourceManager;
            }
        }

        /// <summary>
        ///   The role Administrator; its Key is the role name stored in the database.
        /// </summary>
        public static MessageKey Administrator {
            get {
                return MessageKeys.Administrator;
            }
        }

        /// <summary>
        ///   The role Approver; its Key is the role name stored in the database.
        /// </summary>
        public static MessageKey Approver {
            get {
                return MessageKeys.Approver;
            }
        }

        /// <summary>
        ///   The role AssayDeveloper; its Key is the role name stored in the database.
        /// </summary>
        public static MessageKey AssayDeveloper {
            get {
                return MessageKeys.AssayDeveloper;
            }
        }

        /// <summary>
        ///   The role Operator; its Key is the role name stored in the database.
        /// </summary>
        public static MessageKey Operator {
            get {
                return MessageKeys.Operator;
            }
        }

        /// <summary>
        ///   The role Service; its Key is the role name stored in the database.
        /// </summary>
        public static MessageKey Service {
            get {
                return MessageKeys.Service;
            }
        }

        /// <summary>
        ///   The role SuperUser; its Key is the role name stored in the database.
        /// </summary>
        public static MessageKey SuperUser {
            get {
                return MessageKeys.SuperUser;
            }
        }

        /// <summary>
        ///   Provides fast access to resource names.
        /// </summary>
        public class ResourceNames {
            public const string Administrator = "Administrator";
            public const string Approver = "Approver";
            public const string AssayDeveloper = "AssayDeveloper";
            public const string Operator = "Operator";
            public const string Service = "Service";
            public const string SuperUser = "SuperUser";
        }

        /// <summary>
        ///   Provides access to all message keys.
        /// </summary>
        public class MessageKeys {
            private static MessageKey _Administrator;
            private static MessageKey _Approver;
            private static MessageKey _AssayDeveloper;
            private static MessageKey _Operator;
            private static MessageKey _Service;
            private static MessageKey _SuperUser;

            public static MessageKey Administrator {
                get {
                    return _Administrator;
                }
            }

            public static MessageKey Approver {
                get {
                    return _Approver;
                }
            }

            public static MessageKey AssayDeveloper {
                get {
                    return _AssayDeveloper;
                }
            }

            public static MessageKey Operator {
                get {
                    return _Operator;
                }
            }

            public static MessageKey Service {
                get {
                    return _Service;
                }
            }

            public static MessageKey SuperUser {
                get {
                    return _SuperUser;
                }
            }

            static MessageKeys() {
                _Administrator = new MessageKey(Roles.ResourceManager, ResourceNames.Administrator, 140000);
                _Approver = new MessageKey(Roles.ResourceManager, ResourceNames.Approver, 140001);
                _AssayDeveloper = new MessageKey(Roles.ResourceManager, ResourceNames.AssayDeveloper, 140002);
                _Operator = new MessageKey(Roles.ResourceManager, ResourceNames.Operator, 140003);
                _Service = new MessageKey(Roles.ResourceManager, ResourceNames.Service, 140004);
                _SuperUser = new MessageKey(Roles.ResourceManager, ResourceNames.SuperUser, 140005);
            }
        }
    }
}
