// Stand-in for the app's backend and its other servers (see Program.cs): car reports, PDFs,
// kilometer checks, cost of ownership and market valuations, built from data/vehicles.json.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Torraria.Dto;
using Torraria.Dto.CarReports;
using Torraria.Dto.CarReports.Cells;
using Torraria.Dto.CustomReportConfigurations;
using Torraria.Dto.KilometerCheck;
using Torraria.Dto.MarketValuation;
using Torraria.Dto.TotalCostOfOwnerships;

namespace Torraria.Backend
{
    sealed class Reading { public DateTime Date; public int Km; public bool Passed; public string Remarks; }
    /// <summary>The report's banner: its title and the tab it leads to (a key of Config.TabNameIndexMap; Parking shows over the tabs).</summary>
    sealed class Banner { public string Title, Tab; }

    /// <summary>One vehicle of data/vehicles.json.</summary>
    sealed class Vehicle
    {
        public string Plate, Make, Model, Edition, Type, Body, Color, Fuel, Transmission, EnergyLabel;
        public Dictionary<int, string> Editions = new();
        public int Gears, EngineCc, PowerKw, WeightKg, NewPrice, Co2, RoadTaxQuarter, Owners;
        public double Consumption;
        public bool Imported, Taxi, Stolen;
        public DateTime FirstAdmission, FirstAdmissionNl, ApkExpiry;
        public List<Reading> Odometer = new(), Apk = new();
        public Banner Banner;

        public Guid CarId => new(MD5.HashData(Encoding.UTF8.GetBytes(Plate)));
        public int Year => FirstAdmission.Year;
        public int LastKm => Odometer.Count == 0 ? 0 : Odometer[^1].Km;
        public bool OdometerLogical => Odometer.Zip(Odometer.Skip(1)).All(p => p.Second.Km >= p.First.Km);

        /// <summary>Today's value: 12 % a year off the new price, less for high mileage, in steps of 50.</summary>
        public int Value(int? km = null)
        {
            var age = (DateTime.UtcNow - FirstAdmission).TotalDays / 365.25;
            var mileage = Math.Clamp(1 - (km ?? LastKm) / 400000.0, 0.5, 1);
            return (int)Math.Round(NewPrice * Math.Pow(0.88, age) * mileage / 50) * 50;
        }

        /// <summary>The edition code the car has unless the user picked another: the option its edition name ends with.</summary>
        public int EditionCode => Editions.FirstOrDefault(e => Edition.EndsWith(e.Value)).Key;

        /// <summary>The car with its pictures (served by this stand-in under /images/; kept as paths, answers give them the request's address, see Pictures) and the code of the edition shown.</summary>
        public CarDto Car(UserData data, int? edition = null) => new()
        {
            CarId = CarId, ConstructionYear = Year, SpotDate = DateTime.UtcNow, LicensePlateNumber = Plate, Brand = Make, Make = Make, Model = Model,
            ImageUrl = $"/images/{Plate}-1.png", ImageUrls = new[] { 1, 2, 3 }.Select(i => $"/images/{Plate}-{i}.png").ToList(),
            AutoTelexId = (edition ?? EditionCode).ToString(CultureInfo.InvariantCulture),
            Comment = data.Comments.TryGetValue(Plate, out var c) ? c : string.Empty
        };
    }

    static class Vehicles
    {
        public static readonly List<Vehicle> All = Data.Load<List<Vehicle>>("vehicles.json");

        static Vehicles() => All.ForEach(v => v.Plate = Plates.Normalize(v.Plate));

        public static Vehicle Find(string plate) => All.FirstOrDefault(v => v.Plate == Plates.Normalize(plate));
    }

    static class Reports
    {
        public const string AdUnitAndroid = "/21775744923/torraria/android/carreport", AdUnitIos = "/21775744923/torraria/ios/carreport";
        static readonly CultureInfo Nl = new("nl-NL");
        public static string Euro(double amount) => amount.ToString("C", Nl);
        public static string Km(int km) => km.ToString("N0", Nl) + " km";

