/*
 * Code-behind for the main region view: it derives from QiaViewBase, implements IMainRegionView,
 * and its constructor only loads the XAML-defined content through InitializeComponent.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Runtime.CompilerServices;
using System.Windows.Media.Animation;
using System.Windows.Media.TextFormatting;
using System.Windows.Automation;
using Qiagen.ApplicationFramework.Presentation.MVVM;
using Qiagen.ApplicationFramework.Presentation.Environments;
using System.Windows.Media.Effects;
using System.Windows.Controls;
using Microsoft.Practices.Unity;

namespace Ident.Dialogs
{
    public partial class MainRegionView : QiaViewBase, IMainRegionView
    {
        public MainRegionView()
        {
            InitializeComponent();
        }
    }
}
