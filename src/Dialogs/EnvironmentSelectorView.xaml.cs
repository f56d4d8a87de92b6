namespace Ident.Dialogs
{
   using Qiagen.ApplicationFramework.Presentation.MVVM;

   /// <summary>
   /// Interaction logic for EnvironmentSelectorView.xaml.
   /// </summary>
   public partial class EnvironmentSelectorView : IEnvironmentSelectorView
   {
      /// <summary>
      /// Initializes a new instance of the <see cref="EnvironmentSelectorView"/> class.
      /// </summary>
      public EnvironmentSelectorView()
      {
         // Loads the XAML; the named layout root exists only after this call.
         this.InitializeComponent();
      }
   }
}
