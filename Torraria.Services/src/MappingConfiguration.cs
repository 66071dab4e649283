/*
 * Registers the AutoMapper type maps that convert between the domain models and the Dto types used
 * at the service boundary. RegisterMappings only adds maps to the configuration expression it is
 * given; nothing is compiled or checked until the caller builds a configuration from that
 * expression. Most request types map from model to Dto and most responses from Dto to model. Maps
 * ending in ReverseMap work both ways. The MemberList argument only decides which side
 * configuration validation checks for unmapped members; it does not change what gets copied.
 */
using AutoMapper;
using Torraria.Domain.Models;
using Torraria.Domain.Models.Account;
using Torraria.Domain.Models.Bundles;
using Torraria.Domain.Models.CarReports;
using Torraria.Domain.Models.CarLists;
using Torraria.Domain.Models.AccountUpdate;
using Torraria.Domain.Models.Checkout;
using Torraria.Domain.Models.CustomReportConfigurations;
using Torraria.Domain.Models.MarketValuations;
using Torraria.Domain.Models.Notifications;
using Torraria.Domain.Models.NewsFeed;
using Torraria.Domain.Models.Orders;
using Torraria.Domain.Models.Parking;
using Torraria.Domain.Models.Payments;
using Torraria.Domain.Payments;
using Torraria.Dto.Account;
using Torraria.Dto.AccountUpdate;
using Torraria.Dto.Bundles;
using Torraria.Dto.CarReports;
using Torraria.Dto.CarReports.Cells;
using Torraria.Dto.Checkout;
using Torraria.Dto.CustomReportConfigurations;
using Torraria.Dto.DeviceRegistration;
using Torraria.Dto.MarketValuation;
using Torraria.Dto.KilometerCheck;
using Torraria.Dto.Login;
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

