/*
 * Named list of cars with a Guid id and a CarListType; Cars has no initializer and stays null
 * until assigned.
 */
using System;
using System.Collections.Generic;
using Torraria.Domain.Models.CarReports;
using Torraria.Dto.CarReports;

namespace Torraria.Domain.Models.CarLists
{
    public class CarList
    {
        public Guid Id { get; set; }

        public string Title { get; set; }

        public CarListType ListType { get; set; }

        public IList<Car> Cars { get; set; }
    }
}
