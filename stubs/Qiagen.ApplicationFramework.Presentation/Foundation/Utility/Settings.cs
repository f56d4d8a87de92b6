// Stand-in for the application framework's global settings and observable collection.
namespace Qiagen.ApplicationFramework.Foundation.Utility.Settings
{
    using System.Configuration;
    using System.Globalization;

    /// <summary>
    /// Application-wide settings.
    /// </summary>
    public static class GlobalApplicationSettings
    {
        /// <summary>
        /// Gets the culture of the user interface: appSettings key "UserInterfaceCulture" when set,
        /// else the current UI culture.
        /// </summary>
        public static CultureInfo UserInterfaceCultureInfo
        {
            get
            {
                string name = ConfigurationManager.AppSettings["UserInterfaceCulture"];
                return string.IsNullOrEmpty(name) ? CultureInfo.CurrentUICulture : CultureInfo.GetCultureInfo(name);
            }
        }
    }
}

namespace Qiagen.ApplicationFramework.Foundation.Utility.Collections
{
    using System.Collections.ObjectModel;

    /// <summary>
    /// An observable collection.
    /// </summary>
    public class QiagenObservableCollection<T> : ObservableCollection<T>
    {
    }
}