namespace Torraria.Services
{
    public static class MappingConfiguration
    {
        public static void RegisterMappings(IMapperConfigurationExpression cfg)
        {
            // With no MemberList argument the default is Destination, so validation requires every
            // member of the target type to be matched from the source by name or flattening. A new
            // target property with no source counterpart fails validation unless it is ignored.
            cfg.CreateMap<DeviceInfo, DeviceInfoDto>();
            cfg.CreateMap<DeviceRegistrationResponseDto, DeviceRegistrationResponse>();

            cfg.CreateMap<LoginTokenDto, LoginToken>();

            cfg.CreateMap<CreateAccountDto, CreateAccount>();

            cfg.CreateMap<UpdateEmail, UpdateEmailDto>();
            cfg.CreateMap<UpdatePassword, UpdatePasswordDto>();

            cfg.CreateMap<AccountResponseDto, GetTorrariaAccountResponse>();

            cfg.CreateMap<UserRatingFeedback, UserRatingFeedbackDto>();

            // ReverseMap also registers the Notification to NotificationDto direction, so renaming
            // a member on either type breaks name matching both ways.
            cfg.CreateMap<NotificationDto, Notification>().ReverseMap();
            cfg.CreateMap<VehicleSubscriptionDto, VehicleSubscription>().ReverseMap();

            cfg.CreateMap<PaymentRequest, Dto.Payments.PaymentRequestDto>();

            cfg.CreateMap<PaymentResponseDto, PaymentResponse>();
            cfg.CreateMap<PaymentInfoDto, PaymentInfo>();

            cfg.CreateMap<Dto.Orders.OrderDto, Domain.Models.Orders.Order>();

            cfg.CreateMap<OrderLineDto, OrderLine>();

            cfg.CreateMap<ProductDto, Product>();



            cfg.CreateMap<AppStoreTransactionInfo, AppStoreTransactionInfoDto>();
            cfg.CreateMap<PlayStoreTransactionInfo, PlayStoreTransactionInfoDto>();

            cfg.CreateMap<VoucherCodePaymentRequest, VoucherCodePaymentRequestDto>();
            cfg.CreateMap<VoucherCodePaymentResponseDto, VoucherCodePaymentResponse>();

            // MemberList.None turns validation off for these two maps. Properties are copied only
            // where names match, and any unmatched member is silently left at its default.
            cfg.CreateMap<TotalCostOfOwnershipDto, TotalCostOfOwnership>(MemberList.None);
            cfg.CreateMap<TotalCostOfOwnershipRequest, TotalCostOfOwnershipRequestDto>(MemberList.None);

            cfg.CreateMap<KilometerCheckRequest, KilometerCheckRequestDto>();
            cfg.CreateMap<KilometerCheckDto, KilometerCheck>();

            cfg.CreateMap<TorrariaTierSubscriptionDto, TorrariaTierSubscription>();

            cfg.CreateMap<ProductPromotionDto, ProductPromotion>();

            cfg.CreateMap<CheckoutDataResponseDto, CheckoutDataResponse>();
            cfg.CreateMap<CheckoutProductPromotionDto, CheckoutProductPromotion>();

            // OrderId is excluded, so after mapping it holds its default value, or keeps its
            // current value when mapping onto an existing object.
            cfg.CreateMap<SubscriptionResponseDto, SubscriptionResponse>()
                .ForMember(x => x.OrderId, opt => opt.Ignore());

            cfg.CreateMap<ProductBundleDto, ProductBundle>();

            // MemberList.Source reverses the check. Every property of the promotion Dto must land
            // somewhere on BundlePromotion, while extra BundlePromotion members may stay unmapped.
            cfg.CreateMap<BundlePromotionDto, BundlePromotion>(MemberList.Source);

            cfg.CreateMap<GetBundlePromotionsRequest, GetBundlePromotionsRequestDto>();
            cfg.CreateMap<GetBundlePromotionsResponseDto, GetBundlePromotionsResponse>();

            cfg.CreateMap<CarListDto, CarList>().ReverseMap();
            cfg.CreateMap<CarListRequest, CarListRequestDto>();
            cfg.CreateMap<MyCarDto, MyCar>().ReverseMap();

            // The five ignored members are never written by the Dto to CustomReport direction;
            // they keep their defaults and must be set elsewhere after a Dto is mapped. ReverseMap
            // adds the CustomReport to Dto direction.
            cfg.CreateMap<CustomReportDto, CustomReport>()
                .ForMember(x => x.IsNewCustomReport, opt => opt.Ignore())
                .ForMember(x => x.EnabledQuickCheckCells, opt => opt.Ignore())
                .ForMember(x => x.DisabledQuickCheckCells, opt => opt.Ignore())
                .ForMember(x => x.EnabledReportSections, opt => opt.Ignore())
                .ForMember(x => x.DisabledReportSections, opt => opt.Ignore())
                .ReverseMap();

            // These are two-way like the CustomReport map above, so items of these types can be
            // converted in either direction.
            cfg.CreateMap<CustomReportQuickCheckCellDto, CustomReportQuickCheckCell>()
                .ReverseMap();
            cfg.CreateMap<CustomReportSectionDto, CustomReportSection>()
                .ReverseMap();

            cfg.CreateMap<CarDto, Car>().ReverseMap();
            cfg.CreateMap<CarReportDto, CarReport>();

            // This is the base map for sections. The derived section maps below link to it with
            // IncludeBase, so they inherit its settings. A source whose runtime type is one of
            // those derived Dtos is mapped with the derived map and yields the matching derived
            // section rather than a plain one.
            cfg.CreateMap<CarReportSectionDto, Domain.Models.CarReports.CarReportSection>(MemberList.Source);
            cfg.CreateMap<CarReportAdvertSectionDto, CarReportAdvertSection>(MemberList.Source)
                .IncludeBase<CarReportSectionDto, Domain.Models.CarReports.CarReportSection> ();
            cfg.CreateMap<CarReportTorrariaBannerSectionDto, CarReportTorrariaBannerSection>(MemberList.Source)
                .IncludeBase<CarReportSectionDto, Domain.Models.CarReports.CarReportSection>();

            // These are the concrete cell maps. The Cells domain namespace is not imported, so the
            // targets are fully qualified. Each of these nineteen pairs also appears in the
            // Include list of the base cell map below, so adding a cell type needs both a map here
            // and an Include entry there.
            cfg.CreateMap<CarReportBooleanCellDto, Domain.Models.CarReports.Cells.CarReportBooleanCell>(MemberList.Source);
            cfg.CreateMap<CarReportDateCellDto, Domain.Models.CarReports.Cells.CarReportDateCell>(MemberList.Source);
            cfg.CreateMap<CarReportHistoryCellDto, Domain.Models.CarReports.Cells.CarReportHistoryCell>(MemberList.Source);
            cfg.CreateMap<CarReportOdometerHistoryCellDto, Domain.Models.CarReports.Cells.CarReportOdometerHistoryCell>(MemberList.Source);
            cfg.CreateMap<CarReportTextCellDto, Domain.Models.CarReports.Cells.CarReportTextCell>(MemberList.Source);
            cfg.CreateMap<CarReportProductButtonCellDto, Domain.Models.CarReports.Cells.CarReportProductButtonCell>(MemberList.Source);
            cfg.CreateMap<CarReportDualCellDto, Domain.Models.CarReports.Cells.CarReportDualCell>(MemberList.Source);
            cfg.CreateMap<CarReportSubHeaderCellDto, Domain.Models.CarReports.Cells.CarReportSubHeaderCell>(MemberList.Source);
            cfg.CreateMap<CarReportPeriodCellDto, Domain.Models.CarReports.Cells.CarReportPeriodCell>(MemberList.Source);
            cfg.CreateMap<CarReportRatingCellDto, Domain.Models.CarReports.Cells.CarReportRatingCell>(MemberList.Source);
            cfg.CreateMap<CarReportMultipleTextValuesCellDto, Domain.Models.CarReports.Cells.CarReportMultipleTextValuesCell>(MemberList.Source);
            cfg.CreateMap<CarReportLinkButtonCellDto, Domain.Models.CarReports.Cells.CarReportLinkButtonCell>(MemberList.Source);
            cfg.CreateMap<CarReportImageCellDto, Domain.Models.CarReports.Cells.CarReportImageCell>(MemberList.Source);
            cfg.CreateMap<CarReportModalCellDto, Domain.Models.CarReports.Cells.CarReportModalCell>(MemberList.Source);
            cfg.CreateMap<CarReportMultipleKeyValuesCellDto, Domain.Models.CarReports.Cells.CarReportMultipleKeyValuesCell>(MemberList.Source);
            cfg.CreateMap<CarReportIconListCellDto, Domain.Models.CarReports.Cells.CarReportIconListCell>(MemberList.Source);
            cfg.CreateMap<CarReportNamedCellCollectionsCellDto, Domain.Models.CarReports.Cells.CarReportNamedCellCollectionsCell>(MemberList.Source);
            cfg.CreateMap<CarReportNumberedListCellDto, Domain.Models.CarReports.Cells.CarReportNumberedListCell>(MemberList.Source);
            cfg.CreateMap<CarReportBorderCellDto, Domain.Models.CarReports.Cells.CarReportBorderCell>(MemberList.Source);
            // When a cell typed as CarReportSectionCellDto is mapped, for example inside a list of
            // base cells, the Include entries make AutoMapper check the runtime type. A
            // CarReportDateCellDto therefore becomes a CarReportDateCell with its own fields. A
            // Dto type left off this list would not be turned into its derived counterpart. The
            // included maps also inherit this base map's settings.
            cfg.CreateMap<CarReportSectionCellDto, Domain.Models.CarReports.Cells.CarReportSectionCell>(MemberList.Source)
                .Include<CarReportBooleanCellDto, Domain.Models.CarReports.Cells.CarReportBooleanCell>()
                .Include<CarReportDateCellDto, Domain.Models.CarReports.Cells.CarReportDateCell>()
                .Include<CarReportHistoryCellDto, Domain.Models.CarReports.Cells.CarReportHistoryCell>()
                .Include<CarReportOdometerHistoryCellDto, Domain.Models.CarReports.Cells.CarReportOdometerHistoryCell>()
                .Include<CarReportTextCellDto, Domain.Models.CarReports.Cells.CarReportTextCell>()
                .Include<CarReportDualCellDto, Domain.Models.CarReports.Cells.CarReportDualCell>()
                .Include<CarReportSubHeaderCellDto, Domain.Models.CarReports.Cells.CarReportSubHeaderCell>()
                .Include<CarReportPeriodCellDto, Domain.Models.CarReports.Cells.CarReportPeriodCell>()
                .Include<CarReportRatingCellDto, Domain.Models.CarReports.Cells.CarReportRatingCell>()
                .Include<CarReportProductButtonCellDto, Domain.Models.CarReports.Cells.CarReportProductButtonCell>()
                .Include<CarReportMultipleTextValuesCellDto, Domain.Models.CarReports.Cells.CarReportMultipleTextValuesCell>()
                .Include<CarReportLinkButtonCellDto, Domain.Models.CarReports.Cells.CarReportLinkButtonCell>()
                .Include<CarReportImageCellDto, Domain.Models.CarReports.Cells.CarReportImageCell>()
                .Include<CarReportModalCellDto, Domain.Models.CarReports.Cells.CarReportModalCell>()
                .Include<CarReportMultipleKeyValuesCellDto, Domain.Models.CarReports.Cells.CarReportMultipleKeyValuesCell>()
                .Include<CarReportIconListCellDto, Domain.Models.CarReports.Cells.CarReportIconListCell>()
                .Include<CarReportNamedCellCollectionsCellDto, Domain.Models.CarReports.Cells.CarReportNamedCellCollectionsCell>()
                .Include<CarReportNumberedListCellDto, Domain.Models.CarReports.Cells.CarReportNumberedListCell>()
                .Include<CarReportBorderCellDto, Domain.Models.CarReports.Cells.CarReportBorderCell>();

            // AutoMapper can only convert a member of one of these parking sub-object types inside
            // another mapped object if a map for that pair is registered.
            cfg.CreateMap<UluParkingSpotAreaDto, ParkingSpotArea>();
            cfg.CreateMap<UluParkingSpotRegulationsBDto, ParkingSpotRegulationsB>();
            // The same spot Dto is also mapped to ParkingSearchPrediction below. Here,
            // MemberList.Source means every Dto property must find a matching member on
            // ParkingSpot.
            cfg.CreateMap<UluParkingSpotDto, ParkingSpot>(MemberList.Source);

            // The location type from Xamarin.Essentials is mapped with validation off, so only
            // same-named properties are copied.
            cfg.CreateMap<Xamarin.Essentials.Location, Domain.Models.Location>(MemberList.None);

            cfg.CreateMap<UluUserDto, ParkingUser>().ForMember(x => x.ErrorMessage, opt => opt.Ignore());
            cfg.CreateMap<UluVehicleDto, ParkingVehicle>();
            // Include links the ParkingSummary map declared below, which inherits this map's
            // PsRightId ignore. The generic constraints of Include mean ParkingSummary must derive
            // from ParkingPsRight. Declaring the linked map later is fine because links are
            // resolved when the configuration is built.
            cfg.CreateMap<UluPsRightDto, ParkingPsRight>(MemberList.Destination)
                .ForMember(x => x.PsRightId, opt => opt.Ignore())
                .Include<UluPsRightDto, ParkingSummary>();

            // ParkingReceipt is not linked through Include, so this map repeats the PsRightId
            // ignore itself.
            cfg.CreateMap<UluPsRightDto, ParkingReceipt>(MemberList.Destination)
                .ForMember(x => x.PsRightId, opt => opt.Ignore());
            // Besides the inherited PsRightId ignore, these four summary members are never written
            // by the mapper and keep their defaults or existing values.
            cfg.CreateMap<UluPsRightDto, ParkingSummary>(MemberList.Destination)
                .ForMember(x => x.ID, opt => opt.Ignore())
                .ForMember(x => x.ParkingState, opt => opt.Ignore())
                .ForMember(x => x.ParkingSpot, opt => opt.Ignore())
                .ForMember(x => x.CurrentTotalTimeParked, opt => opt.Ignore());
            // Id is not taken from the spot Dto. Validation still checks every other prediction
            // member, since this map uses the Destination list.
            cfg.CreateMap<UluParkingSpotDto, ParkingSearchPrediction>(MemberList.Destination)
                .ForMember(x => x.Id, opt => opt.Ignore());
            // CreateParkingResultStatus is never set by mapping, so a freshly mapped response
            // holds the default value of its type there.
            cfg.CreateMap<CreateParkingResponseDto, CreateParkingResponse>()
                .ForMember(x => x.CreateParkingResultStatus, opt => opt.Ignore());

            cfg.CreateMap<ParkingPromotionGetResponseDto, ParkingPromotionGetResponse>(MemberList.Source);

            cfg.CreateMap<MarketValuationDto, MarketValuation>();
            // The vehicle and advert maps are made once, in Features/MarketValuation/Mapping.

            // The Dto renamed MarketValuationRequestDto to DeprecatedMarketValuationRequestDto; the
            // request's option selections have no counterpart there, so only matching names are copied.
            cfg.CreateMap<MarketValuationRequest, Dto.MarketValuation.Deprecated.DeprecatedMarketValuationRequestDto>(MemberList.None);

            // IsRead is ignored, so mapping article data never touches read state. On a new object
            // it stays at its default; when mapping onto an existing article it keeps its current
            // value.
            cfg.CreateMap<NewsArticleDto, NewsArticle>().ForMember(x => x.IsRead, opt => opt.Ignore());

            // Each account step below pairs a request mapped model to Dto with a response mapped
            // Dto to model. All of them use default Destination validation.
            cfg.CreateMap<CreateTorrariaAccountRequest, CreateTorrariaAccountRequestDto>();
            cfg.CreateMap<CreateTorrariaAccountResponseDto, CreateTorrariaAccountResponse>();

            cfg.CreateMap<VerifyCreateTorrariaAccountRequest, VerifyCreateTorrariaAccountRequestDto>();
            cfg.CreateMap<VerifyCreateTorrariaAccountResponseDto, VerifyCreateTorrariaAccountResponse>();

            cfg.CreateMap<UpdateTorrariaAccountRequest, UpdateTorrariaAccountRequestDto>();
            cfg.CreateMap<UpdateTorrariaAccountResponseDto, UpdateTorrariaAccountResponse>();

            cfg.CreateMap<VerifyUpdateTorrariaAccountRequest, VerifyUpdateTorrariaAccountRequestDto>();
            cfg.CreateMap<VerifyUpdateTorrariaAccountResponseDto, VerifyUpdateTorrariaAccountResponse>();

            cfg.CreateMap<DeleteTorrariaAccountRequest, DeleteTorrariaAccountRequestDto>();
            cfg.CreateMap<DeleteTorrariaAccountResponseDto, DeleteTorrariaAccountResponse>();

            cfg.CreateMap<VerifyDeleteTorrariaAccountRequest, VerifyDeleteTorrariaAccountRequestDto>();
            cfg.CreateMap<VerifyDeleteTorrariaAccountResponseDto, VerifyDeleteTorrariaAccountResponse>();

            cfg.CreateMap<LoginTorrariaAccountRequest, LoginTorrariaAccountRequestDto>();
            cfg.CreateMap<LoginTorrariaAccountResponseDto, LoginTorrariaAccountResponse>();

            cfg.CreateMap<VerifyLoginTorrariaAccountRequest, VerifyLoginTorrariaAccountRequestDto>();
            cfg.CreateMap<VerifyLoginTorrariaAccountResponseDto, VerifyLoginTorrariaAccountResponse>();

            // The sticker types live in namespaces that are not imported, so both sides are fully
            // qualified. The order request goes model to Dto, and the two responses go Dto to
            // model.
            cfg.CreateMap<Dto.EnvironmentStickers.VehicleEligibleForEnvironmentStickerResponseDto, Domain.Models.EnvironmentSticker.VehicleEligibleForEnvironmentStickerResponse>();
            cfg.CreateMap<Domain.Models.EnvironmentSticker.OrderEnvironmentStickerRequest, Dto.EnvironmentStickers.OrderEnvironmentStickerRequestDto>();
            cfg.CreateMap<Dto.EnvironmentStickers.OrderEnvironmentStickerResponseDto, Domain.Models.EnvironmentSticker.OrderEnvironmentStickerResponse>();
        }
    }
}
