// Stand-in for Firebase Remote Config's server (see Program.cs for the rest of the backend stand-in): serves the
// values of data/remote-config.json in the shape of Firebase's fetch call ({"entries": {key: string}, "state": ...}),
// which the Firebase stand-in in stubs/Android fetches from FIREBASE_REMOTE_CONFIG_URL. A date written "now+Nd" or
// "now-Nd" is that many days from the moment it is served, so the time-boxed promotion stays current. The checkout
// data reads the active purchase promotions from the same values.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Torraria.Dto;
using Torraria.Dto.Checkout;
using Torraria.Dto.Orders;

namespace Torraria.Backend
{
    static partial class Program
    {
        /// <summary>The remote values, each a settings class's JSON, with relative dates made absolute.</summary>
        static Dictionary<string, JToken> RemoteValues()
        {
            var values = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data", "remote-config.json")));
            values.Remove("_comment");
            foreach (var date in values.Descendants().OfType<JValue>().Where(v => v.Type == JTokenType.String && Regex.IsMatch((string)v.Value, @"^now[+-]\d+d$")).ToList())
                date.Value = DateTime.UtcNow.AddDays(int.Parse(((string)date.Value)[3..^1])).ToString("o");
            return values.Properties().ToDictionary(p => p.Name, p => p.Value);
        }

        /// <summary>Checkout promotions: the running purchase promotion of the product (remote values), and Torraria+ for a premium report without it.</summary>
        static List<CheckoutProductPromotionDto> CheckoutPromotions(ProductDto product, bool hasPlus)
        {
            var promotions = new List<CheckoutProductPromotionDto>();
            var now = DateTime.UtcNow;
            if (RemoteValues().TryGetValue("ProductsPurchasePromotionsConfig", out var config))
                promotions.AddRange(config["products"]?.Where(p => (string)p["product_code"] == product.Code && (DateTime)p["start_date"] < now && (DateTime)p["end_date"] > now)
                    .Select(p => new CheckoutProductPromotionDto { Title = (string)p["title"], SubTitle = "Geldig tot " + ((DateTime)p["end_date"]).ToString("d MMMM", new System.Globalization.CultureInfo("nl-NL")), Icon = TorrariaIcon.Calendar }) ?? Enumerable.Empty<CheckoutProductPromotionDto>());
            if (ProductCodes.IsSinglePremiumReportProduct(product.Code) && !hasPlus)
                promotions.Add(new CheckoutProductPromotionDto { Title = "Goedkoper met Torraria+", SubTitle = "Met Torraria+ koop je Premium rapporten met korting.", Icon = TorrariaIcon.PremiumBadge });
            return promotions;
        }

        static void MapRemoteConfig(Action<string, string, Func<Call, object>> On)
        {
            On("POST", "/v1/projects/{project}/namespaces/firebase:fetch", c => new
            {
                entries = RemoteValues().ToDictionary(v => v.Key, v => v.Value.ToString(Formatting.None)), state = "UPDATE", templateVersion = "1"
            });
        }
    }
}
