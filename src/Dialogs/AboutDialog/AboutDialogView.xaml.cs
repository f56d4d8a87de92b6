using System.Windows;
using Qiagen.ApplicationFramework.Presentation.MVVM;

namespace Ident.Dialogs.AboutDialog
{
	/// <summary>
	/// This class is a container for the content of the AboutDialog.
	/// </summary>
	public partial class AboutDialogView : QiaViewBase, IAboutDialogView
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="AboutDialogView"/> class.
		/// </summary>
		public AboutDialogView()
		{
			this.InitializeComponent();
		}

		private void DgPlugins_OnLoaded(object sender,RoutedEventArgs e)
		{
			// Clears the selection the grid makes on load, so no plugin row shows as highlighted.
			dgPlugins.SelectedIndex = -1;
		}
	}
}
