using System;

namespace Torraria.Domain.Payments
{
    //! Purchase information retrieved from a users receipt with PlayStore
    public class PlayStoreTransactionInfo
    {
        //! The Id of the order, martches to an PlayStore transaction id
        public Guid OrderId { get; set; }

        //! The product package name of the application used during the purchase 
        public string PackageName { get; set; }

        //! The product operation of the purchased product 
        public string PlayStoreProductId { get; set; }

        //! The receipt token from a successful purchase 
        public string Token { get; set; }
    }
}
