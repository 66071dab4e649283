/*
 * Converts parking spots into cluster items for the parking map, each a marker at the spot's
 * coordinates whose icon shows its display price, dropping spots whose coordinates don't parse.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Android.Gms.Maps.Model;
using Torraria.Domain.Models;
using Torraria.Droid.Views;
using Torraria.Droid.Views.Parking.Cluster;
using MvvmCross.Converters;
using Torraria.Core.Extensions;
using System.Linq;

namespace Torraria.Droid.Converters
{
    public class MapMarkersValueConverter : MvxValueConverter<List<ParkingSpot>, List<ClusterItem>>
    {
        protected override List<ClusterItem> Convert(List<ParkingSpot> value, Type targetType, object parameter, CultureInfo culture)
        {
            var result = new List<ClusterItem>();
            // Null or empty input yields an empty list rather than null.
            if (value.IsNullOrEmpty())
            {
                return result;
            }

            var uniqueDisplayPrices = value.Select(ps => ps.DisplayPrice).Distinct();

            // Spots with equal display prices share one bitmap, so icon rendering runs once per
            // distinct price.
            var priceToBitmap = new Dictionary<decimal, Android.Graphics.Bitmap>();
            foreach (var price in uniqueDisplayPrices)
            {
                priceToBitmap.Add(price, ParkingMarkerIconView.CreateBitmapFromView(price, false));
            }

            foreach (var ps in value)
            {
                // Any exception while building one spot's marker is swallowed, so that spot is
                // dropped and the rest still convert.
                try
                {
                    // Parsing uses the invariant culture, so 52.37 reads the same under a
                    // comma-decimal locale, and a spot is skipped if either coordinate fails.
                    if (double.TryParse(ps.Latitude, NumberStyles.Any,
                            CultureInfo.InvariantCulture, out var latitude)
                        && double.TryParse(ps.Longitude, NumberStyles.Any,
                            CultureInfo.InvariantCulture, out var longitude))
                    {
                        var marker = new MarkerOptions();
                        var latLng = new LatLng(latitude, longitude);
                        marker.SetPosition(latLng);
                        marker.SetIcon(BitmapDescriptorFactory.FromBitmap(priceToBitmap[ps.DisplayPrice]));

                        var clusterItem = new ClusterItem(ps.DisplayPrice, marker);
                        result.Add(clusterItem);
                    }
                }
                catch (Exception)
                {
                    // ignored
                }
            }

            return result;
        }
    }
}
