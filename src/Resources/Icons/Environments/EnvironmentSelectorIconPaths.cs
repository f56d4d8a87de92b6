/*
 * Supplies WPF resource URIs for the environment selector icons, covering six task areas with an
 * enabled, a disabled and an active image each. Every public getter returns a static readonly Uri
 * that is built once when the type initializes, so all callers share the same instances. The
 * strings use the "/Assembly;component/path" form, which WPF resolves against resources compiled
 * into the Ident.Resources assembly.
 */
namespace Ident.Resources.Icons.Environments
{
   using System;
   using System.Diagnostics.CodeAnalysis;

   /// <summary>
   /// "Centralized" definitions for icon URIs.
   /// </summary>
   [ExcludeFromCodeCoverage]
   public static class EnvironmentSelectorIconPaths
   {
      #region public members

      /// <summary>
      /// Gets element for process enabled icon uri.
      /// </summary>
      public static Uri ProcessEnabledIconUri
      {
         // Returns the shared field instead of creating a new Uri, so repeated reads cost nothing
         // and give the same object each time.
         get
         {
            return ProcessEnabledIconPath;
         }
      }

      /// <summary>
      /// Gets element for process disabled icon uri.
      /// </summary>
      public static Uri ProcessDisabledIconUri
      {
         get
         {
            return ProcessDisabledIconPath;
         }
      }

      /// <summary>
      /// Gets element for process active icon uri.
      /// </summary>
      public static Uri ProcessActiveIconUri
      {
         get
         {
            return ProcessActiveIconPath;
         }
      }

      /// <summary>
      /// Gets element for configuration enabled icon uri.
      /// </summary>
      public static Uri ConfigurationEnabledIconUri
      {
         // The configuration getters follow the same pattern, and their fields are declared in a
         // different order below. Declaration order does not matter, because all static fields are
         // set before any getter can run.
         get
         {
            return ConfigurationEnabledIconPath;
         }
      }

      /// <summary>
      /// Gets element for configuration disabled icon uri.
      /// </summary>
      public static Uri ConfigurationDisabledIconUri
      {
         get
         {
            return ConfigurationDisabledIconPath;
         }
      }

      /// <summary>
      /// Gets element for configuration active icon uri.
      /// </summary>
      public static Uri ConfigurationActiveIconUri
      {
         get
         {
            return ConfigurationActiveIconPath;
         }
      }

      /// <summary>
      /// Gets element for service enabled icon uri.
      /// </summary>
      public static Uri ServiceEnabledIconUri
      {
         // The service getters map each state to the matching ServiceTask image file.
         get
         {
            return ServiceEnabledIconPath;
         }
      }

      /// <summary>
      /// Gets element for service disabled icon uri.
      /// </summary>
      public static Uri ServiceDisabledIconUri
      {
         get
         {
            return ServiceDisabledIconPath;
         }
      }

      /// <summary>
      /// Gets element for service active icon uri.
      /// </summary>
      public static Uri ServiceActiveIconUri
      {
         get
         {
            return ServiceActiveIconPath;
         }
      }

      /// <summary>
      /// Gets element for development enabled icon uri.
      /// </summary>
      public static Uri DevelopmentEnabledIconUri
      {
         // The development getters return the DevelopmentTask images, and their fields are
         // declared enabled, disabled, active.
         get
         {
            return DevelopmentEnabledIconPath;
         }
      }

      /// <summary>
      /// Gets element for development disabled icon uri.
      /// </summary>
      public static Uri DevelopmentDisabledIconUri
      {
         get
         {
            return DevelopmentDisabledIconPath;
         }
      }

      /// <summary>
      /// Gets element for development active icon uri.
      /// </summary>
      public static Uri DevelopmentActiveIconUri
      {
         get
         {
            return DevelopmentActiveIconPath;
         }
      }
      /// <summary>
      /// The approval getters follow the same pattern as the getters above and return the
      /// ApprovalTask images.
      /// </summary>
      public static Uri ApprovalEnabledIconUri
      {
         get
         {
            return ApprovalEnabledIconPath;
         }
      }
      public static Uri ApprovalDisabledIconUri
      {
         get
         {
            return ApprovalDisabledIconPath;
         }
      }
      public static Uri ApprovalActiveIconUri
      {
         get
         {
            return ApprovalActiveIconPath;
         }
      }
      /// <summary>
      /// The archive getters return the ArchiveTask images; a new task area needs three fields and
      /// three getters added in the same way.
      /// </summary>
      public static Uri ArchiveEnabledIconUri
      {
         get
         {
            return ArchiveEnabledIconPath;
         }
      }
      public static Uri ArchiveDisabledIconUri
      {
         get
         {
            return ArchiveDisabledIconPath;
         }
      }
      public static Uri ArchiveActiveIconUri
      {
         get
         {
            return ArchiveActiveIconPath;
         }
      }
      #endregion public members

