namespace Ident.Dialogs
{
   using System.Windows;

   using Qiagen.ApplicationFramework.Presentation.Environments;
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

      /// <summary>
      /// Activates the environment whose button was clicked.
      /// </summary>
      private void EnvironmentButton_Click(object sender, RoutedEventArgs e)
      {
         var environment = (IEnvironmentViewModel)((FrameworkElement)sender).DataContext;
         ((IEnvironmentSelectorViewModel)this.ViewModel).ActivateEnvironmentByKey(environment.ApplicationEnvironment.EnvironmentKey);
      }
   }
}
