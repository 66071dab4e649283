/*
 * Turns an order into a purchase-history row using only its first order line and its first payment
 * entry. The Id is always copied. The other fields are filled only when both entries exist, and
 * the status text combines the payment date with the localized word for paid.
 */
using Torraria.Core.Extensions;
using Torraria.Core.Localization.Translations;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Domain.Models.Orders;
using Torraria.Dto;
using MvvmCross.ViewModels;
using System;
using System.Linq;

namespace Torraria.Core.ViewModels.ListItemModels
{
    public class PurchaseListItem : MvxNotifyPropertyChanged, IPurchaseListItem
    {
        public PurchaseListItem(Order order)
        {
            Id = order.Id;

            // If OrderLines or PaymentHistory is null, FirstOrDefault throws
            // ArgumentNullException.
            var orderLine = order.OrderLines.FirstOrDefault();
            var orderTransaction = order.PaymentHistory.FirstOrDefault();

            // When either entry is missing, only Id is set. The text fields stay null, CreatedOn
            // stays DateTime.MinValue and Icon keeps its default value.
            if (orderLine == null || orderTransaction == null)
                return;

            LicensePlateNumber = order.LicensePlateNumber;

            ProductName = orderLine.Name;

            CreatedOn = orderTransaction.CreatedOn;

            ProductCode = orderLine.Code;

            // Produces the date formatted by AsString, then a space, then the Paid resource
            // lowercased with the current culture.
            Status = CreatedOn.AsString() + " " + AppResources.Paid.ToLower();

            // The icon is chosen from the product code of the first order line.
            Icon = orderLine.Code.ToProductIcon();
        }

        string _licensePlateNumber;
        public string LicensePlateNumber { get => _licensePlateNumber; set => SetProperty(ref _licensePlateNumber, value); }

        string _productName;
        public string ProductName { get => _productName; set => SetProperty(ref _productName, value); }

        DateTime _createdOn;
        public DateTime CreatedOn
        {
            get => _createdOn;
            set { SetProperty(ref _createdOn, value); }
        }

        string _productCode;
        public string ProductCode { get => _productCode; set => SetProperty(ref _productCode, value); }

        string _status;
        public string Status { get => _status; set => SetProperty(ref _status, value); }

        TorrariaIcon _icon;
        public TorrariaIcon Icon { get => _icon; set => SetProperty(ref _icon, value); }

        Guid _id;
        public Guid Id { get => _id; set => SetProperty(ref _id, value); }
    }
}
