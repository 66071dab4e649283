using Torraria.Domain.Models.CarReports;
using Torraria.Dto.CarReports;
using System;

namespace Torraria.Domain.Models
{
    /// <summary>
    /// A car the user follows, with the date its ApkKeuring runs out.
    /// </summary>
    public class MyCar
    {
        //! The unique identifier of the car
        public Guid Id { get; set; }

        //! The car
        public Car? Car { get; set; }

        //! The expiry date of the ApkKeuring
        public DateTime? ApkExpiryDate { get; set; }
    }
}
