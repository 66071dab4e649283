// Stand-in for the device's geocoder (Xamarin.Essentials Geocoding, see stubs/Xamarin.Essentials): no geocoding
// service can be had, so addresses are looked up in what the backend's parking spots carry (their street, town and
// area): GET /geocode?address=... answers [{latitude, longitude, address}], best match first.
using System;
using System.Linq;

namespace Torraria.Backend
{
    static partial class Program
    {
        static void MapGeocoder(Action<string, string, Func<Call, object>> On)
        {
            On("GET", "/geocode", c => Market.Search(c.Q("address"))
                .Select(s => new { latitude = Market.Lat(s), longitude = Market.Lon(s), address = s.Location }).ToList());
        }
    }
}
