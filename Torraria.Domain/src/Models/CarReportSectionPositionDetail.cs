namespace Torraria.Domain.Models
{
    /// <summary>
    /// Places a report section on screen and states whether it sits behind premium access.
    /// </summary>
    public class CarReportSectionPositionDetail
    {
        //! Is this part of the premium functionality?
        public bool IsPremium { get; set; }

        //! Number of sections needed to unlock this section
        public int NumberSections { get; set; }

        //! Section for the screens
        public int Section { get; set; }
    }
}