        /// <summary>
        /// Premium content is filled only when this user holds a paid premium report for the plate
        /// (never taken from the request); Torraria+ layouts only for a running subscription.
        /// </summary>
        public static CarReportDto Build(Vehicle v, UserData data, Store store, string editionCode, Guid? customReportId, string baseUrl = "")
        {
            var premium = data.Premium.Any(c => c.LicensePlateNumber == v.Plate);
            var tco = data.Tcos.LastOrDefault(t => t.LicensePlateNumber == v.Plate && t.TotalCostsIncludingFuel != null);
            var picked = int.TryParse(editionCode, out var code) && v.Editions.ContainsKey(code);
            var edition = v.Edition[..^v.Editions[v.EditionCode].Length] + v.Editions[picked ? code : v.EditionCode];

            T Cell<T>(T cell, string label, ReportDataType type, bool paid = false) where T : CarReportSectionCellDto
            {
                cell.Label = label; cell.ReportDataType = type; cell.IsPremiumContent = paid; cell.IsInPremiumReport = premium;
                return cell;
            }
            // Rows go out in the kinds that both report types render: a value row is a MultilineCell (the grouped
            // factory has no view for TextCell, DateCell or BooleanCell), so dates and yes/no come as text.
            CarReportSectionCellDto Text(string label, object value, ReportDataType type = ReportDataType.None, bool paid = false) =>
                Cell(new CarReportTextCellDto(CarReportCellType.MultilineCell) { Text = paid && !premium ? null : Convert.ToString(value, Nl) }, label, type, paid);
            CarReportSectionCellDto Date(string label, DateTime date, ReportDataType type, bool paid = false) => Text(label, date.ToString("d-M-yyyy"), type, paid);
            CarReportSectionCellDto Bool(string label, bool value, ReportDataType type, bool paid = false) => Text(label, value ? "Ja" : "Nee", type, paid);
            CarReportSectionCellDto Buy(string label, string product, ReportDataType type = ReportDataType.None) =>
                Cell(new CarReportProductButtonCellDto(CarReportCellType.ProductButtonCell) { ProductCode = product, ButtonText = $"{label} {Euro(store.Product(product)?.Price ?? 0)}" }, label, type);
            // The first row is the preview that a collapsed section shows.
            CarReportSectionDto Section(ReportSectionType type, string title, bool paid, params CarReportSectionCellDto[] cells) =>
                new() { ReportSectionType = type, Title = title, IsPremiumContent = paid, IsInPremiumReport = premium, CarReportCells = cells.ToList(), PreviewCell = cells.FirstOrDefault(),
                        SubTitle = $"{cells.Length} {(cells.Length == 1 ? "gegeven" : "gegevens")}" };

            // The newest odometer reading is free (the app shows it unlocked): its number and text go to everyone, not as paid.
            var history = v.Odometer.Select(r => (CarReportSectionCellDto)Cell(new CarReportOdometerHistoryCellDto { Date = r.Date, OdometerReading = premium || r == v.Odometer[^1] ? r.Km : 0, Text = premium || r == v.Odometer[^1] ? Reports.Km(r.Km) : null }, "Kilometerstand", ReportDataType.None, r != v.Odometer[^1]))
                .Concat(v.Apk.Select(a => Cell(new CarReportHistoryCellDto { Date = a.Date, Faulted = !a.Passed, Text = premium ? (a.Passed ? "APK goedgekeurd" : $"APK afgekeurd: {a.Remarks}") : null }, "APK", ReportDataType.None, true)))
                .OrderByDescending(c => ((CarReportHistoryCellDto)c).Date).ToArray();
            var sections = new List<CarReportSectionDto>
            {
                Section(ReportSectionType.QuickCheck, "Snelle check", false,
                    Date("APK vervaldatum", v.ApkExpiry, ReportDataType.ApkExpiryDate),
                    Text("Bouwjaar", v.Year, ReportDataType.ConstructionYear),
                    Text("Brandstof", v.Fuel, ReportDataType.FuelType),
                    Bool("Geïmporteerd", v.Imported, ReportDataType.IsImported),
                    Text("Aantal eigenaren", v.Owners, ReportDataType.NumberOfOwners, true),
                    Bool("Taxi geweest", v.Taxi, ReportDataType.IsTaxi, true),
                    Text("Dagwaarde", Euro(v.Value()), ReportDataType.ValueIndication, true)),
                Section(ReportSectionType.BasicInformation, "Basisgegevens", false,
                    Text("Merk", v.Make), Text("Model", v.Model), Text("Uitvoering", edition), Text("Kleur", v.Color),
                    Text("Carrosserie", v.Body), Text("Voertuigsoort", v.Type, ReportDataType.VehicleType),
                    Date("Eerste toelating", v.FirstAdmission, ReportDataType.FirstInternationalAdmission),
                    Date("Eerste toelating in Nederland", v.FirstAdmissionNl, ReportDataType.FirstNationalAdmission)),
                Section(ReportSectionType.TechnicalData, "Technische gegevens", false,
                    Text("Transmissie", v.Transmission, ReportDataType.Transmission), Text("Aantal versnellingen", v.Gears, ReportDataType.AmountOfGears),
                    Text("Cilinderinhoud", $"{v.EngineCc} cc", ReportDataType.EngineCapacity), Text("Vermogen", $"{v.PowerKw} kW ({Math.Round(v.PowerKw * 1.36)} pk)", ReportDataType.Power),
                    Text("Gewicht", $"{v.WeightKg} kg"), Cell(new CarReportTextCellDto(CarReportCellType.EnergyLabelCell) { Text = v.EnergyLabel }, "Energielabel", ReportDataType.EnergyLabel),
                    Text("Gemiddeld verbruik", $"{v.Consumption} l/100 km", ReportDataType.AverageFuelConsumption), Text("CO2-uitstoot", $"{v.Co2} g/km", ReportDataType.C02Emissions)),
                Section(ReportSectionType.History, "Historie", true, history),
                Section(ReportSectionType.ValueInformation, "Waarde", true,
                    Text("Nieuwprijs", Euro(v.NewPrice), ReportDataType.NewPrice), Text("Dagwaarde", Euro(v.Value()), ReportDataType.ExactPrice, true),
                    Text("Wegenbelasting per kwartaal", Euro(v.RoadTaxQuarter), ReportDataType.RoadTaxesPerQuarter)),
                Section(ReportSectionType.TheftCheck, "Diefstalcheck", false, Bool("Als gestolen opgegeven", v.Stolen, ReportDataType.None)),
                Section(ReportSectionType.OdometerCheck, "Kilometercheck", false, Buy("Controleer de kilometerstand", ProductCodes.Kilometer)),
                tco == null
                    ? Section(ReportSectionType.TotalCostOfOwnership, "Totale kosten", false, Buy("Bereken de kosten", ProductCodes.TotalCostOfOwnership, ReportDataType.TcoProductButton))
                    : Section(ReportSectionType.TotalCostOfOwnership, "Totale kosten", false, Text("Per maand zonder brandstof", Euro((double)tco.TotalCostsWithoutFuel)), Text("Per maand met brandstof", Euro((double)tco.TotalCostsIncludingFuel))),
                Section(ReportSectionType.MarketValuation, "Marktwaarde", false, Buy("Vraag de marktwaarde op", ProductCodes.MarketValuation)),
            };
            if (!premium)
            {
                sections.Add(Section(ReportSectionType.BuyPremium, "Premium rapport", false, Buy("Koop het Premium rapport", ProductCodes.Premium)));
                sections[^1].SectionType = CarReportSectionType.BuyPremium;
                // A free report carries an ad slot after the basic data, targeted on the car; Premium removes it.
                sections.Insert(2, new CarReportAdvertSectionDto
                {
                    SectionType = CarReportSectionType.Advertisement, Title = "Advertentie", DFPAdUnitIdAndroid = AdUnitAndroid, DFPAdUnitIdIOS = AdUnitIos,
                    RemoveAdText = "Advertenties verwijderen met Premium",
                    CustomTargets = new Dictionary<string, IList<string>> { ["make"] = new[] { v.Make }, ["model"] = new[] { v.Model }, ["fuel"] = new[] { v.Fuel }, ["year"] = new[] { v.Year.ToString() } }
                });
            }
            // The banner leads to the tab the vehicle data names (its click id names the tab, Config.TabNameIndexMap).
            sections.Add(new CarReportTorrariaBannerSectionDto
            {
                SectionType = CarReportSectionType.TorrariaBanner, Title = v.Banner.Title, ClickEventId = $"banner_tab_{v.Banner.Tab}",
                ImageUrl = $"{baseUrl}/images/banner-{v.Banner.Tab.ToLowerInvariant()}.png"
            });

            // A car that qualifies for an environment sticker gets the sticker product, which leads to the sticker choice.
            if (StickerEligible(v)) sections.Add(Section(ReportSectionType.Environment, "Milieusticker", false, Buy("Bestel een milieusticker", ProductCodes.EnvironmentalStickerGerman)));

            // A Torraria+ subscriber's own layout orders the sections and leaves out those it does not list.
            var layout = data.HasPlus ? data.CustomReports.FirstOrDefault(r => r.Id == customReportId) : null;
            if (layout?.ReportSections != null)
                sections = sections.Where(s => s.SectionType != CarReportSectionType.Standard || layout.ReportSections.Any(l => l.SectionType == s.ReportSectionType))
                    .OrderBy(s => layout.ReportSections.FirstOrDefault(l => l.SectionType == s.ReportSectionType)?.Position ?? int.MaxValue).ToList();
            for (var i = 0; i < sections.Count; i++) sections[i].PositionInReport = i;

            return new CarReportDto
            {
                IsPremiumReport = premium, ApkExpiryDate = v.ApkExpiry, CacheExpiryDate = DateTime.UtcNow.AddHours(12), IsTcoCheckPossible = true, IsKmCheckPossible = v.Odometer.Count > 0,
                Car = v.Car(data, picked ? code : null), CarReportSections = sections, EditionOptions = v.Editions,
                BuyPremiumButtonText = $"Koop Premium voor {Euro(store.Product(ProductCodes.Premium)?.Price ?? 0)}", PremiumBarTitle = premium ? "Premium rapport" : "Gratis rapport"
            };
        }

