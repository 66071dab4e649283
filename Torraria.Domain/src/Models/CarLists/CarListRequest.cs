/*
 * Identifies one car list by id and type and asks for one page of it, given a page number and an
 * item count per page.
 */
using System;
using Torraria.Dto.CarReports;

namespace Torraria.Domain.Models.CarLists
{
    public class CarListRequest
    {
        public Guid Id { get; set; }

        public CarListType Type { get; set; }

        public int PageNumber { get; set; }

        public int PageItemsCount { get; set; }
    }
}
