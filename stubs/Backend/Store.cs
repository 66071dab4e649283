// Stand-in for the app's backend and its other servers (see Program.cs): the state it keeps in
// memory (devices, accounts, per-user data, orders), saved to a file when given a folder, and the test-only settings.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Torraria.Dto;
using Torraria.Dto.CarReports;
using Torraria.Dto.CustomReportConfigurations;
using Torraria.Dto.DeviceRegistration;
using Torraria.Dto.KilometerCheck;
using Torraria.Dto.MarketValuation;
using Torraria.Dto.NewsFeed;
using Torraria.Dto.Orders;
using Torraria.Dto.Parking.UluDtos;
using Torraria.Dto.Parking;
using Torraria.Dto.Payments;
using Torraria.Dto.PushNotifications;
using Torraria.Dto.Subscriptions;
using Torraria.Dto.TotalCostOfOwnerships;

namespace Torraria.Backend
{
    /// <summary>What one device or one account owns: lists, cars, purchases, parking.</summary>
    sealed class UserData
    {
        public Guid HistoryId = Guid.NewGuid(), PremiumId = Guid.NewGuid();
        public List<CarDto> History = new(), Premium = new();
        public List<CarListDto> Lists = new();
        public List<MyCarDto> MyCars = new();
        public Dictionary<string, string> Comments = new();
        public List<CustomReportDto> CustomReports = new();
        public List<string> VehicleSubscriptions = new();
        public List<NotificationDto> Notifications = new();
        public List<KilometerCheckDto> KmChecks = new();
        public List<TotalCostOfOwnershipDto> Tcos = new();
        public List<MarketValuationDto> Valuations = new();
        public List<Order> Orders = new();
        public List<ProductBundleDto> Bundles = new();
        public TorrariaTierSubscriptionDto Subscription;
        public string MandateStatus;                       // Ulu parking payment account: null (none), pending, paid, removed
        public ActiveParkingActivityDto Parking;
        public UluPsRightDto ParkingRight;
        public List<UluPsRightDto> ParkingHistory = new();

        public bool HasPlus => Subscription?.SubscriptionEndsDate != null
                               && Subscription.SubscriptionEndsDate.Value.AddDays(Subscription.GracePeriodDays) >= DateTime.UtcNow;

        public void Notify(string type, string title, string message, string plate = null) =>
            Notifications.Insert(0, new NotificationDto { Id = Guid.NewGuid(), Type = type, Title = title, Message = message, DateSent = DateTime.UtcNow, LicensePlateNumber = plate });
    }

    sealed class Account
    {
        public Guid Id = Guid.NewGuid();
        public string Email, FirstName, LastName, Language, Password;
        public bool Newsletter;
        public UserData Data = new();
    }

    /// <summary>A change waiting for the code the stand-in printed on its console.</summary>
    sealed class Pending
    {
        public string Kind, Code, Email, FirstName, LastName, Language;
        public bool Newsletter;
        public Account Account;
    }

    sealed class Device
    {
        public string Token;
        public DeviceInfoDto Info;
        public UserData Data = new();
        public AzureNotificationHubRegistrationRequestDto Push;
        public bool PushDisabled;
        public List<Dictionary<string, string>> Pushes = new();   // pushes the hub sent, waiting for the device (Push.cs)
        public Pending Pending;
    }

    sealed class Order
    {
        public Guid Id = Guid.NewGuid();
        public string Plate;
        public ProductDto Product;
        public PaymentMechanism Mechanism;
        public DateTime Created = DateTime.UtcNow;
        public PaymentStatus Status = PaymentStatus.open;
        public UserData Owner;

        public OrderDto ToDto() => new(Id, Plate,
            new[] { new OrderLineDto { Id = Product.Id, Code = Product.Code, Name = Product.Name, Price = Product.Price, AppStoreProductId = Product.AppStoreProductId, PlayStoreProductId = Product.PlayStoreProductId } },
            new[] { new PaymentInfoDto { Status = Status, CreatedOn = Created, ExpiresOn = Status == PaymentStatus.open ? Created.AddMinutes(15) : null, OrderId = Id } });
    }

    sealed class Store
    {
        public readonly Dictionary<string, Device> Devices = new();
        public readonly List<Account> Accounts = new();
        public readonly Dictionary<string, Account> Sessions = new();
        public readonly Dictionary<Guid, Order> Orders = new();
        [JsonIgnore] public readonly List<ProductDto> Products = Data.Load<List<ProductDto>>("products.json");
        public readonly List<Torraria.Dto.Account.UserRatingFeedbackDto> Feedback = new();

