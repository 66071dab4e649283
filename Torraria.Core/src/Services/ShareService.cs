/*
 * Copies or shares text through the Xamarin.Essentials clipboard and share sheet. A car's link is
 * built by formatting Config.ShareReportUrl with the license plate in its default form.
 */
using System.Threading.Tasks;
using Acr.UserDialogs;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Domain.Extensions;
using Torraria.Domain.Models.CarReports;
using Torraria.Settings;
using Xamarin.Essentials;

namespace Torraria.Core.Services
{
    public class ShareService : IShareService
    {
        public async Task CopyCarLink(string licensePlateNumber)
        {
            var link = GetCarLink(licensePlateNumber);

            await CopyText(link);
        }

        public async Task CopyText(string text)
        {
            await Clipboard.SetTextAsync(text);
        }

        public async Task ShareCar(Car car)
        {
            var link = GetCarLink(car.LicensePlateNumber);

            // The localized template receives brand, model, construction year and link as format
            // arguments 0 to 3, in that order.
            var text = string.Format(AppResources.ShareSpotDescription, car.Brand, car.Model, car.ConstructionYear, link);

            await ShareText(text);
        }

        /// <summary>
        /// Both the copy and the share paths build the link here, so they give the same URL for the
        /// same plate.
        /// </summary>
        private static string GetCarLink(string licensePlateNumber)
        {
            return string.Format(Config.ShareReportUrl ,licensePlateNumber.AsDefaultLicensePlateNumber());
        }

        public async Task ShareText(string text)
        {
            await Share.RequestAsync(new ShareTextRequest
            {
                Text = text,
            });
        }
    }
}
