/*
 * Holds a vehicle's identification, description and image data and derives a combined
 * model-and-make label from it. AsDto copies the stored fields into a CarDto for use outside the
 * domain layer.
 */
using Torraria.Dto.CarReports;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Torraria.Domain.Models.CarReports
{
    public class Car
    {
        //! Unique ID
        public Guid CarId { get; set; }

        //! License plate number
        public string LicensePlateNumber { get; set; }

        //! Brand
        public string Brand { get; set; }

        //! Make
        public string? Make { get; set; }

        //! Model
        public string Model { get; set; }
        
        //! Construction year
        public int ConstructionYear { get; set; }
        
        //! SpotDate of the license plate number
        public DateTime SpotDate { get; set; }

        //! ImageUrl
        public string? ImageUrl { get; set; }

        //! ImageUrls
        public IEnumerable<string> ImageUrls { get; set; }

        //! Make and model
        public string ModelAndMake
        {
            get
            {
                // An empty Make counts as absent, the same as null, so it never leaves a dangling
                // separator. For example, Model "Golf" with Make "GTI" gives "Golf - GTI", while
                // Model "Golf" with Make "" gives "Golf".
                if (!string.IsNullOrEmpty(Make))
                    return $"{Model} - {Make}";

                return Model;
            }
        }

        //! Comment
        public string? Comment { get; set; }

        //! AutoTelexId of the vehcicle
        public string? AutoTelexId { get; set; }

        /// <summary>
        /// Each stored property is assigned one to one. The derived ModelAndMake label is not
        /// passed on; Make and Model travel separately instead.
        /// </summary>
        public CarDto AsDto()
        {
            return new CarDto
            {
                CarId = CarId,
                LicensePlateNumber = LicensePlateNumber,
                Brand = Brand,
                Make = Make,
                Model = Model,
                ConstructionYear = ConstructionYear,
                SpotDate = SpotDate,
                ImageUrl = ImageUrl,
                ImageUrls = ImageUrls,
                Comment = Comment,
                AutoTelexId = AutoTelexId
            };
        }
    }
}
