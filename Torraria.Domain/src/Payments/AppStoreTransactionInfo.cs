using System;

namespace Torraria.Domain.Payments
{
    //! Purchase information retrieved from a users receipt with AppStore
    public class AppStoreTransactionInfo
    {
        //! The Id of the order, martches to an AppStore transaction id
        public Guid OrderId { get; set; }

        //! The product operation of the purchased product 
        public string AppStoreProductId { get; set; }

        //! The base 64 encoded AppStore receipt from a successful purchase 
        public string Receipt { get; set; }
    }
}
