namespace Ident.Dialogs
{
   using Qiagen.ApplicationFramework.Presentation.MVVM;

   /// <summary>
   /// Interaction logic for CyclerStatusView.xaml.
   /// </summary>
   public partial class CyclerStatusView : ICyclerStatusView
   {
      /// <summary>
      /// Initializes a new instance of the <see cref="CyclerStatusView"/> class.
      /// </summary>
      public CyclerStatusView()
      {
         // Loads the XAML; the named layout root exists only after this call.
         this.InitializeComponent();
      }
   }
}
