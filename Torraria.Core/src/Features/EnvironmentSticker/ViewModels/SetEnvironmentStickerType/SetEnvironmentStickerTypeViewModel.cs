/*
 * Lets the user pick an environment sticker type from a list and returns the choice to the screen
 * that navigated here. Initialize fills the list from the form factory service before the base
 * initialisation runs. The parameter carries nothing, and Prepare ignores it. Selecting an item
 * closes the view with a result holding that item, and Cancel closes it with a result holding
 * null. Callers tell a cancel from a choice by checking whether the item is null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torraria.Core.Features.EnvironmentSticker.Factories;
using Torraria.Core.Features.EnvironmentSticker.ListItemModels;
using Torraria.Core.Localization.Translations;
using Torraria.Core.ViewModels;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;

namespace Torraria.Core.Features.EnvironmentSticker.ViewModels.SetEnvironmentStickerType
{
    public sealed class SetEnvironmentStickerTypeViewModel : NavigationViewModel<
        SetEnvironmentStickerTypeViewModelParameter, SetEnvironmentStickerTypeViewModelResult>
    {
        private readonly IEnvironmentStickerFormFactoryService _environmentStickerFormFactoryService;
        
        public SetEnvironmentStickerTypeViewModel
        (
            IMvxLogProvider mvxLogProvider,
            IMvxNavigationService mvxNavigationService,
            IEnvironmentStickerFormFactoryService environmentStickerFormFactoryService) : 
                base(mvxLogProvider, mvxNavigationService)
        {
            _environmentStickerFormFactoryService = environmentStickerFormFactoryService;
            
            CancelCommand = new MvxAsyncCommand(Cancel);
            // The command's argument is the tapped list item, and it is passed unchanged into the
            // result.
            StickerTypeSelectedCommand = new MvxAsyncCommand<IEnvironmentStickerTypeListItem>(StickerTypeSelected);
        }
        
        private List<IEnvironmentStickerTypeListItem> _environmentStickerTypeListItems;
        public List<IEnvironmentStickerTypeListItem> EnvironmentStickerTypeListItems
        {
            get => _environmentStickerTypeListItems;
            // The setter is private, so only Initialize fills the list. Assigning the same list
            // instance raises no change notice.
            private set
            {
                if (Equals(EnvironmentStickerTypeListItems, value))
                    return;

                _environmentStickerTypeListItems = value;
                RaisePropertyChanged(() => EnvironmentStickerTypeListItems);
            }
        }

        public IMvxAsyncCommand<IEnvironmentStickerTypeListItem> StickerTypeSelectedCommand { get; }
        
        public IMvxAsyncCommand CancelCommand { get; }
        public string CancelLabel => AppResources.Cancel;

        public override Task Initialize()
        {
            SetEnvironmentStickerTypesListItems();
            return base.Initialize();
        }

        private void SetEnvironmentStickerTypesListItems()
        {
            var listItems = _environmentStickerFormFactoryService.GenerateStickerTypeListItems();
            EnvironmentStickerTypeListItems = listItems;
        }

        /// <summary>
        /// The parameter type has no members, so there is nothing to read.
        /// </summary>
        public override void Prepare(SetEnvironmentStickerTypeViewModelParameter parameter) { }
        
        private async Task StickerTypeSelected(IEnvironmentStickerTypeListItem environmentStickerTypeListItem)
        {
            await NavigationService.Close
            (
                this,
                new SetEnvironmentStickerTypeViewModelResult(environmentStickerTypeListItem)
            );
        }
        
        private async Task Cancel()
        {
            // A null item in the result is how cancellation is reported to the caller.
            await NavigationService.Close
            (
                this,
                new SetEnvironmentStickerTypeViewModelResult(null)
            );
        }
    }
}
