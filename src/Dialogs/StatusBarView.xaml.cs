using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Diagnostics.CodeAnalysis;
using Qiagen.ApplicationFramework.Presentation.MVVM;

namespace Ident.Dialogs
{
    /// <summary>
    /// The main view that will be injected into a region.
    /// The code-behind class should be a thin as possible, to keep logic in the view-model.
    /// Note: Any code that is layout-specific belongs in the code-behind class (that is why we do not use a MVC here).
    /// </summary>
    public partial class StatusBarView : QiaViewBase, IStatusBarView
    {
        /// <summary>
        /// Only the layout is built here; the logout button has no handler or command in this view.
        /// </summary>
        public StatusBarView()
        {
            InitializeComponent();
        }
    }
}
