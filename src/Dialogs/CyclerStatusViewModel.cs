/*
 * Keeps one cycler status preview per cycler position and rebuilds that set whenever the view
 * model is activated or an InstrumentUpdatedEvent arrives. ConfigureCyclerStatusIcons loads the
 * cyclers, from the live service or from the management cache once a persistence failure has been
 * recorded. It passes each cycler to UpdateCyclerStatusPreviewViewModels and then raises a change
 * notification for CyclerEnvironmentsGroup. The event subscription is added in OnPrepare and
 * removed in OnRelease, so event-driven refreshes happen only between those two calls. For each
 * position, a preview is created when none exists, replaced when the serial number differs, or
 * otherwise only gets its name copied.
 */
namespace Ident.Dialogs
{
   using System;
   using System.Collections.Generic;

   using Ident.Configuration;
   using Ident.Infrastructure.Interfaces;
   using Ident.Infrastructure.Services;
   using Ident.Infrastructure.TransferObjects;
   using Ident.Infrastructure.Utility;
   using Ident.Resources.Icons.Environments;
   using Ident.Run.Dialogs;

   using Microsoft.Practices.Composite;
   using Microsoft.Practices.Composite.Events;
   using Microsoft.Practices.Unity;

   using Qiagen.ApplicationFramework.Foundation.Exceptions;
   using Qiagen.ApplicationFramework.Foundation.Utility;
   using Qiagen.ApplicationFramework.Presentation.MVVM;
   using System.Linq;

   /// <summary>
   /// ViewModel for cycler status dialog in the main view (MainWindowManagedByCompositeFramework).
   /// </summary>
   public class CyclerStatusViewModel : ViewModelBase, ICyclerStatusViewModel
   {
      private readonly IConnectedCyclerManagement _connectedCyclerManagement;
      private readonly IEventAggregator _eventAggregator;
      /// <summary>
      /// Holds at most one preview per cycler position, because a preview is added only when its
      /// position is free or after the previous one at that position was removed.
      /// </summary>
      private readonly List<ICyclerStatusPreviewViewModel> _cyclerStatusPreviewViewModels;
      private readonly ISystemConstantsService _systemConstantsService;

      /// <summary>
      /// Initializes a new instance of the <see cref="CyclerStatusViewModel"/> class.
      /// </summary>
      /// <param name="container">The unity container.</param>
      /// <param name="connectedCyclerManagement">The cycler management.</param>
      /// <param name="eventAggregator">The event aggregator.</param>
      /// <param name="systemConstantsService">The RGQ Constants Service</param>
      public CyclerStatusViewModel(IUnityContainer container, IConnectedCyclerManagement connectedCyclerManagement,
                                   IEventAggregator eventAggregator, ISystemConstantsService systemConstantsService) : base(container)
      {
         _cyclerStatusPreviewViewModels = new List<ICyclerStatusPreviewViewModel>();
         DisplayName = "CyclerStatus";
         _connectedCyclerManagement = connectedCyclerManagement;
         _eventAggregator = eventAggregator;
         this._systemConstantsService = systemConstantsService;
      }



      /// <summary>
      /// Gets or sets the cycler environment view model collection.
      /// </summary>
      public IEnumerable<ICyclerStatusPreviewViewModel> CyclerEnvironmentsGroup
      {
         get
         {
            // Sorting happens on every read, so display order follows Position even though
            // replaced previews are appended at the end of the list.
            return _cyclerStatusPreviewViewModels.OrderBy(cycler => cycler.Cycler.Position);
         }
      }

      /// <summary>
      /// Configures status icons
      /// </summary>
      public void ConfigureCyclerStatusIcons()
      {
         List<CyclerTO> allCyclers = null;
         try
         {
            // Once a persistence failure has been flagged, later refreshes skip the service call
            // and read only the cache.
            if (PersistenceExceptionHelper.IsPersistenceExceptionThrown)
            {
               allCyclers = _connectedCyclerManagement.AllCachedCyclers;
            }
            else
            {
               allCyclers = _connectedCyclerManagement.GetAllCyclerPositions();
            }

            foreach (CyclerTO oCycler in allCyclers)
            {
               UpdateCyclerStatusPreviewViewModels(oCycler);
            }
         }
         catch (PersistenceException oException)
         {
            // Only in this case are the cached cyclers used and the flag set; the finally loop
            // then applies that cached list.
            if (oException.IsOrContainsExceptionOfType<PersistenceException>())
            {
               allCyclers = _connectedCyclerManagement.AllCachedCyclers;
               PersistenceExceptionHelper.IsPersistenceExceptionThrown = true;
            }
         }
         finally
         {
            // The finally block runs on every path, and after a caught persistence failure it is
            // the only place the cached cyclers reach the previews.
            foreach (CyclerTO oCycler in allCyclers)
            {
               UpdateCyclerStatusPreviewViewModels(oCycler);
            }
         }
         // A notification is needed because the property has no backing collection that raises its
         // own events; bindings must read the ordered sequence again.
         this.OnPropertyChanged("CyclerEnvironmentsGroup");
      }

