/*
 * Chooses which screen to open for an order, based on the product codes on its order lines.
 * Total-cost-of-ownership lines are tried first, then kilometer-check lines. Each helper returns
 * whether it navigated, and a false result lets the next rule run. Orders with a tier product then
 * open the plus promotion screen, and all remaining orders open the car report for the order's
 * license plate. When the first cost-of-ownership lookup comes back empty, a second lookup is made
 * while a loading dialog is shown.
 */
using System.Linq;
using System.Threading.Tasks;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels.TorrariaPlusPromotions;
using Torraria.Core.ViewModels.KilometerChecks;
using Torraria.Core.ViewModels.TotalCostOfOwnershipPurchases;
using Torraria.Core.ViewModels.TotalCostOfOwnerships;
using Torraria.Domain.Models;
using Torraria.Domain.Models.CarReports;
using Torraria.Domain.Models.Orders;
using Torraria.Dto;
using Torraria.Services.Services.Contracts;
using MvvmCross.Navigation;

namespace Torraria.Core.Services
{
    public class PurchaseNavigationService : IPurchaseNavigationService
    {
        private readonly IMvxNavigationService _mvxNavigationService;
        private readonly IUserDialogService _userDialogService;
        private readonly ITotalCostOfOwnershipService _totalCostOfOwnershipService;
        private readonly IKilometerCheckService _kilometerCheckService;
        private readonly ICarReportNavigationService _carReportService;

        public PurchaseNavigationService(IMvxNavigationService mvxNavigationService, IUserDialogService userDialogService, ITotalCostOfOwnershipService totalCostOfOwnershipService, IKilometerCheckService kilometerCheckService, ICarReportNavigationService carReportService)
        {
            _mvxNavigationService = mvxNavigationService;
            _userDialogService = userDialogService;
            _totalCostOfOwnershipService = totalCostOfOwnershipService;
            _kilometerCheckService = kilometerCheckService;
            _carReportService = carReportService;
        }

        /// <summary>
        /// One order can match several rules. Example: lines "kilometer" and a tier code, with no
        /// kilometer check found, fall through to the promotion screen.
        /// </summary>
        public async Task ViewOrder(Order order)
        {
            if (order
                .OrderLines
                .Any(o => o.Code == "total_cost_of_ownership"))
            {
                if (await ViewTco(order))
                {
                    return;
                }
            }

            if (order
                .OrderLines
                .Any(o => o.Code == "kilometer"))
            {
                if (await ViewKmCheck(order))
                {
                    return;
                }
            }

            if (order
                .OrderLines
                .Any(o => ProductCodes.IsTorrariaTierProduct(o.Code)))
            {
                await _mvxNavigationService.Navigate<TorrariaPlusPromotionViewModel>();
            }
            else
            {
                await _carReportService.NavigateToCarReport(order.LicensePlateNumber);
            }
        }

        private async Task<bool> ViewTco(Order order)
        {
            var tcos = await _totalCostOfOwnershipService.GetTotalCostOfOwnerships(order.LicensePlateNumber);

            if (tcos == null || !tcos.Any())
            {
                // On a null or empty first result, the lookup is repeated with the extra flag set
                // to true. The loading indicator covers only that call, and finally hides it even
                // if the call throws.
                try
                {
                    _userDialogService.ShowLoading(AppResources.Loading);

                    tcos = await _totalCostOfOwnershipService.GetTotalCostOfOwnerships(order.LicensePlateNumber, true);
                }
                finally
                {
                    _userDialogService.HideLoading();
                }
            }

            // This condition holds for null as well as for a non-empty list. For null, tcos?.Count
            // is null rather than 1, so the purchases list screen opens. Only an empty list
            // returns false and lets ViewOrder go on.
            if (tcos == null || tcos.Any())
            {
                // Exactly one entry opens its form directly by Id; two or more open the list for
                // the plate.
                if (tcos?.Count == 1)
                {
                    var tco = tcos.FirstOrDefault();

                    await _mvxNavigationService.Navigate<TcoPurchaseFormFillViewModel, TcoPurchaseFormFillViewModelParameter>(new TcoPurchaseFormFillViewModelParameter(order.LicensePlateNumber, tco.Id));
                }
                else
                {
                    await _mvxNavigationService.Navigate<TcoPurchasesViewModel, TcoPurchasesViewModelParameter>(new TcoPurchasesViewModelParameter(order.LicensePlateNumber));
                }

                return true;
            }

            return false;
        }

        private async Task<bool> ViewKmCheck(Order order)
        {
            // A null result means no kilometer check is shown, so ViewOrder moves on to the next
            // rule.
            var kmCheck = await _kilometerCheckService.GetKilometerCheck(order);

            if (kmCheck != null)
            {
                await _mvxNavigationService.Navigate<KmCheckViewModel, KmCheckViewModelParameter>(new KmCheckViewModelParameter(kmCheck));

                return true;
            }

            return false;
        }
    }
}