      #region private members
      /// <summary>
      /// Building a Uri does not check that the image exists. A misspelled file name or a missing
      /// resource only fails later, when WPF tries to load the image.
      /// </summary>
      private static readonly Uri ProcessActiveIconPath = new Uri("/Ident.Resources;component/Icons/Environments/EnvironmentSelector_ProcessTaskActive.png", UriKind.RelativeOrAbsolute);
      private static readonly Uri ProcessEnabledIconPath = new Uri("/Ident.Resources;component/Icons/Environments/EnvironmentSelector_ProcessTaskEnabled.png", UriKind.RelativeOrAbsolute);
      private static readonly Uri ProcessDisabledIconPath = new Uri("/Ident.Resources;component/Icons/Environments/EnvironmentSelector_ProcessTaskDisabled.png", UriKind.RelativeOrAbsolute);
      private static readonly Uri ServiceActiveIconPath = new Uri("/Ident.Resources;component/Icons/Environments/EnvironmentSelector_ServiceTaskActive.png", UriKind.RelativeOrAbsolute);
      private static readonly Uri ServiceEnabledIconPath = new Uri("/Ident.Resources;component/Icons/Environments/EnvironmentSelector_ServiceTaskEnabled.png", UriKind.RelativeOrAbsolute);
      private static readonly Uri ServiceDisabledIconPath = new Uri("/Ident.Resources;component/Icons/Environments/EnvironmentSelector_ServiceTaskDisabled.png", UriKind.RelativeOrAbsolute);
      private static readonly Uri ConfigurationActiveIconPath = new Uri("/Ident.Resources;component/Icons/Environments/EnvironmentSelector_ConfigurationTaskActive.png", UriKind.RelativeOrAbsolute);
      private static readonly Uri ConfigurationEnabledIconPath = new Uri("/Ident.Resources;component/Icons/Environments/EnvironmentSelector_ConfigurationTaskEnabled.png", UriKind.RelativeOrAbsolute);
      private static readonly Uri ConfigurationDisabledIconPath = new Uri("/Ident.Resources;component/Icons/Environments/EnvironmentSelector_ConfigurationTaskDisabled.png", UriKind.RelativeOrAbsolute);
      /// <summary>
      /// Each file name is built from the task area followed by Enabled, Disabled or Active, so a
      /// getter and its field must name the same area and state.
      /// </summary>
      private static readonly Uri DevelopmentEnabledIconPath = new Uri("/Ident.Resources;component/Icons/Environments/EnvironmentSelector_DevelopmentTaskEnabled.png", UriKind.RelativeOrAbsolute);
      private static readonly Uri DevelopmentDisabledIconPath = new Uri("/Ident.Resources;component/Icons/Environments/EnvironmentSelector_DevelopmentTaskDisabled.png", UriKind.RelativeOrAbsolute);
      private static readonly Uri DevelopmentActiveIconPath = new Uri("/Ident.Resources;component/Icons/Environments/EnvironmentSelector_DevelopmentTaskActive.png", UriKind.RelativeOrAbsolute);
      /// <summary>
      /// The approval fields use the same assembly prefix and folder as the others, so all icons
      /// live under Icons/Environments in Ident.Resources.
      /// </summary>
      private static readonly Uri ApprovalDisabledIconPath = new Uri("/Ident.Resources;component/Icons/Environments/EnvironmentSelector_ApprovalTaskDisabled.png", UriKind.RelativeOrAbsolute);
      private static readonly Uri ApprovalEnabledIconPath = new Uri("/Ident.Resources;component/Icons/Environments/EnvironmentSelector_ApprovalTaskEnabled.png", UriKind.RelativeOrAbsolute);
      private static readonly Uri ApprovalActiveIconPath = new Uri("/Ident.Resources;component/Icons/Environments/EnvironmentSelector_ApprovalTaskActive.png", UriKind.RelativeOrAbsolute);

      /// <summary>
      /// The archive fields are the last three entries, and each of them is read by exactly one
      /// public getter above.
      /// </summary>
      private static readonly Uri ArchiveDisabledIconPath = new Uri("/Ident.Resources;component/Icons/Environments/EnvironmentSelector_ArchiveTaskDisabled.png", UriKind.RelativeOrAbsolute);
      private static readonly Uri ArchiveEnabledIconPath = new Uri("/Ident.Resources;component/Icons/Environments/EnvironmentSelector_ArchiveTaskEnabled.png", UriKind.RelativeOrAbsolute);
      private static readonly Uri ArchiveActiveIconPath = new Uri("/Ident.Resources;component/Icons/Environments/EnvironmentSelector_ArchiveTaskActive.png", UriKind.RelativeOrAbsolute);
      #endregion private members
   }
}
