namespace Ident.Run.Dialogs
{
    /// <summary>
    /// Interaction logic for CyclerStatusPreviewView.xaml.
    /// </summary>
    public partial class CyclerStatusPreviewView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CyclerStatusPreviewView"/> class.
        /// </summary>
        public CyclerStatusPreviewView()
        {
            this.InitializeComponent();
        }
    }
}