      /// <summary>
      /// OnActivate event handler
      /// </summary>
      protected override void OnActivate()
      {
         base.OnActivate();
         ConfigureCyclerStatusIcons();
      }

      /// <summary>
      /// Prepare event handler
      /// </summary>
      protected override void OnPrepare()
      {
         base.OnPrepare();
         // This subscription is paired with the Unsubscribe in OnRelease; without it the released
         // view model would keep reloading on every instrument update.
         this._eventAggregator.GetEvent<InstrumentUpdatedEvent>().Subscribe(OnInstrumentUpdated);
      }

      /// <summary>
      /// Release event handler
      /// </summary>
      protected override void OnRelease()
      {
         base.OnRelease();
         this._eventAggregator.GetEvent<InstrumentUpdatedEvent>().Unsubscribe(OnInstrumentUpdated);
      }

      /// <summary>
      /// Handles the <see cref="InstrumentUpdatedEvent"/>
      /// </summary>
      /// <param name="obj">Does not provide any additional information.</param>
      private void OnInstrumentUpdated(InstrumentUpdatedEventArgs obj)
      {
         // The event arguments are ignored, and every update triggers a full reload of all
         // cyclers.
         ConfigureCyclerStatusIcons();
      }

      /// <summary>
      /// Updates CyclerEnvironmentPreviewViewModel collection with new cyclers.
      /// </summary>
      /// <param name="updatedCycler">The updated cycler.</param>
      private void UpdateCyclerStatusPreviewViewModels(CyclerTO updatedCycler)
      {
         // tradeoff because of adding a cycler without a serialnumber
         string serialNumber = !String.IsNullOrEmpty(updatedCycler.SerialNumber) ? updatedCycler.SerialNumber : Guid.NewGuid().ToString();
         // The chosen value is written back to the transfer object so the comparison below and the
         // stored preview use it. If an incoming cycler still has no serial number, a fresh GUID
         // never equals the stored one, so its preview is replaced on that refresh.
         updatedCycler.SerialNumber = serialNumber;

         // Position is the key that identifies a preview; the serial number only decides whether
         // an existing preview is replaced.
         if (!this._cyclerStatusPreviewViewModels.Any(m => m.Cycler.Position == updatedCycler.Position))
         {
            ICyclerStatusPreviewViewModel cyclerStatusPreviewViewModel = Container.Resolve<ICyclerStatusPreviewViewModel>();

            // The sequence is Initialize with the cycler, add to the list, Prepare with the scoped
            // region manager, then Activate. The replacement branch below repeats the same
            // sequence.
            cyclerStatusPreviewViewModel.Initialize(updatedCycler);
            _cyclerStatusPreviewViewModels.Add(cyclerStatusPreviewViewModel);
            cyclerStatusPreviewViewModel.Prepare(ScopedRegionManager);
            cyclerStatusPreviewViewModel.Activate();
         }
         else
         {
            ICyclerStatusPreviewViewModel cyclerStatusPreviewViewModel = this._cyclerStatusPreviewViewModels.First(m => m.Cycler.Position == updatedCycler.Position);

            // exchange, remove and add new cycler for position
            if (cyclerStatusPreviewViewModel.Cycler.SerialNumber != updatedCycler.SerialNumber)
            {
               // The old preview is disposed before it leaves the list, so it can release its
               // resources while it is still reachable.
               cyclerStatusPreviewViewModel.Dispose();
               this._cyclerStatusPreviewViewModels.Remove(cyclerStatusPreviewViewModel);

               ICyclerStatusPreviewViewModel newCyclerStatusPreviewViewModel = Container.Resolve<ICyclerStatusPreviewViewModel>();
               newCyclerStatusPreviewViewModel.Initialize(updatedCycler);
               this._cyclerStatusPreviewViewModels.Add(newCyclerStatusPreviewViewModel);
               newCyclerStatusPreviewViewModel.Prepare(ScopedRegionManager);
               newCyclerStatusPreviewViewModel.Activate();
            }
            else
            {
               // only update Properties that can be changed
               cyclerStatusPreviewViewModel.Cycler.CyclerName = updatedCycler.CyclerName;
            }
         }
      }
   }
}
