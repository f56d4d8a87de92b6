namespace Ident.Infrastructure.Resources
{
    /// <summary>
    /// Names of the image resources of the program.
    /// </summary>
    public static class Resource
    {
        /// <summary>
        /// The splash screen image: the name of a Resource item of the program's assembly, as
        /// System.Windows.SplashScreen expects it.
        /// </summary>
        public const string LoadingIcon = "Infrastructure/Resources/Loading.png";
    }
}
