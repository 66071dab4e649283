/*
 * Builds the list items for the environment sticker screens and keeps no state between calls. One
 * method returns a fixed list of selectable sticker types. The other returns the order form: up to
 * three checkmark points, which a caller can exclude, followed by nine text fields prefilled from
 * an earlier request. All checkmark items come from the static helper, which tags them with the
 * CheckmarkPoints input type. That tag separates them from the text fields, whose FormInputType
 * names the individual field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torraria.Core.Features.EnvironmentSticker.ListItemModels;
using Torraria.Core.Features.EnvironmentSticker.ListItemModels.FormInput;
using Torraria.Core.Localization.Translations;
using Torraria.Domain.Models.EnvironmentSticker;
using Torraria.Domain.Models.EnvironmentSticker.Enum;

namespace Torraria.Core.Features.EnvironmentSticker.Factories
{
    internal sealed class EnvironmentStickerFormFactoryService : IEnvironmentStickerFormFactoryService
    {
        /// <summary>
        /// Returns a new list on each call with German, French and Swiss entries in that order; all
        /// three share one information address and differ only in type, display name and icon.
        /// </summary>
        public List<IEnvironmentStickerTypeListItem> GenerateStickerTypeListItems()
        {
            // Icons come from the shared TorrariaIcon set; the Swiss entry uses the Switzerland
            // vignette icon rather than a sticker icon.
            var germanEnvironmentStickerType = new EnvironmentStickerTypeListItem
            {
                StickerType = EnvironmentStickerType.German,
                MoreInformationUrl = "https://stickerinfo.example/milieusticker",
                StickerDisplayName = AppResources.German,
                StickerIcon = Dto.TorrariaIcon.EnvironmentStickerGermanGreen
            };
            var francEnvironmentStickerType = new EnvironmentStickerTypeListItem
            {
                StickerType = EnvironmentStickerType.French,
                MoreInformationUrl = "https://stickerinfo.example/milieusticker",
                StickerDisplayName = AppResources.French,
                StickerIcon = Dto.TorrariaIcon.EnvironmentStickerFrenchGreen
            };
            var swissEnvironmentStickerType = new EnvironmentStickerTypeListItem
            {
                StickerType = EnvironmentStickerType.Swiss,
                MoreInformationUrl = "https://stickerinfo.example/milieusticker",
                StickerDisplayName = AppResources.Swiss,
                StickerIcon = Dto.TorrariaIcon.VignetteSwitzerland
            };
            return new List<IEnvironmentStickerTypeListItem>
            {
                germanEnvironmentStickerType,
                francEnvironmentStickerType,
                swissEnvironmentStickerType
            };
        }

        /// <summary>
        /// The result order is fixed: the checkmark points that are not excluded, in the order
        /// fine, before 5 PM, over 100K delivered, then first name, last name, street, house
        /// number, extension, postcode, city, phone and email. An empty exclusion list gives 12
        /// items, and excluding OrderBefore5Pm gives 11. The exclusion list must not be null,
        /// because Contains is called on it directly.
        /// </summary>
        public List<IEnvironmentStickerFormInputListItem>
            GenerateFormFillListItems(OrderEnvironmentStickerRequest orderEnvironmentStickerRequest,
                List<EnvironmentStickerCheckmarkPointType> excludedCheckmarkPoints)
        {
            // A missing request is replaced by a fresh one so the Answer assignments below can
            // read its properties without a null check; each field then starts with whatever that
            // new request holds.
            if (orderEnvironmentStickerRequest is null)
            {
                orderEnvironmentStickerRequest = new OrderEnvironmentStickerRequest();
            }
            var formInputListItems = new List<IEnvironmentStickerFormInputListItem>();
            // Each checkmark point is checked on its own, so listing a point twice in the
            // exclusions has the same effect as listing it once, and values that match no point
            // are ignored.
            if (!excludedCheckmarkPoints.Contains(EnvironmentStickerCheckmarkPointType.UponPayingFine))
            {
                var avoidFinesCheckmarkPointListItem = GenerateCheckmarkPointFormInputListItem(
                    AppResources.EnvironmentStickerDescriptionAvoidAnyFines,
                    EnvironmentStickerCheckmarkPointType.UponPayingFine
                );
                formInputListItems.Add(avoidFinesCheckmarkPointListItem);
            }

            if (!excludedCheckmarkPoints.Contains(EnvironmentStickerCheckmarkPointType.OrderBefore5Pm))
            {
                var orderBefore5PmCheckmarkPointListItem = GenerateCheckmarkPointFormInputListItem(
                    AppResources.EnvironmentStickerDescriptionOrderBefore5Pm,
                    EnvironmentStickerCheckmarkPointType.OrderBefore5Pm
                );
                formInputListItems.Add(orderBefore5PmCheckmarkPointListItem);
            }

            if (!excludedCheckmarkPoints.Contains(EnvironmentStickerCheckmarkPointType.Over100KDelivered))
            {
                var over100KDeliveredCheckmarkPointListItem = GenerateCheckmarkPointFormInputListItem(
                    AppResources.EnvironmentStickerDescriptionOver100kDelivered,
                    EnvironmentStickerCheckmarkPointType.Over100KDelivered
                );
                formInputListItems.Add(over100KDeliveredCheckmarkPointListItem);
            }

            // The text fields always follow the checkmark points. Every one except the extension
            // sets IsRequired, and every field before the email uses the Next return key.
            var firstNameTextListItem = new EnvironmentStickerTextFormInputListItem
            {
                Title = AppResources.FirstName,
                Hint = AppResources.FirstNameHint,
                IsRequired = true,
                ReturnKeyType = Domain.Models.FormInputListItem.FormInputReturnKeyType.Next,
                Answer = orderEnvironmentStickerRequest.FirstName,
                FormInputType = EnvironmentStickerFormInputType.FirstName,
            };
            formInputListItems.Add(firstNameTextListItem);

            var lastNameTextListItem = new EnvironmentStickerTextFormInputListItem
            {
                Title = AppResources.LastName,
                Hint = AppResources.LastNameHint,
                IsRequired = true,
                ReturnKeyType = Domain.Models.FormInputListItem.FormInputReturnKeyType.Next,
                Answer = orderEnvironmentStickerRequest.LastName,
                FormInputType = EnvironmentStickerFormInputType.LastName,
            };
            formInputListItems.Add(lastNameTextListItem);

            // The street field is tagged with the Address input type even though its title and
            // source property are street name, so code that matches on FormInputType must look for
            // Address.
            var addressTextListItem = new EnvironmentStickerTextFormInputListItem
            {
                Title = AppResources.StreetName,
                Hint = AppResources.AddressHint,
                IsRequired = true,
                ReturnKeyType =
                    Domain.Models.FormInputListItem.FormInputReturnKeyType.Next,
                Answer = orderEnvironmentStickerRequest.StreetName,
                FormInputType = EnvironmentStickerFormInputType.Address,
            };
            formInputListItems.Add(addressTextListItem);

            // Digits only, with a numeric keyboard; any letter suffix of a house number goes in
            // the separate extension field below.
            var houseNumberTextListItem = new EnvironmentStickerTextFormInputListItem
            {
                Title = AppResources.HouseNumber,
                Hint = AppResources.HouseNumberHint,
                IsRequired = true,
                DecimalsOnly = true,
                KeyboardType = Domain.Models.FormInputListItem.FormInputKeyboardType.Numeric,
                ReturnKeyType = Domain.Models.FormInputListItem.FormInputReturnKeyType.Next,
                Answer = orderEnvironmentStickerRequest.HouseNumber,
                FormInputType = EnvironmentStickerFormInputType.HouseNumber,
            };
            formInputListItems.Add(houseNumberTextListItem);

            // This is the only text field that does not set IsRequired.
            var houseNumberExtensionTextListItem = new EnvironmentStickerTextFormInputListItem
            {
                Title = AppResources.HouseNumberExtension,
                Hint = AppResources.HouseNumberExtensionHint,
                ReturnKeyType = Domain.Models.FormInputListItem.FormInputReturnKeyType.Next,
                Answer = orderEnvironmentStickerRequest.HouseNumberExtension,
                FormInputType = EnvironmentStickerFormInputType.HouseNumberExtension,
            };
            formInputListItems.Add(houseNumberExtensionTextListItem);

            // Capitalizes every character typed, and the answer is prefilled from the request's
            // ZipCode.
            var postCodeTextListItem = new EnvironmentStickerTextFormInputListItem
            {
                Title = AppResources.Postcode,
                Hint = AppResources.PostCodeHint,
                IsRequired = true,
                CapitalizationType = Domain.Models.FormInputListItem.FormInputCapitalizationType.AllCharacters,
                ReturnKeyType = Domain.Models.FormInputListItem.FormInputReturnKeyType.Next,
                Answer = orderEnvironmentStickerRequest.ZipCode,
                FormInputType = EnvironmentStickerFormInputType.ZipCode,
            };
            formInputListItems.Add(postCodeTextListItem);

            var cityTextListItem = new EnvironmentStickerTextFormInputListItem
            {
                Title = AppResources.Residence,
                Hint = AppResources.CityHint,
                IsRequired = true,
                ReturnKeyType = Domain.Models.FormInputListItem.FormInputReturnKeyType.Next,
                Answer = orderEnvironmentStickerRequest.City,
                FormInputType = EnvironmentStickerFormInputType.City,
            };
            formInputListItems.Add(cityTextListItem);

            // Uses the numeric keyboard but, unlike the house number, does not set DecimalsOnly.
            var phoneNumberTextListItem = new EnvironmentStickerTextFormInputListItem
            {
                Title = AppResources.PhoneNumber,
                Hint = AppResources.PhoneNumberHint,
                IsRequired = true,
                KeyboardType = Domain.Models.FormInputListItem.FormInputKeyboardType.Numeric,
                ReturnKeyType = Domain.Models.FormInputListItem.FormInputReturnKeyType.Next,
                Answer = orderEnvironmentStickerRequest.PhoneNumber,
                FormInputType = EnvironmentStickerFormInputType.PhoneNumber,
            };
            formInputListItems.Add(phoneNumberTextListItem);

            // Last field of the form and the only one with the Default return key; it turns off
            // capitalization, spell checking and autocorrection so the address stays as typed.
            var emailAddressTextListItem = new EnvironmentStickerTextFormInputListItem
            {
                Title = AppResources.EmailAddress,
                Hint = AppResources.EmailAddressHint,
                IsRequired = true,
                KeyboardType =
                    Domain.Models.FormInputListItem.FormInputKeyboardType.EmailAddress,
                ReturnKeyType = Domain.Models.FormInputListItem.FormInputReturnKeyType.Default,
                CapitalizationType =
                    Domain.Models.FormInputListItem.FormInputCapitalizationType.None,
                SpellCheckingType =
                    Domain.Models.FormInputListItem.FormInputSpellCheckingType.No,
                AutoCorrectionType =
                    Domain.Models.FormInputListItem.FormInputAutoCorrectionType.No,
                Answer = orderEnvironmentStickerRequest.Email,
                FormInputType = EnvironmentStickerFormInputType.Email,
            };
            formInputListItems.Add(emailAddressTextListItem);
            // The caller gets a new list that it owns, and nothing is cached here.
            return formInputListItems;
        }

        /// <summary>
        /// Creates one checkmark item from its display text and point type. FormInputType is set to
        /// CheckmarkPoints in the object initializer after the constructor runs, so every checkmark
        /// item carries the same input type whatever point it shows.
        /// </summary>
        internal static EnvironmentStickerCheckmarkPointFormInputListItem GenerateCheckmarkPointFormInputListItem(
            string text, EnvironmentStickerCheckmarkPointType environmentStickerBulletPointType)
        {
            return new EnvironmentStickerCheckmarkPointFormInputListItem(text, environmentStickerBulletPointType)
            {
                FormInputType = EnvironmentStickerFormInputType.CheckmarkPoints
            };
        }
    }
}
