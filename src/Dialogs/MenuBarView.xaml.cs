using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using Ident.Resources;
using Qiagen.ApplicationFramework.Foundation.Utility.ContextHelp;
using Qiagen.ApplicationFramework.Internationalization;
using Qiagen.ApplicationFramework.Presentation.Commands;
using Qiagen.ApplicationFramework.Presentation.MVVM;
using Microsoft.Practices.Unity;

namespace Ident.Dialogs
{
    /// <summary>
    /// The main view that will be injected into a region.
    /// The code-behind class should be a thin as possible, to keep logic in the view-model.
    /// Note: Any code that is layout-specific belongs in the code-behind class (that is why we do not use a MVC here).
    /// </summary>
    public partial class MenuBarView : QiaViewBase, IMenuBarView
    {
        public MenuBarView()
        {
            InitializeComponent();
        }

        private MenuBarViewModel MenuBarViewModel
        {
            get
            {
                return (MenuBarViewModel)ViewModel;
            }
        }

        /// <summary>
        /// Builds the help menu in code when the menu loads, so the entries follow the commands the
        /// view-model created. It runs on the first Loaded only, so the menu gets one help menu.
        /// </summary>
        private void MenuLoaded(object sender, RoutedEventArgs e)
        {
            mainMenu.Loaded -= MenuLoaded;
            // Must match the view-model's check: with the help menu disabled, the commands read
            // below are never created and stay null.
            if (ConfigurationManipulator.EnableHelpMenu)
            {
                // The entries are cached by the view-model at construction, so help files are
                // listed once per view and not re-read here.
                MenuItem helpMenu = new MenuItem { Header = Ident.Resources.Labels.Menu_Help, };

                //Parse the WPF-Help-Commands and create the MenuItem
                foreach (KeyValuePair<HelpMenuEntry, QiagenCommand> next in MenuBarViewModel.HelpFileCommands)
                {
                    // Each help file gets its own command, enabled only while the license check
                    // has passed.
                    MenuItem helpFileMenuItem = new MenuItem
                                                    {
                                                        Header =StringFormatter.Format(CultureInfo.CurrentUICulture, Ident.Resources.Labels.Menu_HelpFile_lbl, next.Key.DisplayName),
                                                        Command = next.Value
                                                    };

                    helpMenu.Items.Add(helpFileMenuItem);
                }

                //Add a separator between the help-files and the about - menu item
                helpMenu.Items.Add(new Separator());

                // The license entry's can-execute reads the licensing configuration section, so it
                // is disabled when licensing is turned off.
                MenuItem miLicense = new MenuItem
                {
                    Header = Ident.Resources.Labels.Menu_Help_License,
                    Command = MenuBarViewModel.ShowLicenseDialog,
                };
                helpMenu.Items.Add(miLicense);

                //Add a separator between the license and the about - menu item
                helpMenu.Items.Add(new Separator());

                MenuItem miAbout = new MenuItem
                {
                    Header = Ident.Resources.Labels.Menu_Help_About,
                    Command = MenuBarViewModel.ShowAboutDialog,
                };
                helpMenu.Items.Add(miAbout);

                //Add the MenuItem to the Menu
                mainMenu.Items.Add(helpMenu);
            }
        }
    }
}
