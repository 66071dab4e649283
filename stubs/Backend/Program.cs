// Stand-in for the app's backend (Config.ApiBaseUrl, Azure Functions style routes under /api/) and
// its other servers: the Automarkt and sticker-eligibility functions host, the sticker order host,
// the report PDF host and Cloudinary's upload API. None of them can be had, so this one program
// answers for all of them on 127.0.0.1, keeping devices, accounts and each user's data in memory
// (and in backend.json of the folder given after the port, loaded at the next start) and building
// car reports from data/vehicles.json. Payments stay unpaid.
//
// Start:  dotnet run --project stubs/Backend -- 5080 [folder]      (the port; 5080 when left out)
// Point the app at it (read where each URL is defined):
//   TORRARIA_API_BASE_URL=http://127.0.0.1:5080/api/            TORRARIA_PDF_BASE_URL=http://127.0.0.1:5080
//   TORRARIA_FUNCTIONS_BASE_URL=http://127.0.0.1:5080/api/      TORRARIA_STICKER_ORDER_BASE_URL=http://127.0.0.1:5080/api/
//   CLOUDINARY_UPLOAD_URL=http://127.0.0.1:5080/v1_1/YOUR_CLOUD_NAME/image/upload   (read by stubs/CloudinaryDotNet)
// Verification codes for accounts are printed on this program's console.
// No voucher is valid and payments stay unpaid (only a test's own Store.Pay makes an order paid).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Torraria.Dto;
using Torraria.Dto.Account;
using Torraria.Dto.AccountUpdate;
using Torraria.Dto.Automarkt;
using Torraria.Dto.Bundles;
using Torraria.Dto.CarReports;
using Torraria.Dto.Checkout;
using Torraria.Dto.CustomReportConfigurations;
using Torraria.Dto.DeviceRegistration;
using Torraria.Dto.EnvironmentStickers;
using Torraria.Dto.KilometerCheck;
using Torraria.Dto.Login;
using Torraria.Dto.MarketValuation;
using Torraria.Dto.NewsFeed;
using Torraria.Dto.Orders;
using Torraria.Dto.Parking;
using Torraria.Dto.Parking.ParkingPromotions;
using Torraria.Dto.Parking.UluDtos;
using Torraria.Dto.Payments;
using Torraria.Dto.Payments.VoucherCode;
using Torraria.Dto.PushNotifications;
using Torraria.Dto.Subscriptions;
using Torraria.Dto.TotalCostOfOwnerships;
using Torraria.Dto.VehicleData;

namespace Torraria.Backend
{
    /// <summary>A refused request: the status and the message the app shows (ErrorMessageDto).</summary>
    sealed class Refusal : Exception
    {
        public readonly int Status;
        public Refusal(int status, string message) : base(message) => Status = status;
    }

    /// <summary>One request: its body, query and the device, account and data it belongs to.</summary>
    sealed class Call
    {
        public readonly HttpContext Http;
        public readonly Store S;
        readonly string _body;

        public Call(HttpContext http, string body, Store store) { Http = http; _body = body; S = store; }

        public T Body<T>()
        {
            try { return JsonConvert.DeserializeObject<T>(_body ?? "") ?? throw new Refusal(400, "Er zijn geen gegevens ontvangen."); }
            catch (JsonException) { throw new Refusal(400, "De gegevens zijn niet leesbaar."); }
        }
        public string Q(string name) => Http.Request.Query[name].FirstOrDefault();
        string Header(string name) => Http.Request.Headers[name].FirstOrDefault();
        public string BaseUrl => $"{Http.Request.Scheme}://{Http.Request.Host}";

        /// <summary>The device of X-Device-Token. A token it does not know (it forgets all on restart unless given a folder) starts a fresh device.</summary>
        public Device Device
        {
            get
            {
                var token = Header("X-Device-Token");
                if (string.IsNullOrEmpty(token)) throw new Refusal(401, "Dit apparaat is niet geregistreerd.");
                if (!S.Devices.TryGetValue(token, out var device)) S.Devices[token] = device = new Device { Token = token };
                return device;
            }
        }

        /// <summary>The signed-in account of X-Torraria-Token, or null.</summary>
        public Account Account => S.Sessions.TryGetValue(Header("X-Torraria-Token") ?? "", out var account) ? account : null;
        public Account SignedIn => Account ?? throw new Refusal(401, "Je bent niet ingelogd.");
        public UserData Data => Account?.Data ?? Device.Data;
        public Vehicle Vehicle(string plate) => Vehicles.Find(plate) ?? throw new Refusal(404, "Kenteken niet gevonden.");
    }

    /// <summary>
    /// A car's pictures are kept as paths (/images/…) and go out at the address the request came to, as the port
    /// changes between starts.
    /// </summary>
    sealed class Pictures : JsonConverter<CarDto>
    {
        readonly string _base;
        public Pictures(string baseUrl) => _base = baseUrl;
        string At(string url) => url?.StartsWith('/') == true ? _base + url : url;
        public override bool CanRead => false;
        public override CarDto ReadJson(JsonReader reader, Type type, CarDto existing, bool hasExisting, JsonSerializer serializer) => throw new NotSupportedException();
        public override void WriteJson(JsonWriter writer, CarDto car, JsonSerializer serializer)
        {
            var json = JObject.FromObject(car);
            (json["image_url"], json["image_urls"]) = (At(car.ImageUrl), new JArray(car.ImageUrls?.Select(At) ?? Enumerable.Empty<string>()));
            json.WriteTo(writer);
        }
    }

    static partial class Program
    {
        static readonly object Done = new Dictionary<string, object>();
        static readonly List<NewsArticle> News = Data.Load<List<NewsArticle>>("news.json");

