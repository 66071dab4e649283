using Torraria.Domain.Payments;
using System;
using System.Collections.Generic;

namespace Torraria.Domain.Models.Orders
{
    /// <summary>
    /// A purchase for one license plate, with its lines and every payment attempt made for it.
    /// </summary>
    public class Order
    {
        //! Unique Order Id
        public Guid Id { get; set; }

        //! The license plate number of the order
        public string LicensePlateNumber { get; set; }

        //! The order lines
        public IEnumerable<OrderLine>? OrderLines { get; set; }

        //! The payment history
        public IEnumerable<PaymentInfo>? PaymentHistory { get; set; }
    }
}