        /// <summary>The file the state is kept in between starts (Main's folder), or null: in memory only, as tests start it.</summary>
        string _file;
        static readonly JsonSerializerSettings Saved = new() { PreserveReferencesHandling = PreserveReferencesHandling.Objects };

        public static Store Open(string folder)
        {
            var store = new Store { _file = Path.Combine(folder, "backend.json") };
            if (File.Exists(store._file)) JsonConvert.PopulateObject(File.ReadAllText(store._file), store, Saved);
            return store;
        }

        public void Save() { if (_file != null) File.WriteAllText(_file, JsonConvert.SerializeObject(this, Saved)); }

        public ProductDto Product(Guid id) => Products.FirstOrDefault(p => p.Id == id);
        public ProductDto Product(string code) => Products.FirstOrDefault(p => p.Code == code);

        public Order NewOrder(UserData owner, ProductDto product, string plate, PaymentMechanism mechanism)
        {
            var order = new Order { Owner = owner, Product = product, Plate = Plates.Normalize(plate), Mechanism = mechanism };
            owner.Orders.Add(order);
            Orders[order.Id] = order;
            return order;
        }

        /// <summary>Marks an order paid and hands over what was bought. Called only by a test's own code.</summary>
        public void Pay(Order order)
        {
            order.Status = PaymentStatus.paid;
            var data = order.Owner;
            var code = order.Product.Code;
            var now = DateTime.UtcNow;
            if (ProductCodes.IsBundleProduct(code))
                data.Bundles.Add(new ProductBundleDto { Id = Guid.NewGuid(), Quantity = Program.Quantity(code),
                    ProductBundleType = ProductCodes.IsBundleMarketValuationProduct(code) ? ProductBundleType.MarketValuation : ProductCodes.IsBundleKilometerCheckProduct(code) ? ProductBundleType.Kilometer : ProductBundleType.Premium });
            else if (ProductCodes.IsSinglePremiumReportProduct(code)) AddPremium(data, order.Plate);
            else if (ProductCodes.IsKilometerCheckProduct(code)) data.KmChecks.Add(new KilometerCheckDto { Id = Guid.NewGuid(), DateRequested = now, LicensePlateNumber = order.Plate });
            else if (ProductCodes.IsTcoProduct(code)) data.Tcos.Add(new TotalCostOfOwnershipDto { Id = Guid.NewGuid(), DateRequested = now, LicensePlateNumber = order.Plate });
            else if (ProductCodes.IsMarketValuationProduct(code)) data.Valuations.Add(new MarketValuationDto { Id = Guid.NewGuid(), DateRequestedUtc = now });
            else if (ProductCodes.IsTorrariaTierProduct(code))
                data.Subscription = new TorrariaTierSubscriptionDto { Id = Guid.NewGuid(), ProductId = ProductCodes.TorrariaPlusSubscription, SubscriptionEndsDate = now.AddMonths(1), Status = PaymentStatus.active, GracePeriodDays = 3 };
            data.Notify(ProductCodes.IsTcoProduct(code) ? PushNotificationTypes.TcoPurchase : ProductCodes.IsKilometerCheckProduct(code) ? PushNotificationTypes.KilometerCheckPurchase : PushNotificationTypes.PremiumPurchase,
                "Bedankt voor je aankoop", $"{order.Product.Name} is betaald.", order.Plate);
        }

        public static void AddPremium(UserData data, string plate)
        {
            var vehicle = Vehicles.Find(plate);
            if (vehicle != null && data.Premium.All(c => c.LicensePlateNumber != vehicle.Plate)) data.Premium.Insert(0, vehicle.Car(data));
        }
    }

    /// <summary>A news article of data/news.json with the platforms it is shown on.</summary>
    sealed class NewsArticle : NewsArticleDto
    {
        [JsonProperty("platforms")] public string[] Platforms = Array.Empty<string>();
    }

    static class Data
    {
        public static T Load<T>(string name) => JsonConvert.DeserializeObject<T>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data", name)));
    }

    static class Plates
    {
        public static string Normalize(string plate) => plate?.Replace("-", "").Replace(" ", "").ToLowerInvariant();
    }
}