        static string NewToken() => Convert.ToHexString(RandomNumberGenerator.GetBytes(24)).ToLowerInvariant();
        static string Hash(string password) => Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(password ?? "")));

        static IResult Json(object value, int status = 200, string baseUrl = "") => Results.Content(JsonConvert.SerializeObject(value, new Pictures(baseUrl)), "application/json", Encoding.UTF8, status);

        public static void Main(string[] args)
        {
            var port = args.Length > 0 && int.TryParse(args[0], out var p) ? p : 5080;
            var app = Build(port, args.Length > 1 ? Store.Open(args[1]) : new Store());
            Console.WriteLine($"Torraria backend stand-in on http://127.0.0.1:{port} (API under /api/, PDF under /kenteken/)");
            app.Run();
        }

        /// <summary>The stand-in on 127.0.0.1:port over the given state: Main's, or a test's own (Tests start it in their process).</summary>
        internal static WebApplication Build(int port, Store store)
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
            builder.WebHost.UseUrls($"http://127.0.0.1:{port}");
            builder.Logging.ClearProviders();
            var app = builder.Build();
            app.Use(async (http, next) => { await next(); Console.WriteLine($"{http.Request.Method} {http.Request.Path}{http.Request.QueryString} -> {http.Response.StatusCode}"); });

            void On(string verb, string path, Func<Call, object> handler) => app.MapMethods(path, new[] { verb }, async (HttpContext http) =>
            {
                string body;
                using (var reader = new StreamReader(http.Request.Body)) body = await reader.ReadToEndAsync();
                try
                {
                    object result;
                    var call = new Call(http, body, store);
                    lock (store) try { result = handler(call); } finally { store.Save(); }
                    return result as IResult ?? Json(result, baseUrl: call.BaseUrl);
                }
                catch (Refusal r)
                {
                    return Json(new ErrorMessageDto { ErrorCode = r.Status, ErrorDescription = r.Message }, r.Status);
                }
            });

            MapAccounts(On);
            MapCars(On);
            MapPurchases(On);
            MapParking(On);
            MapMarket(On);
            MapReportMedia(On);
            MapRemoteConfig(On);
            MapPages(app, store);
            MapPush(On);
            MapGeocoder(On);
            return app;
        }

        // ---- devices and accounts ----

        static void MapAccounts(Action<string, string, Func<Call, object>> On)
        {
            On("POST", "/api/RegisterDevice", c =>
            {
                var device = new Device { Token = NewToken(), Info = c.Body<DeviceInfoDto>() };
                c.S.Devices[device.Token] = device;
                return new DeviceRegistrationResponseDto { AuthToken = device.Token };
            });
            On("POST", "/api/RegisterAzureNotificationHubDevice", c => { c.Device.Push = c.Body<AzureNotificationHubRegistrationRequestDto>(); return Done; });
            On("POST", "/api/DisablePushNotifications", c => { c.Device.PushDisabled = bool.TryParse(c.Q("disable"), out var disable) && disable; return Done; });
            On("DELETE", "/api/DeletePushNotificationRegistration", c => { c.Device.Push = null; return Done; });
            On("POST", "/api/AccountAlive", c => { _ = c.Data; return Done; });

            // Two-step account changes: the first call prints a code on the console, the Verify call takes it.
            Pending Ask(Call c, string kind, string email, Account account = null)
            {
                var pending = new Pending { Kind = kind, Email = email, Account = account, Code = RandomNumberGenerator.GetInt32(1000, 10000).ToString() };
                c.Device.Pending = pending;
                Console.WriteLine($"[backend] verification code for {kind} of {email}: {pending.Code}");
                return pending;
            }
            Pending Answer(Call c, string kind, string code)
            {
                var pending = c.Device.Pending;
                if (pending?.Kind != kind || pending.Code != code?.Trim()) return null;
                c.Device.Pending = null;
                return pending;
            }
            Account ByEmail(Call c, string email) => c.S.Accounts.FirstOrDefault(a => string.Equals(a.Email, email?.Trim(), StringComparison.OrdinalIgnoreCase));
            string SignIn(Call c, Account account) { var token = NewToken(); c.S.Sessions[token] = account; return token; }
            const string WrongCode = "De verificatiecode klopt niet.";

            On("POST", "/api/CreateTorrariaAccount", c =>
            {
                var r = c.Body<CreateTorrariaAccountRequestDto>();
                if (string.IsNullOrWhiteSpace(r.Email) || !r.Email.Contains('@')) return new CreateTorrariaAccountResponseDto { Errors = "Vul een geldig e-mailadres in." };
                if (ByEmail(c, r.Email) != null) return new CreateTorrariaAccountResponseDto { Errors = "Er bestaat al een account met dit e-mailadres." };
                var pending = Ask(c, "create", r.Email.Trim());
                (pending.FirstName, pending.LastName, pending.Newsletter) = (r.FirstName, r.LastName, r.Newsletter);
                return new CreateTorrariaAccountResponseDto { IsSuccess = true };
            });
            On("POST", "/api/VerifyCreateTorrariaAccount", c =>
            {
                var p = Answer(c, "create", c.Body<VerifyCreateTorrariaAccountRequestDto>().VerificationCode);
                if (p == null || ByEmail(c, p.Email) != null) return new VerifyCreateTorrariaAccountResponseDto { Errors = WrongCode };
                // The new account takes over what the device collected so far.
                var account = new Account { Email = p.Email, FirstName = p.FirstName, LastName = p.LastName, Newsletter = p.Newsletter, Data = c.Device.Data };
                c.Device.Data = new UserData();
                c.S.Accounts.Add(account);
                account.Data.Notify(PushNotificationTypes.Notification, "Welkom bij Torraria", "Je account is aangemaakt.");
                return new VerifyCreateTorrariaAccountResponseDto { IsSuccess = true, UserToken = SignIn(c, account) };
            });
            On("POST", "/api/LoginTorrariaAccount", c =>
            {
                var account = ByEmail(c, c.Body<LoginTorrariaAccountRequestDto>().Email);
                if (account == null) return new LoginTorrariaAccountResponseDto { Errors = "Er is geen account met dit e-mailadres." };
                Ask(c, "login", account.Email, account);
                return new LoginTorrariaAccountResponseDto { IsSuccess = true };
            });
            On("POST", "/api/VerifyLoginTorrariaAccount", c =>
            {
                var p = Answer(c, "login", c.Body<VerifyLoginTorrariaAccountRequestDto>().VerificationCode);
                if (p == null || !c.S.Accounts.Contains(p.Account)) return new VerifyLoginTorrariaAccountResponseDto { Errors = WrongCode };
                return new VerifyLoginTorrariaAccountResponseDto { IsSuccess = true, UserToken = SignIn(c, p.Account) };
            });
            On("POST", "/api/UpdateTorrariaAccount", c =>
            {
                var account = c.SignedIn;
                var r = c.Body<UpdateTorrariaAccountRequestDto>();
                var email = string.IsNullOrWhiteSpace(r.Email) ? account.Email : r.Email.Trim();
                if (!email.Contains('@')) return new UpdateTorrariaAccountResponseDto { Errors = "Vul een geldig e-mailadres in." };
                if (ByEmail(c, email) is { } other && other != account) return new UpdateTorrariaAccountResponseDto { Errors = "Er bestaat al een account met dit e-mailadres." };
                if (!string.Equals(email, account.Email, StringComparison.OrdinalIgnoreCase))
                {
                    // A new e-mail address is confirmed with a code sent to that address.
                    var pending = Ask(c, "update", email, account);
                    (pending.FirstName, pending.LastName, pending.Newsletter, pending.Language) = (r.FirstName, r.LastName, r.Newsletter, r.Language);
                    return new UpdateTorrariaAccountResponseDto { IsSuccess = true, VerificationRequired = true };
                }
                (account.FirstName, account.LastName, account.Newsletter, account.Language) = (r.FirstName, r.LastName, r.Newsletter, r.Language);
                return new UpdateTorrariaAccountResponseDto { IsSuccess = true };
            });
            On("POST", "/api/VerifyUpdateTorrariaAccount", c =>
            {
                var p = Answer(c, "update", c.Body<VerifyUpdateTorrariaAccountRequestDto>().VerificationCode);
                if (p == null || p.Account != c.SignedIn) return new VerifyUpdateTorrariaAccountResponseDto { Errors = WrongCode };
                (p.Account.Email, p.Account.FirstName, p.Account.LastName, p.Account.Newsletter, p.Account.Language) = (p.Email, p.FirstName, p.LastName, p.Newsletter, p.Language);
                return new VerifyUpdateTorrariaAccountResponseDto { IsSuccess = true };
            });
            On("POST", "/api/DeleteTorrariaAccount", c => { Ask(c, "delete", c.SignedIn.Email, c.SignedIn); return new DeleteTorrariaAccountResponseDto { IsSuccess = true }; });
            On("POST", "/api/VerifyDeleteTorrariaAccount", c =>
            {
                var p = Answer(c, "delete", c.Body<VerifyDeleteTorrariaAccountRequestDto>().VerificationCode);
                if (p == null || p.Account != c.SignedIn) return new VerifyDeleteTorrariaAccountResponseDto { Errors = WrongCode };
                Delete(c, p.Account);
                return new VerifyDeleteTorrariaAccountResponseDto { IsSuccess = true };
            });
            // The app asks for the account on every start, signed in or not, and reads no account (null) as signed out.
            On("GET", "/api/GetMyTorrariaAccount", c => c.Account is { } account ? AccountDto(account) : null);

            // The older password accounts (IAuthenticationApi).
            On("POST", "/api/CreateMyTorrariaAccount", c =>
            {
                var r = c.Body<CreateAccountDto>();
                if (string.IsNullOrWhiteSpace(r.Email) || !r.Email.Contains('@')) throw new Refusal(400, "Vul een geldig e-mailadres in.");
                if (string.IsNullOrEmpty(r.Password) || r.Password != r.PasswordConfirmation) throw new Refusal(400, "De wachtwoorden zijn niet gelijk.");
                if (!r.Conditions) throw new Refusal(400, "Ga akkoord met de voorwaarden.");
                if (ByEmail(c, r.Email) != null) throw new Refusal(409, "Er bestaat al een account met dit e-mailadres.");
                var account = new Account { Email = r.Email.Trim(), Password = Hash(r.Password) };
                c.S.Accounts.Add(account);
                return AccountDto(account);
            });
            Account Credentials(Call c, AccountDto r) => ByEmail(c, r.UserName) is { } a && a.Password == Hash(r.Password) ? a : throw new Refusal(401, "E-mailadres of wachtwoord klopt niet.");
            On("POST", "/api/LoginMyTorraria", c => new LoginTokenDto { Token = SignIn(c, Credentials(c, c.Body<AccountDto>())) });
            On("POST", "/api/DeleteMyTorrariaAccount", c => { Delete(c, Credentials(c, c.Body<AccountDto>())); return Done; });
            On("POST", "/api/UpdateEmailMyTorraria", c =>
            {
                var r = c.Body<UpdateEmailDto>();
                var account = Credentials(c, new AccountDto { UserName = r.OldEmail, Password = r.Password });
                if (string.IsNullOrWhiteSpace(r.NewEmail) || !r.NewEmail.Contains('@')) throw new Refusal(400, "Vul een geldig e-mailadres in.");
                if (ByEmail(c, r.NewEmail) != null) throw new Refusal(409, "Er bestaat al een account met dit e-mailadres.");
                account.Email = r.NewEmail.Trim();
                return AccountDto(account);
            });
            On("POST", "/api/UpdatePasswordMyTorraria", c =>
            {
                var r = c.Body<UpdatePasswordDto>();
                var account = c.SignedIn;
                if (account.Password != Hash(r.PasswordCurrent)) throw new Refusal(401, "Het huidige wachtwoord klopt niet.");
                if (string.IsNullOrEmpty(r.NewPassword) || r.NewPassword != r.NewPasswordConfirmation) throw new Refusal(400, "De wachtwoorden zijn niet gelijk.");
                account.Password = Hash(r.NewPassword);
                return AccountDto(account);
            });
            On("GET", "/api/SynchronizeAccountData", c => { _ = c.SignedIn; return Done; });
        }

        static AccountResponseDto AccountDto(Account a) => new()
        {
            Id = a.Id.ToString(), Name = $"{a.FirstName} {a.LastName}".Trim(), FirstName = a.FirstName, LastName = a.LastName, Email = a.Email, Newsletter = a.Newsletter
        };

        static void Delete(Call c, Account account)
        {
            c.S.Accounts.Remove(account);
            foreach (var token in c.S.Sessions.Where(s => s.Value == account).Select(s => s.Key).ToList()) c.S.Sessions.Remove(token);
        }

        // ---- car reports, lists, my cars, comments, custom reports, alerts ----

        static CarListDto List(Guid id, string title, CarListType type, IEnumerable<CarDto> cars)
        {
            var list = new CarListDto { Title = title, ListType = type, Cars = cars.ToList() };
            typeof(CarListDto).GetProperty(nameof(CarListDto.Id)).SetValue(list, id);
            return list;
        }

        static List<CarDto> Cars(UserData data, Guid listId) =>
            listId == data.HistoryId ? data.History : listId == data.PremiumId ? data.Premium
            : (List<CarDto>)data.Lists.FirstOrDefault(l => l.Id == listId)?.Cars ?? throw new Refusal(404, "Deze lijst bestaat niet.");

        static void MapCars(Action<string, string, Func<Call, object>> On)
        {
            On("GET", "/api/CarReport", c =>
            {
                var v = c.Vehicle(c.Q("licensePlateNumber"));
                var data = c.Data;
                data.History.RemoveAll(car => car.LicensePlateNumber == v.Plate);
                data.History.Insert(0, v.Car(data));
                return Reports.Build(v, data, c.S, c.Q("atlCode"), Guid.TryParse(c.Q("customReportId"), out var id) ? id : null, c.BaseUrl);
            });
            On("GET", "/kenteken/{plate}.pdf", c =>
            {
                var v = c.Vehicle((string)c.Http.Request.RouteValues["plate"]);
                return Results.File(Reports.Pdf(Reports.Build(v, c.Data, c.S, c.Q("atlCode"), Guid.TryParse(c.Q("customReportId"), out var id) ? id : null, c.BaseUrl)), "application/pdf", $"{v.Plate}.pdf");
            });
            On("POST", "/api/UpdateSpotDate", c =>
            {
                var data = c.Data;
                var car = data.History.FirstOrDefault(h => h.LicensePlateNumber == Plates.Normalize(c.Q("licensePlateNumber"))) ?? throw new Refusal(404, "Deze auto staat niet in je geschiedenis.");
                car.SpotDate = DateTime.UtcNow;
                data.History.Remove(car);
                data.History.Insert(0, car);
                return Done;
            });
            On("PUT", "/api/UpdateCarComment", c =>
            {
                var body = c.Body<CarDto>();
                var data = c.Data;
                var v = c.Vehicle(body.LicensePlateNumber);
                data.Comments[v.Plate] = body.Comment ?? "";
                foreach (var car in data.History.Concat(data.Premium).Concat(data.Lists.SelectMany(l => l.Cars)).Concat(data.MyCars.Select(m => m.Car)).Where(car => car?.LicensePlateNumber == v.Plate))
                    car.Comment = data.Comments[v.Plate];
                return Done;
            });
            On("POST", "/api/GetVehicleType", c =>
            {
                var v = Vehicles.Find(c.Body<GetVehicleTypeRequestDto>().LicensePlateNumber);
                return v == null
                    ? new GetVehicleTypeResponseDto { Errors = "Kenteken niet gevonden.", UserAlertMessage = "Kenteken niet gevonden." }
                    : new GetVehicleTypeResponseDto { Success = true, VehicleType = Enum.Parse<VehicleTypeDto>(v.Type) };
            });

            On("POST", "/api/GetCarLists", c =>
            {
                var r = c.Body<CarListRequestDto>();
                var data = c.Data;
                IEnumerable<CarDto> Page(IEnumerable<CarDto> cars) => r.PageItemsCount > 0 ? cars.Skip(Math.Max(r.PageNumber - 1, 0) * r.PageItemsCount).Take(r.PageItemsCount) : cars;
                return r.Type switch
                {
                    CarListType.History => new List<CarListDto> { List(data.HistoryId, "Geschiedenis", CarListType.History, Page(data.History)) },
                    CarListType.Premium => new List<CarListDto> { List(data.PremiumId, "Premium", CarListType.Premium, Page(data.Premium)) },
                    _ => data.Lists.Where(l => r.Id == Guid.Empty || l.Id == r.Id).Select(l => List(l.Id, l.Title, l.ListType, Page(l.Cars))).ToList()
                };
            });
            On("POST", "/api/CreateCarList", c =>
            {
                var body = c.Body<CarListDto>();
                if (string.IsNullOrWhiteSpace(body.Title)) throw new Refusal(400, "Geef de lijst een naam.");
                var list = List(Guid.NewGuid(), body.Title.Trim(), CarListType.Custom, (body.Cars ?? new CarDto[0]).Select(car => Vehicles.Find(car.LicensePlateNumber)?.Car(c.Data)).Where(car => car != null));
                c.Data.Lists.Add(list);
                return list;
            });
            On("DELETE", "/api/DeleteCarList", c =>
            {
                if (c.Data.Lists.RemoveAll(l => l.Id.ToString() == c.Q("id")) == 0) throw new Refusal(404, "Deze lijst bestaat niet.");
                return Done;
            });
            On("PUT", "/api/AddToCarList", c =>
            {
                var r = c.Body<CarListUpdateRequestDto>();
                var cars = Cars(c.Data, r.Id);
                var v = c.Vehicle(r.Car?.LicensePlateNumber);
                if (cars.All(car => car.LicensePlateNumber != v.Plate)) cars.Insert(0, v.Car(c.Data));
                return Done;
            });
            On("PUT", "/api/RemoveFromCarList", c =>
            {
                var r = c.Body<CarListUpdateRequestDto>();
                var plate = Plates.Normalize(r.Car?.LicensePlateNumber);
                if (Cars(c.Data, r.Id).RemoveAll(car => car.CarId == r.Car?.CarId || car.LicensePlateNumber == plate) == 0) throw new Refusal(404, "Deze auto staat niet in de lijst.");
                return Done;
            });
            On("DELETE", "/api/DeleteUserHistory", c => { c.Data.History.Clear(); return Done; });

            On("GET", "/api/GetMyCars", c => c.Data.MyCars);
            On("PUT", "/api/AddToMyCars", c =>
            {
                var data = c.Data;
                var v = c.Vehicle(c.Body<MyCarDto>().Car?.LicensePlateNumber);
                var mine = data.MyCars.FirstOrDefault(m => m.Car.LicensePlateNumber == v.Plate);
                if (mine != null) return mine;
                mine = new MyCarDto { Id = Guid.NewGuid(), Car = v.Car(data), ApkExpiryDate = v.ApkExpiry };
                data.MyCars.Add(mine);
                if (v.ApkExpiry <= DateTime.UtcNow.AddDays(60))
                    data.Notify(PushNotificationTypes.Apk, v.ApkExpiry < DateTime.UtcNow ? "APK verlopen" : "APK verloopt binnenkort",
                        $"De APK van je {v.Make} {v.Model} {(v.ApkExpiry < DateTime.UtcNow ? "verliep" : "verloopt")} op {v.ApkExpiry:d-M-yyyy}.", v.Plate);
                return mine;
            });
            MyCarDto Mine(Call c, MyCarDto body) => c.Data.MyCars.FirstOrDefault(m => m.Id == body.Id || m.Car.LicensePlateNumber == Plates.Normalize(body.Car?.LicensePlateNumber))
                                                   ?? throw new Refusal(404, "Deze auto staat niet bij je auto's.");
            On("PUT", "/api/RemoveFromMyCars", c => { c.Data.MyCars.Remove(Mine(c, c.Body<MyCarDto>())); return Done; });
            On("PUT", "/api/UpdateMyCarApkDate", c => { var body = c.Body<MyCarDto>(); Mine(c, body).ApkExpiryDate = body.ApkExpiryDate; return Done; });

            On("GET", "/api/GetCustomReports", c => c.Data.CustomReports);
            On("GET", "/api/GetNewCustomReport", c => Reports.NewCustomReport(Vehicles.All[0], c.Data, c.S));
            CustomReportDto Layout(Call c)
            {
                // Saved without Torraria+ (the app saves first and offers Torraria+ after); only a subscriber's report uses a layout (Reports.Build).
                var body = c.Body<CustomReportDto>();
                if (body.Id == Guid.Empty) body.Id = Guid.NewGuid();
                return body;
            }
            On("PUT", "/api/CreateCustomReport", c =>
            {
                var layout = Layout(c);
                if (c.Data.CustomReports.Count >= 5) throw new Refusal(400, "Je hebt al 5 eigen rapporten.");
                c.Data.CustomReports.Add(layout);
                return Done;
            });
            On("PUT", "/api/UpdateCustomReport", c =>
            {
                var layout = Layout(c);
                var index = c.Data.CustomReports.FindIndex(r => r.Id == layout.Id);
                if (index < 0) throw new Refusal(404, "Dit rapport bestaat niet.");
                c.Data.CustomReports[index] = layout;
                return Done;
            });
            On("DELETE", "/api/DeleteCustomReport", c =>
            {
                if (c.Data.CustomReports.RemoveAll(r => r.Id.ToString() == c.Q("id")) == 0) throw new Refusal(404, "Dit rapport bestaat niet.");
                return Done;
            });

            On("POST", "/api/AddVehicleSubscription", c =>
            {
                var v = c.Vehicle(c.Q("licensePlateNumber"));
                if (!c.Data.VehicleSubscriptions.Contains(v.Plate)) c.Data.VehicleSubscriptions.Add(v.Plate);
                SendPush(c.Device, $"{v.Make} {v.Model} ({v.Plate.ToUpperInvariant()})", $"Je volgt dit voertuig. De APK {(v.ApkExpiry < DateTime.UtcNow ? "is verlopen op" : "is geldig tot")} {v.ApkExpiry:d-M-yyyy}.", v.Plate);
                return Done;
            });
            On("DELETE", "/api/DeleteVehicleSubscription", c => { c.Data.VehicleSubscriptions.Remove(Plates.Normalize(c.Q("licensePlateNumber"))); return Done; });
            On("GET", "/api/GetVehicleSubscriptions", c => c.Data.VehicleSubscriptions.Select(plate => new VehicleSubscriptionDto { LicensePlateNumber = plate }).ToList());

            On("GET", "/api/GetNotifications", c => c.Data.Notifications);
            NotificationDto Note(Call c) { var id = c.Body<NotificationDto>().Id; return c.Data.Notifications.FirstOrDefault(n => n.Id == id) ?? throw new Refusal(404, "Dit bericht bestaat niet."); }
            On("PUT", "/api/DeleteNotification", c => { c.Data.Notifications.Remove(Note(c)); return Done; });
            On("PUT", "/api/UpdateNotificationAsRead", c => { var n = Note(c); n.IsRead = n.IsSeen = true; return Done; });
            On("PUT", "/api/UpdateAllNotificationsAsRead", c => { c.Data.Notifications.ForEach(n => n.IsRead = n.IsSeen = true); return Done; });

            // The articles of data/news.json in the request's language (its first part) for its platform, newest first.
            On("POST", "/api/GetNewsArticles", c =>
            {
                var r = c.Body<GetNewsArticlesRequestDto>();
                return new GetNewsArticlesResponseDto
                {
                    IsSuccessful = true,
                    NewsArticles = News.Where(a => a.Language.Split('-')[0] == r.Language?.Split('-')[0] && a.Platforms.Contains(r.Platform, StringComparer.OrdinalIgnoreCase))
                        .OrderByDescending(a => a.CreatedDate).ToList<NewsArticleDto>()
                };
            });
            On("POST", "/api/UserRatingFeedback", c =>
            {
                var r = c.Body<Torraria.Dto.Account.UserRatingFeedbackDto>();
                lock (c.S.Feedback) c.S.Feedback.Add(r);
                Console.WriteLine($"[backend] feedback: {r.Rating} stars, {r.Feedback}");
                return Done;
            });
        }

        // ---- products, orders and payments (they stay unpaid), checks bought with them ----

        static ProductBundleType BundleType(string code) => ProductCodes.IsBundleMarketValuationProduct(code) || ProductCodes.IsMarketValuationProduct(code) ? ProductBundleType.MarketValuation
            : ProductCodes.IsBundleKilometerCheckProduct(code) || ProductCodes.IsKilometerCheckProduct(code) ? ProductBundleType.Kilometer : ProductBundleType.Premium;

        /// <summary>The number of checks in a bundle: the app's map, else the code's last number (kilometer_bundle_3).</summary>
        internal static int Quantity(string code) => ProductCodes.BundleQuantityMap.TryGetValue(code, out var q) ? q : int.TryParse(code.Split('_').Last(), out var n) ? n : 1;

        static List<BundlePromotionDto> Promotions(Store s, ProductBundleType type) => s.Products
            .Where(p => ProductCodes.IsBundleProduct(p.Code) && BundleType(p.Code) == type)
            .Select(p => new BundlePromotionDto
            {
                Title = p.Name, NewPrice = Reports.Euro(p.Price), ProductId = p.Id,
                OldPrice = Reports.Euro((s.Product(type switch { ProductBundleType.MarketValuation => ProductCodes.MarketValuation, ProductBundleType.Kilometer => ProductCodes.Kilometer, _ => ProductCodes.Premium })?.Price ?? 0) * Quantity(p.Code))
            }).ToList();

        /// <summary>App Store and Play Store purchases are paid in the store; every other way gets a checkout page.</summary>
        static bool StoreBilled(PaymentMechanism mechanism) => mechanism.ToString() is var name && (name.Contains("Store") || name.Contains("Apple"));

        static void MapPurchases(Action<string, string, Func<Call, object>> On)
        {
            ProductDto Product(Call c, Guid id) => c.S.Product(id) ?? throw new Refusal(404, "Dit product bestaat niet.");
            string Checkout(Call c, Order order) => $"{c.BaseUrl}/checkout/{order.Id}";

            On("GET", "/api/Products", c => c.S.Products);
            On("GET", "/api/OrderHistory", c => c.Data.Orders.Select(o => o.ToDto()).ToList());
            On("POST", "/api/Payment", c =>
            {
                var r = c.Body<PaymentRequestDto>();
                var order = c.S.NewOrder(c.Data, Product(c, r.ProductId), r.LicensePlateNumber, r.PaymentMechanism);
                return new PaymentResponseDto { PaymentMechanism = r.PaymentMechanism, CheckoutUrl = StoreBilled(r.PaymentMechanism) ? null : Checkout(c, order), Order = order.ToDto(), Status = order.Status, CreatedOn = order.Created, ExpiresOn = order.Created.AddMinutes(15) };
            });
            On("POST", "/api/PlayStorePaymentWebhook", c => throw new Refusal(400, "De aankoop kon niet worden geverifieerd."));
            On("PUT", "/api/UpdateAppStoreTransactions", c => throw new Refusal(400, "De aankoop kon niet worden geverifieerd."));
            On("PUT", "/api/ConsumeProduct", c =>
            {
                var r = c.Body<ConsumeProductRequestDto>();
                return new ConsumeProductResponseDto(c.Data.Orders.Any(o => o.Product.Id == r.ProductId && o.Status == PaymentStatus.paid && StoreBilled(o.Mechanism)));
            });
            On("POST", "/api/VoucherCodePaymentV2", c => new VoucherCodePaymentResponseDto { Errors = "Deze vouchercode is niet geldig." });
            On("GET", "/api/GetCheckoutData", c =>
            {
                var product = Product(c, Guid.TryParse(c.Q("productId"), out var id) ? id : Guid.Empty);
                var premium = ProductCodes.IsSinglePremiumReportProduct(product.Code);
                var bundled = premium || ProductCodes.IsMarketValuationProduct(product.Code) || ProductCodes.IsKilometerCheckProduct(product.Code);
                return new CheckoutDataResponseDto
                {
                    Product = product, BuyNowButtonText = $"Betaal {Reports.Euro(product.Price)}", CanPayWithVoucher = true,
                    DiscountProduct = premium && c.Data.HasPlus ? c.S.Product(ProductCodes.TorrariaPlusPremiumDiscount) : null,
                    BundlePromotions = bundled ? Promotions(c.S, BundleType(product.Code)) : new List<BundlePromotionDto>(),
                    CheckoutProductPromotions = CheckoutPromotions(product, c.Data.HasPlus)
                };
            });
            On("POST", "/api/GetBundlePromotions", c => new GetBundlePromotionsResponseDto { IsSuccess = true, BundlePromotions = Promotions(c.S, c.Body<GetBundlePromotionsRequestDto>().ProductBundleType) });
            On("GET", "/api/GetProductBundles", c => c.Data.Bundles);
            On("PUT", "/api/ConsumeBundleProduct", c =>
            {
                var r = c.Body<ConsumeProductBundleRequestDto>();
                var data = c.Data;
                var bundle = data.Bundles.FirstOrDefault(b => b.Id == r.ProductBundleId && b.QuantityConsumed < b.Quantity) ?? throw new Refusal(402, "Deze bundel heeft geen tegoed meer.");
                var v = c.Vehicle(r.LicensePlateNumber);
                bundle.QuantityConsumed++;
                if (bundle.ProductBundleType == ProductBundleType.MarketValuation) data.Valuations.Add(new MarketValuationDto { Id = Guid.NewGuid(), DateRequestedUtc = DateTime.UtcNow });
                else if (bundle.ProductBundleType == ProductBundleType.Kilometer) data.KmChecks.Add(new KilometerCheckDto { Id = Guid.NewGuid(), DateRequested = DateTime.UtcNow, LicensePlateNumber = v.Plate });
                else Store.AddPremium(data, v.Plate);
                return new ConsumeProductResponseDto(true);
            });

            // A user who never took Torraria+ has no subscription: the answer is empty (null), which the app reads as none.
            On("GET", "/api/GetTorrariaTierSubscription", c => c.Data.Subscription);
            On("POST", "/api/StartTorrariaTierSubscription", c =>
            {
                var r = c.Body<SubscriptionRequestDto>();
                var order = c.S.NewOrder(c.Data, Product(c, r.ProductId), null, r.PaymentMechanism);
                return new SubscriptionResponseDto { PaymentMechanism = r.PaymentMechanism, CheckoutUrl = Checkout(c, order), Status = order.Status };
            });
            // A restore looks for store purchases (the Apple receipt); there are none, so it ends with nothing restored.
            On("POST", "/api/RestoreSubscriptions", c => Done);
            On("POST", "/api/CancelSubscription", c =>
            {
                var subscription = c.Data.Subscription ?? throw new Refusal(404, "Je hebt geen abonnement.");
                subscription.CancellationDate = DateTime.UtcNow;
                subscription.Status = PaymentStatus.cancelled;
                return Done;
            });
            On("GET", "/api/TorrariaPlusPromotion", c => new ProductPromotionDto
            {
                ProductCode = ProductCodes.TorrariaPlusSubscription, Title = "Torraria+", Subtitle = "Alles uit je autorapporten",
                Points = new List<KeyValuePair<TorrariaIcon, string>> { new(default, "Korting op Premium rapporten"), new(default, "Je eigen rapportindeling") },
                StartSubscriptionText = $"Start voor {Reports.Euro(c.S.Product(ProductCodes.TorrariaPlusSubscription)?.Price ?? 0)} per maand", StartSubscriptionSecondaryText = "Maandelijks opzegbaar",
                TermsAndConditionsUrl = "https://www.torraria.example/over-torraria/algemene-voorwaarden/", PrivacyStatementUrl = "https://www.torraria.example/privacy-statement/"
            });

            On("GET", "/api/GetKilometerChecks", c => c.Data.KmChecks);
            On("PUT", "/api/KilometerCheck", c =>
            {
                var r = c.Body<KilometerCheckRequestDto>();
                var v = c.Vehicle(r.LicensePlateNumber);
                var check = c.Data.KmChecks.FirstOrDefault(k => string.IsNullOrEmpty(k.Verdict) && k.LicensePlateNumber == v.Plate) ?? throw new Refusal(402, "Er is geen betaalde kilometercheck voor dit kenteken.");
                Reports.KmCheck(check, v, r);
                return check;
            });
            On("GET", "/api/GetTotalCostOfOwnerships", c => c.Data.Tcos);
            On("PUT", "/api/TotalCostOfOwnership", c =>
            {
                var r = c.Body<TotalCostOfOwnershipRequestDto>();
                var v = c.Vehicle(r.LicensePlateNumber);
                // The app takes no payment before a calculation: an open entry for the plate is filled, else a new one is made.
                var tco = c.Data.Tcos.FirstOrDefault(t => t.TotalCostsIncludingFuel == null && t.LicensePlateNumber == v.Plate);
                if (tco == null) c.Data.Tcos.Add(tco = new TotalCostOfOwnershipDto { Id = Guid.NewGuid(), LicensePlateNumber = v.Plate });
                Reports.Tco(tco, v, r);
                return tco;
            });
            On("GET", "/api/GetMarketValuations", c => c.Data.Valuations);
            On("POST", "/api/ConsumePendingMarketValuationV2", c =>
            {
                var r = c.Body<ConsumePendingMarketValuationRequestDto>();
                var v = c.Vehicle(r.LicensePlateNumber);
                var valuation = c.Data.Valuations.FirstOrDefault(m => string.IsNullOrEmpty(m.LicensePlateNumber)) ?? throw new Refusal(402, "Er is geen betaalde marktwaarde.");
                Reports.Valuation(valuation, v, r, Market.Adverts);
                return valuation;
            });
            On("GET", "/api/GetMarketValuationAdvert", c =>
            {
                var v = c.Vehicle(c.Q("licensePlateNumber"));
                return new MarketValuationAdvertDto
                {
                    CanSellMarketValuation = true, DateRequestedUtc = DateTime.UtcNow, LicensePlateNumber = v.Plate, HasAggressiveSellingPrice = true, HasBestSellingPrice = true, HasExternalTurnoverRate = true,
                    Vehicles = Market.Adverts.Where(a => a.Advert.Make == v.Make).Select(a => new MarketValuationVehicleAdvertDto
                    {
                        Make = a.Advert.Make, Model = a.Advert.Model, VehicleImageUrl = a.Advert.PhotoUrls?.FirstOrDefault(), HasLicensePlateNumber = a.Advert.LicensePlateNumber != null,
                        HasValue = true, HasYearConstruction = true, HasKilometers = true, HasAdvertisementUrl = a.ExternalLink != null, HasDaysInStock = true
                    }).ToList()
                };
            });

            On("POST", "/api/VehicleEligibleForEnvironmentSticker", c =>
            {
                var v = Vehicles.Find(c.Body<VehicleEligibleForEnvironmentStickerRequestDto>().LicensePlateNumber);
                if (v == null) return new VehicleEligibleForEnvironmentStickerResponseDto { Errors = "Kenteken niet gevonden.", UserAlertMessage = "Kenteken niet gevonden." };
                return new VehicleEligibleForEnvironmentStickerResponseDto { Success = true, IsEligible = Reports.StickerEligible(v) };
            });
            On("POST", "/api/OrderEnvironmentSticker", c =>
            {
                var r = c.Body<OrderEnvironmentStickerRequestDto>();
                OrderEnvironmentStickerResponseDto Fail(string message) => new() { Errors = message, UserAlertMessage = message };
                if (Vehicles.Find(r.LicensePlateNumber) == null) return Fail("Kenteken niet gevonden.");
                if (new[] { r.FirstName, r.LastName, r.StreetName, r.HouseNumber, r.ZipCode, r.City }.Any(string.IsNullOrWhiteSpace) || r.Email?.Contains('@') != true) return Fail("Vul alle gegevens in.");
                var code = r.StickerType switch
                {
                    EnvironmentStickerTypeDto.GermanGreen => ProductCodes.EnvironmentalStickerGerman, EnvironmentStickerTypeDto.French => ProductCodes.EnvironmentalStickerFrench,
                    EnvironmentStickerTypeDto.Swiss => ProductCodes.EnvironmentalStickerSwiss, EnvironmentStickerTypeDto.None => null, _ => ProductCodes.EnvironmentalStickerAustria
                };
                var product = c.S.Product(code);
                if (product == null) return Fail("Kies een sticker.");
                var order = c.S.NewOrder(c.Data, product, r.LicensePlateNumber, PaymentMechanism.Mollie);
                return new OrderEnvironmentStickerResponseDto { Success = true, EnvironmentStickerId = order.Id, CheckoutUrl = Checkout(c, order) };
            });
        }

        // ---- parking (a paid Ulu mandate is needed; it stays pending) ----

        static UluPsRightDto Stop(UserData data, DateTime end)
        {
            var right = data.ParkingRight;
            right.EndTime = end;
            right.Duration = Math.Max(1, (int)Math.Ceiling((end - right.StartTime).TotalMinutes));
            right.Amount = Math.Round(right.Duration / 60.0 * data.Parking.ParkingSpot.DisplayPrice, 2);
            right.FeeWithVatInCents = data.Parking.ParkingSpot.TransactionFeeInCents + (int)Math.Round(right.Amount.Value * 100);
            right.Status = "stopped";
            data.ParkingHistory.Insert(0, right);
            (data.Parking, data.ParkingRight) = (null, null);
            return right;
        }

        /// <summary>A session past its end time was stopped then.</summary>
        static UserData Parked(Call c)
        {
            var data = c.Data;
            if (data.Parking != null && data.Parking.ExpiryDate <= DateTime.UtcNow) Stop(data, data.Parking.ExpiryDate);
            return data;
        }

        static void MapParking(Action<string, string, Func<Call, object>> On)
        {
            On("POST", "/api/GetNearbyParkingSpots", c =>
            {
                var r = c.Body<GetNearbyParkingSpotsRequestDto>();
                return new GetNearbyParkingSpotsResponseDto { Success = true, Parkings = new UluParkingsDto { ParkingSpots = Market.Near(r.Latitude, r.Longitude, r.SearchRadius) } };
            });
            On("POST", "/api/GetParkingSpotsBySearchQuery", c =>
                new GetSearchPredictionResponseDto { Success = true, Parkings = new UluParkingsDto { ParkingSpots = Market.Search(c.Body<GetSearchPredictionRequestDto>().Address) } });
            On("GET", "/api/GetParkingPromotion", c => new ParkingPromotionGetResponseDto
            {
                AlertTitle = "Parkeren zonder transactiekosten", AlertMessage = "Deze maand betaal je geen transactiekosten.", AlertSeenCacheKey = $"ParkingPromotion{DateTime.UtcNow:yyyyMM}",
                TransactionCostsText = "Geen transactiekosten", StartDate = new DateTime(DateTime.UtcNow.Year, DateTime.UtcNow.Month, 1), EndDate = new DateTime(DateTime.UtcNow.Year, DateTime.UtcNow.Month, 1).AddMonths(1)
            });
            On("GET", "/api/UluHasAccount", c => c.Data.MandateStatus is "pending" or "paid");
            On("POST", "/api/ParkingPaymentStatus", c => new GetPaymentAccountStatusResponseDto
            {
                Success = true, Status = c.Data.MandateStatus, RedirectUrl = c.Data.MandateStatus == "pending" ? $"{c.BaseUrl}/mandate/{c.SignedIn.Id}" : null
            });
            On("POST", "/api/ParkingPaymentRegistration", c =>
            {
                var account = c.SignedIn;
                if (c.Data.MandateStatus != "paid") c.Data.MandateStatus = "pending";
                return new CreatePaymentRegistrationResponseDto { Success = true, RedirectUrl = $"{c.BaseUrl}/mandate/{account.Id}" };
            });
            On("POST", "/api/CancelParkingPaymentAccount", c =>
            {
                var data = Parked(c);
                if (data.Parking != null) return new CancelPaymentAccountResponseDto { Errors = "Stop eerst je parkeeractie.", UserAlertMessage = "Stop eerst je parkeeractie." };
                data.MandateStatus = "removed";
                return new CancelPaymentAccountResponseDto { Success = true };
            });
            On("POST", "/api/CreateParking", c =>
            {
                _ = c.SignedIn;
                var r = c.Body<CreateParkingRequestDto>();
                var data = Parked(c);
                CreateParkingResponseDto Fail(string message) => new() { Errors = message, UserAlertMessage = message };
                if (data.MandateStatus != "paid") return Fail("Je betaalmachtiging is nog niet bevestigd.");
                if (data.Parking != null) return Fail("Je parkeert al.");
                var spot = Market.Spots.FirstOrDefault(s => s.SellingPointId == r.SellingPointId) ?? throw new Refusal(404, "Deze parkeerplaats bestaat niet.");
                var now = DateTime.UtcNow;
                var id = data.ParkingHistory.Count + 1;
                data.Parking = new ActiveParkingActivityDto
                {
                    ParkingActivityId = id, LicensePlateNumber = Plates.Normalize(r.LicensePlateNumber), StartedDate = now, NotificationIntervalMinutes = r.NotificationIntervalMinutes,
                    AutomaticStopParkingDate = r.AutomaticStopParkingDate, ExpiryDate = r.AutomaticStopParkingDate ?? now.AddMinutes(spot.MaxParkingDurationInMinutes),
                    Latitude = r.Latitude, Longitude = r.Longitude, ParkingSpot = JsonConvert.DeserializeObject<ParkingSpotDto>(JsonConvert.SerializeObject(spot))
                };
                data.ParkingRight = new UluPsRightDto
                {
                    Id = id, LicensePlate = data.Parking.LicensePlateNumber, AreaManagerId = spot.AreaManagerId, AreaId = spot.AreaId, Latitude = r.Latitude, Longitude = r.Longitude,
                    SellingPointId = spot.SellingPointId, UsageId = r.UsageId ?? spot.Area?.UsageId, StartTime = now, Status = "active", RegulationId = r.RegulationId, Privacy = r.Privacy,
                    Location = spot.Location, MaxDuration = spot.MaxParkingDurationInMinutes
                };
                return new CreateParkingResponseDto { Success = true, PsRight = data.ParkingRight };
            });
            On("GET", "/api/GetCurrentParking", c =>
            {
                var data = Parked(c);
                return new GetCurrentParkingResponseDto { Success = true, HasCurrentParking = data.Parking != null, PsRight = data.ParkingRight };
            });
            On("GET", "/api/StopCurrentParking", c =>
            {
                var data = Parked(c);
                if (data.Parking == null) return new StopParkingResponseDto { Errors = "Er is geen parkeeractie om te stoppen.", UserAlertMessage = "Er is geen parkeeractie om te stoppen." };
                return new StopParkingResponseDto { Success = true, PsRight = Stop(data, DateTime.UtcNow) };
            });
            On("GET", "/api/ParkingHistory", c => new GetParkingHistoryResponseDto { Success = true, History = Parked(c).ParkingHistory });
        }

        // ---- Automarkt (functions host) ----

        static void MapMarket(Action<string, string, Func<Call, object>> On)
        {
            On("POST", "/api/GetAutomarktAdvertisements", c =>
            {
                var r = c.Body<GetAutomarktAdvertisementsRequestDto>();
                var found = Market.Sort(Market.Filter(r.Filters), r.OrderBy).ToList();
                var page = Math.Max(r.Page ?? 0, 0);
                return new GetAutomarktAdvertisementsResponseDto
                {
                    Success = true, Adverts = found.Skip(page * Market.PageSize).Take(Market.PageSize).Select(a => a.Summary()).ToList(), HasNextPage = found.Count > (page + 1) * Market.PageSize
                };
            });
            On("POST", "/api/GetAutomarktAdvertisementsCount", c =>
                new GetAutomarktAdvertisementsCountResponseDto { Success = true, Count = Market.Filter(c.Body<GetAutomarktAdvertisementsCountRequestDto>().Filters).Count });
            On("POST", "/api/GetAutomarktBrandsAndModels", c => new GetAutomarktBrandsAndModelsResponseDto
            {
                Success = true, BrandsAndModels = Market.Adverts.GroupBy(a => a.Advert.Make).OrderBy(g => g.Key).ToDictionary(g => g.Key, g => g.Select(a => a.Advert.Model).Distinct().OrderBy(m => m).ToList())
            });
            On("POST", "/api/GetAutomarktAdvertisement", c =>
            {
                var listing = Market.Find(c.Body<GetAutomarktAdvertisementRequestDto>().AdvertId);
                if (listing == null) return new GetAutomarktAdvertisementResponseDto { Errors = "Advertentie niet gevonden.", UserAlertMessage = "Deze advertentie is niet meer beschikbaar." };
                var plate = listing.Advert.LicensePlateNumber;
                return new GetAutomarktAdvertisementResponseDto { Success = true, AutomarktAdvertisement = listing.Advert, RdwCarReportLink = plate == null ? null : $"https://torraria.example/kenteken/{plate}" };
            });
            On("POST", "/api/AddAutomarktEvent", c =>
            {
                var r = c.Body<AddAutomarktEventRequestDto>();
                Console.WriteLine($"[backend] automarkt event {r.EventCode} for {r.VehicleId} {r.Parameters}");
                return new AddAutomarktEventResponseDto { Success = true };
            });
            On("POST", "/api/SendAutomarktSellerEmail", c =>
            {
                var r = c.Body<SendEmailToSellerRequestDto>();
                var listing = Market.Find(r.AutomarktAdvertisementId);
                SendEmailToSellerResponseDto Fail(string message) => new() { Errors = message, UserAlertMessage = message };
                if (listing == null) return Fail("Deze advertentie is niet meer beschikbaar.");
                if (r.Email?.Contains('@') != true || string.IsNullOrWhiteSpace(r.EmailMessage)) return Fail("Vul je e-mailadres en een bericht in.");
                Console.WriteLine($"[backend] e-mail to seller {listing.Advert.Email ?? listing.Advert.Name} about {listing.Advert.Title}, from {r.Email} {r.PhoneNumber}: {r.EmailMessage}");
                return new SendEmailToSellerResponseDto { Success = true };
            });
        }

        // ---- pages the app opens in the browser, and the image host ----

        /// <summary>The app's payment return link (PaymentDeepLinkMessage): the product code as path, the order id and the numeric status.</summary>
        static string ReturnLink(Order order) => ProductCodes.IsEnvironmentalStickerProduct(order.Product.Code)
            ? $"torraria://torraria.example/milieusticker?sticker_id={order.Id}&payment_status={(int)order.Status}" // the sticker form's return (Config.TorrariaEnvironmentStickerDeepLinkPrefix)
            : $"torraria://www.torraria.example/{order.Product.Code}?order_id={order.Id}&payment_status={(int)order.Status}" + (string.IsNullOrEmpty(order.Plate) ? "" : $"&license_plate_number={order.Plate}");

        static void MapPages(WebApplication app, Store store)
        {
            app.MapGet("/checkout/{id:guid}", (Guid id) =>
            {
                lock (store)
                    return store.Orders.TryGetValue(id, out var order)
                        ? Results.Content($"<html><body><h1>Betalen (stand-in)</h1><p>{order.Product.Name} {order.Plate}: {Reports.Euro(order.Product.Price)}</p><p>Deze stand-in neemt geen betalingen aan; de bestelling blijft onbetaald ({order.Status}).</p>"
                            + $"<p><a href=\"{System.Net.WebUtility.HtmlEncode(ReturnLink(order))}\">Terug naar de app</a></p></body></html>", "text/html")
                        : Results.NotFound();
            });
            // The page links back to the app (CreateUluPaymentRegistrationRequestDto's callback) with the mandate's status.
            app.MapGet("/mandate/{id:guid}", (Guid id) =>
            {
                string status;
                lock (store) status = store.Accounts.FirstOrDefault(a => a.Id == id)?.Data.MandateStatus == "paid" ? "MandateValid" : "pending";
                return Results.Content("<html><body><h1>Betaalmachtiging parkeren (stand-in)</h1><p>Deze stand-in neemt geen machtigingen aan; de machtiging blijft in afwachting.</p>"
                                       + $"<p><a href=\"{CreateUluPaymentRegistrationRequestDto.TorrariaCallbackUrl}?status={status}\">Terug naar de app</a></p></body></html>", "text/html");
            });

            // Cloudinary's upload API as stubs/CloudinaryDotNet calls it (multipart: file, public_id, tags, ...); the image is kept and served back.
            var images = new Dictionary<string, (byte[] Bytes, string Type)>();
            // Cloudinary takes an upload only when it is signed (API key, timestamp and signature)
            // or names an unsigned upload preset; this handler reads neither, so it accepts any
            // upload to any cloud name.
            app.MapPost("/v1_1/{cloud}/image/upload", async (HttpContext http, string cloud) =>
            {
                var form = await http.Request.ReadFormAsync();
                var file = form.Files.GetFile("file");
                if (file == null) return Json(new { error = new { message = "Missing required parameter - file" } }, 400);
                var format = Path.GetExtension(file.FileName).TrimStart('.').ToLowerInvariant();
                var publicId = string.IsNullOrEmpty(form["public_id"]) ? Guid.NewGuid().ToString("N") : form["public_id"].ToString();
                using var bytes = new MemoryStream();
                await file.CopyToAsync(bytes);
                // Cloudinary's delivery URLs come from its own delivery host and carry a version
                // segment after upload/. This path has no version segment, and this program serves
                // the image itself through the MapGet route below.
                var path = $"/{cloud}/image/upload/{publicId}" + (format == "" ? "" : "." + format);
                lock (images) images[path] = (bytes.ToArray(), file.ContentType ?? "application/octet-stream");
                // Here url and secure_url are the same address on the request's own scheme, unlike
                // Cloudinary, which gives an http url and an https secure_url.
                var url = $"{http.Request.Scheme}://{http.Request.Host}{path}";
                // ocr=adv_ocr: the image's text, read by tesseract, in the add-on's answer (info.ocr.adv_ocr.data[].textAnnotations).
                var info = form["ocr"] == "adv_ocr" ? new { ocr = new { adv_ocr = new { status = "complete", data = new[] { new { textAnnotations = Ocr.Read(bytes.ToArray()) } } } } } : null;
                // Cloudinary's upload answer also carries fields such as width, height, signature
                // and etag; this answer leaves them out.
                return Json(new
                {
                    public_id = publicId, version = DateTimeOffset.UtcNow.ToUnixTimeSeconds(), format, resource_type = "image", type = "upload", bytes = bytes.Length,
                    tags = form["tags"].ToString().Split(',', StringSplitOptions.RemoveEmptyEntries), created_at = DateTime.UtcNow, url, secure_url = url, info
                });
            });
            // Unlike Cloudinary, which keeps uploads, these images live only in the images
            // dictionary of this process. They are not part of the Store and are not written to
            // backend.json, so a restart loses them.
            app.MapGet("/{cloud}/image/upload/{**name}", (HttpContext http) =>
            {
                lock (images) return images.TryGetValue(http.Request.Path.Value ?? "", out var image) ? Results.File(image.Bytes, image.Type) : Results.NotFound();
            });
        }
    }
}
