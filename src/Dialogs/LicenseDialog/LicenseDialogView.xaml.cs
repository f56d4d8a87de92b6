using Qiagen.ApplicationFramework.Presentation.MVVM;

namespace Ident.Dialogs.LicenseDialog 
{
	/// <summary>
	/// This class is a container for the content of the LicenseDialog.
	/// </summary>
	public partial class LicenseDialogView : QiaViewBase, ILicenseDialogView
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="LicenseDialogView"/> class.
		/// </summary>
		public LicenseDialogView()
		{
			// This view has no code-behind logic; the layout comes entirely from the XAML.
			this.InitializeComponent();
		}
	}
}