        /// <summary>Diesels from 2006 and petrol cars from 1993 on qualify for an environment sticker, other fuels always.</summary>
        public static bool StickerEligible(Vehicle v) => v.Fuel switch { "Diesel" => v.Year >= 2006, "Benzine" => v.Year >= 1993, _ => true };

        /// <summary>The report as a one-page PDF: title, then every section with its labels and values.</summary>
        public static byte[] Pdf(CarReportDto report)
        {
            var lines = new List<string> { $"Autorapport {report.Car.LicensePlateNumber.ToUpperInvariant()} - {report.Car.Make} {report.Car.Model}", "" };
            foreach (var s in report.CarReportSections.Where(s => s.CarReportCells.Count > 0))
            {
                lines.Add(s.Title);
                lines.AddRange(s.CarReportCells.Select(c => "    " + c.Label + ": " + c switch
                {
                    CarReportTextCellDto t => t.Text ?? "(Premium)",
                    CarReportDateCellDto d => d.Date?.ToString("d-M-yyyy") ?? "(Premium)",
                    CarReportBooleanCellDto b => b.Value == null ? "(Premium)" : b.Value.Value ? "ja" : "nee",
                    CarReportHistoryCellDto h => $"{h.Date:d-M-yyyy} {h.Text ?? "(Premium)"}",
                    CarReportProductButtonCellDto p => p.ButtonText,
                    _ => ""
                }));
            }
            static string Esc(string s) => new string(s.Select(ch => ch == '€' ? '\x80' : ch > 255 ? '?' : ch).ToArray()).Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
            var text = "BT /F1 9 Tf 40 810 Td 12 TL " + string.Concat(lines.Take(66).Select(l => $"({Esc(l)}) Tj T* ")) + "ET";
            var objects = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>", "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
                $"<< /Length {Encoding.Latin1.GetByteCount(text)} >>\nstream\n{text}\nendstream"
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (var i = 0; i < objects.Length; i++) { offsets.Add(Encoding.Latin1.GetByteCount(pdf.ToString())); pdf.Append($"{i + 1} 0 obj\n{objects[i]}\nendobj\n"); }
            var xref = Encoding.Latin1.GetByteCount(pdf.ToString());
            pdf.Append($"xref\n0 {objects.Length + 1}\n0000000000 65535 f \n").Append(string.Concat(offsets.Select(o => $"{o:D10} 00000 n \n")));
            pdf.Append($"trailer\n<< /Size {objects.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            return Encoding.Latin1.GetBytes(pdf.ToString());
        }

        /// <summary>Fills a paid (pending) check: the stated reading must not be below the last one on record.</summary>
        public static void KmCheck(KilometerCheckDto check, Vehicle v, KilometerCheckRequestDto request)
        {
            var km = request.MetricUnit == "m" ? (int)(request.Kilometers * 1.609344) : request.Kilometers;
            check.Kilometers = request.Kilometers;
            check.MetricUnit = request.MetricUnit;
            check.DateRequested = DateTime.UtcNow;
            check.IsLogical = v.OdometerLogical && km >= v.LastKm;
            check.Verdict = check.IsLogical ? "Logisch" : "Onlogisch";
            check.Explanation = !v.OdometerLogical ? "Eerder geregistreerde kilometerstanden lopen terug."
                : check.IsLogical ? $"De stand past bij de laatste registratie ({Km(v.LastKm)} op {v.Odometer[^1].Date:d-M-yyyy})."
                : $"De stand ligt onder de laatste registratie ({Km(v.LastKm)} op {v.Odometer[^1].Date:d-M-yyyy}).";
        }

        /// <summary>Monthly costs from the vehicle's data and the owner's answers.</summary>
        public static void Tco(TotalCostOfOwnershipDto tco, Vehicle v, TotalCostOfOwnershipRequestDto r)
        {
            var kmYear = r.ExpectedKilometersPerYear ?? 15000;
            var months = Math.Max(r.ExpectedPossessionOfCarInMonths ?? 48, 1);
            var now = v.Value(r.CurrentKilometers);
            var later = (int)(now * Math.Pow(0.88, months / 12.0) * Math.Clamp(1 - kmYear * months / 12.0 / 400000, 0.5, 1));
            var fuelPrice = v.Fuel switch { "Diesel" => 1.75m, "Elektriciteit" => 0.35m, _ => 1.95m };
            var perKm = v.Fuel == "Elektriciteit" ? 0.16m * fuelPrice : (decimal)v.Consumption / 100 * fuelPrice;
            tco.CurrentKilometers = r.CurrentKilometers;
            tco.ExpectedKilometersPerYear = kmYear;
            tco.ExpectedPossessionOfCarInMonths = months;
            tco.CurrentCarNumberOfMonthsInPossession = r.CurrentCarNumberOfMonthsInPossession;
            tco.CostsInsurance = Math.Round(25 + now / 1000m * 1.5m, 2);
            tco.CostsRoadTax = Math.Round(v.RoadTaxQuarter / 3m, 2);
            tco.CostsTires = Math.Round(kmYear / 40000m * 400 / 12, 2);
            tco.CostsMaintenance = Math.Round(30 + kmYear / 1000m * 4 + (DateTime.UtcNow.Year - v.Year) * 3, 2);
            tco.CostsWriteOff = Math.Round((decimal)(now - later) / months, 2);
            tco.TotalCostsWithoutFuel = tco.CostsInsurance + tco.CostsRoadTax + tco.CostsTires + tco.CostsMaintenance + tco.CostsWriteOff;
            tco.CostsFuel = Math.Round(kmYear / 12m * perKm, 2);
            tco.TotalCostsIncludingFuel = tco.TotalCostsWithoutFuel + tco.CostsFuel;
            tco.DateRequested = DateTime.UtcNow;
        }

        /// <summary>Fills a paid (pending) valuation: the car's value with its options, and similar adverts.</summary>
        public static void Valuation(MarketValuationDto valuation, Vehicle v, ConsumePendingMarketValuationRequestDto r, IEnumerable<Listing> adverts)
        {
            var options = new[] { r.AirConditioning, r.AlloyWheels, r.Navigation, r.LeatherUpholstery, r.XenonHeadLights, r.PanoramaRoof, r.ClimateControl, r.CruiseControl, r.ParkingSensors, r.TowBar }.Count(o => o == true);
            var best = v.Value(r.Mileage) * (1 + options * 0.01) * (r.DamagedVehicle == true ? 0.7 : 1) * (r.Nap == false ? 0.8 : 1);
            valuation.LicensePlateNumber = v.Plate;
            valuation.DateRequestedUtc = DateTime.UtcNow;
            valuation.BestSellingPrice = (int)Math.Round(best / 50) * 50;
            valuation.AggressiveSellingPrice = (int)Math.Round(best * 0.92 / 50) * 50;
            valuation.ExternalTurnoverRate = v.Year >= DateTime.UtcNow.Year - 6 ? 35 : 60;
            valuation.Vehicles = adverts.Where(a => a.Advert.Make == v.Make).Select(a => new MarketValuationVehicleDto
            {
                Id = a.Advert.Id, LicensePlateNumber = a.Advert.LicensePlateNumber, Make = a.Advert.Make, Model = a.Advert.Model, Value = a.Advert.ShowroomPrice ?? 0,
                YearConstruction = a.Advert.ConstructionYear ?? 0, Kilometers = a.Advert.OdometerReading ?? 0, AdvertisementUrl = a.ExternalLink, VehicleImageUrl = a.Advert.PhotoUrls?.FirstOrDefault(),
                DaysInStock = (int)(DateTime.UtcNow - (a.Advert.DateInAdvertisement ?? DateTime.UtcNow)).TotalDays
            }).ToList();
        }

        /// <summary>A new custom layout: every standard section and the quick-check cells, in report order.</summary>
        public static CustomReportDto NewCustomReport(Vehicle sample, UserData data, Store store)
        {
            var report = Build(sample, new UserData(), store, null, null);
            return new CustomReportDto
            {
                Id = Guid.NewGuid(), Title = "Mijn rapport",
                ReportSections = report.CarReportSections.Where(s => s.SectionType == CarReportSectionType.Standard)
                    .Select(s => new CustomReportSectionDto { SectionType = s.ReportSectionType, Title = s.Title, IsPremium = s.IsPremiumContent, Position = s.PositionInReport }).ToList(),
                QuickCheckCells = report.CarReportSections[0].CarReportCells
                    .Select((c, i) => new CustomReportQuickCheckCellDto { DataType = c.ReportDataType, Title = c.Label, IsPremium = c.IsPremiumContent, Position = i })
                    // The overview text switch of the quick check, which the app reads as one more cell (on when placed).
                    .Append(new CustomReportQuickCheckCellDto { DataType = ReportDataType.OverviewText, Title = "Overzichtstekst", Position = 0 }).ToList()
            };
        }
    }
}
