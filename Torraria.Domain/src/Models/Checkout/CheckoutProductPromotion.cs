using Torraria.Dto;

namespace Torraria.Domain.Models.Checkout
{
    /// <summary>
    /// One promotion row at checkout, with an optional action button.
    /// </summary>
    public class CheckoutProductPromotion
    {
        //! Title of the product promotion
        public string Title { get; set; }

        //! Subtitle of the product promotion
        public string? SubTitle { get; set; }

        //! Icon
        public TorrariaIcon Icon { get; set; }

        //! Text to show on the action button
        public string? ActionButtonText { get; set; }

        //! Url the action button will navigate to
        public string? ActionButtonNavigationUrl { get; set; }
    }
}
