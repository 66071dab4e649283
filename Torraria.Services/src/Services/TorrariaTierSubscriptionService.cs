/*
 * Loads the user's tier subscription, either through a timed cache entry or fresh from the
 * subscription client, and maps the DTO to the domain model. An expired subscription that was
 * never cancelled triggers a restore with the platform receipt, followed by a forced refetch. Each
 * lookup also warms the promotion cache and, after a network fetch, reports the cached product id
 * as an analytics user property. ShouldDisableTorrariaPlusFeatures relies on those cache entries,
 * since it reads them synchronously without fetching.
 */
using System;
using AutoMapper;
using Torraria.Domain.Contracts;
using Torraria.Domain.EventTracking.UserProperties;
using Torraria.Domain.Models;
using Torraria.Domain.Models.Payments;
using Torraria.Dto.Payments;
using Torraria.Dto.Subscriptions;
using Torraria.Services.Caching;
using Torraria.Services.Caching.Contracts;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using Status = Torraria.Dto.Payments.PaymentStatus;
using System.Threading.Tasks;

namespace Torraria.Services.Services
{
	public class TorrariaTierSubscriptionService : ITorrariaTierSubscriptionService, IUserDataCommandListener
    {
	    private readonly ICache _cache;
	    private readonly ISubscriptionClient _subscriptionClient;
	    private readonly IMapper _mapper;
	    private readonly ICustomReportCache _customReportCache;
	    private readonly IAppPlatform _appPlatform;
	    private readonly IAnalyticsService _analyticsService;

	    public TorrariaTierSubscriptionService(ICache cache, 
		    ISubscriptionClient subscriptionClient, 
		    IMapper mapper, 
		    ICustomReportCache customReportCache,
		    IAppPlatform appPlatform,
		    IAnalyticsService analyticsService)
	    {
		    _cache = cache;
		    _subscriptionClient = subscriptionClient;
		    _mapper = mapper;
		    _customReportCache = customReportCache;
		    _appPlatform = appPlatform;
		    _analyticsService = analyticsService;
	    }

	    /// <summary>
	    /// Without refresh, the cache entry is used if present and otherwise fetched and cached for
	    /// Config.HoursTorrariaTierSubscriptionCached hours. With refresh, the client is called
	    /// directly and the result is marked as not returned from cache.
	    /// </summary>
	    private async Task<TorrariaTierSubscription> GetOrFetchTorrariaTierSubscription(bool refresh = false, bool failSilently = false)
	    {
		    // A refresh stores (and so announces) the fetched subscription only when it differs from
		    // the cached one, so a section that rebuilds on that announcement, refreshing again, does
		    // not loop (as NotificationService does).
		    var getOrFetch = refresh
			    ? new GetOrFetchResponse<TorrariaTierSubscriptionDto>(false, await _subscriptionClient.GetTorrariaTierSubscription(failSilently).ConfigureAwait(false))
			    : await _cache.GetOrFetch(Config.TorrariaTierSubscriptionCacheKey, async () =>
					    await _subscriptionClient.GetTorrariaTierSubscription(failSilently),
				    false, Config.HoursTorrariaTierSubscriptionCached).ConfigureAwait(false);

		    // Old and new values are compared by their JSON serialisation, so a field-by-field
		    // identical DTO counts as unchanged. A null fetch result never overwrites the cache.
		    if (refresh && getOrFetch.Result != null && Newtonsoft.Json.JsonConvert.SerializeObject(getOrFetch.Result)
			        != Newtonsoft.Json.JsonConvert.SerializeObject(_cache.TryGet<TorrariaTierSubscriptionDto>(Config.TorrariaTierSubscriptionCacheKey).Value))
			    _cache.Insert(Config.TorrariaTierSubscriptionCacheKey, getOrFetch.Result, Config.HoursTorrariaTierSubscriptionCached);

		    // The analytics property is set only after a network fetch and reads the product id
		    // from the cache, not from getOrFetch.Result.
		    if (!getOrFetch.ReturnedFromCache)
			    SetSubscriberUserProperty();
		    
		    var torrariaTierSubscriptionDto = getOrFetch.Result;

		    if (torrariaTierSubscriptionDto == null)
			    return null;
		    
		    var torrariaTierSubscription = _mapper.Map<TorrariaTierSubscription>(torrariaTierSubscriptionDto);

		    return torrariaTierSubscription;
	    }
	    
	    public async Task<TorrariaTierSubscription> GetTorrariaTierSubscription(bool refresh = false, bool failSilently = false)
	    {			
		    var torrariaTierSubscription = await GetOrFetchTorrariaTierSubscription(refresh, failSilently).ConfigureAwait(false);
		    
		    if(torrariaTierSubscription == null)
			    	return null;
		    
		    // For example, a subscription whose end date was yesterday and whose status is neither
		    // Cancelled nor None is restored and fetched again.
		    if (ShouldRefreshTorrariaTierSubscription(torrariaTierSubscription))
		    {
			    var restoreRequest = new RestoreSubscriptionsRequestDto
			    {
				    AppleReceipt = _appPlatform.GetReceiptData()
			    };
			    
			    await _subscriptionClient.RestoreSubscriptions(restoreRequest).ConfigureAwait(false);
			    // The refetch uses refresh so the restored state is read from the server and
			    // stored in the cache if it changed.
			    torrariaTierSubscription = await GetOrFetchTorrariaTierSubscription(true, failSilently).ConfigureAwait(false);
		    }		    
		    
		    // Called only to warm the promotion cache that ShouldDisableTorrariaPlusFeatures reads
		    // synchronously; the result is discarded.
		    await GetTorrariaPlusPromotion(refresh).ConfigureAwait(false);

		    // Without an active subscription, the default custom report title is cleared.
		    if (!torrariaTierSubscription.HasActiveSubscription())
		    {
			    _customReportCache.RemoveDefaultCustomReportTitle();
		    }

		    return torrariaTierSubscription;
	    }

	    /// <summary>
	    /// Returns false when there is no end date, when the end date is still in the future
	    /// (compared with UTC now), or when the status is Cancelled or None.
	    /// </summary>
	    public bool ShouldRefreshTorrariaTierSubscription(TorrariaTierSubscription torrariaTierSubscription)
	    {
		    return torrariaTierSubscription.SubscriptionEndsDate != null
		           && torrariaTierSubscription.SubscriptionEndsDate < DateTime.UtcNow
		           && torrariaTierSubscription.Status != Status.Cancelled
		           && torrariaTierSubscription.Status != Status.None;
	    }

	    public async Task<ProductPromotion> GetTorrariaPlusPromotion(bool refreshCache = false)
	    {
		    var getOrFetch = await _cache.GetOrFetch(Config.TorrariaPlusPromotionCacheKey, async () =>
					    await _subscriptionClient.GetTorrariaPlusPromotion(),
			    refreshCache, Config.HoursTorrariaPlusPromotionCached).ConfigureAwait(false);

		    // A missing promotion yields an empty ProductPromotion rather than null.
		    if (getOrFetch.Result == null)
			    return new ProductPromotion();
		    
		    return _mapper.Map<ProductPromotion>(getOrFetch.Result);
		    
	    }

	    public async Task<bool> HasTorrariaTierSubscription(string productCode, bool refreshCache)
	    {
		    // refreshCache is passed as the refresh flag, so true bypasses the cache and failures
		    // are not silenced.
		    var torrariaTierSubscription = await GetTorrariaTierSubscription(refreshCache, false).ConfigureAwait(false);

		    return IsActiveSubscription(torrariaTierSubscription, productCode);
	    }

	    public async Task<bool> HasActiveTorrariaTierSubscription(bool refreshCache = false)
	    {
		    var sub = await GetTorrariaTierSubscription(refreshCache).ConfigureAwait(false);
		    
		    return sub?.HasActiveSubscription() ?? false;
	    }

	    /// <summary>
	    /// Requires a non-null, active subscription whose ProductId equals productCode by ordinal
	    /// string equality.
	    /// </summary>
	    public bool IsActiveSubscription(TorrariaTierSubscription torrariaTierSubscription, string productCode)
	    {
		    return torrariaTierSubscription != null &&
		           torrariaTierSubscription.HasActiveSubscription() &&
		           torrariaTierSubscription?.ProductId == productCode;
	    }

	    public async Task<bool> EntitledToFreeTorrariaPlusTrial()
	    {	
		    var subscription = await GetTorrariaTierSubscription().ConfigureAwait(false);
		    
		    // Entitlement requires a subscription that exists but has no end date; a null
		    // subscription gives false.
		    return subscription != null && !subscription.SubscriptionEndsDate.HasValue;
	    }
	    /// <summary>
	    /// Reads only cached entries and never fetches, so before any lookup has filled the caches
	    /// it returns false.
	    /// </summary>
	    public bool ShouldDisableTorrariaPlusFeatures()
	    {
		    var tryGetTorrariaTierSubscription = _cache.TryGet<TorrariaTierSubscriptionDto>(Config.TorrariaTierSubscriptionCacheKey);
		    
		    // A cached subscription with an end date keeps the features enabled, whatever the
		    // promotion flags say.
		    if(tryGetTorrariaTierSubscription.Item2?.SubscriptionEndsDate != null)
			    return false;
		    
		    var tryGetPromotion = _cache.TryGet<ProductPromotionDto>(Config.TorrariaPlusPromotionCacheKey);

		    if (tryGetPromotion.Item2 == null)  
			    return false;

		    // On iOS or Android, the platform's disable flag from the cached promotion decides;
		    // any other platform returns false.
		    if (_appPlatform.Platform == Platform.iOS) 
			    return tryGetPromotion.Item2.DisableApplePromotion;
		    
		    if (_appPlatform.Platform == Platform.Android)
			    return tryGetPromotion.Item2.DisableAndroidPromotion;

		    return false;
	    }

	    public async Task InitializeData()
	    {
		    // Uses the cache when possible and fails silently, so startup does not surface
		    // subscription fetch errors.
		    await GetTorrariaTierSubscription(false, true).ConfigureAwait(false);
	    }

	    private void SetSubscriberUserProperty()
	    {
		    // Reports a null product id when the cache holds no subscription.
		    var subscriptionDto = _cache.TryGet<TorrariaTierSubscriptionDto>(Config.TorrariaTierSubscriptionCacheKey).Item2;

			_analyticsService.SetUserProperty(new SubscriptionUserProperty(subscriptionDto?.ProductId));
		    
	    }
    }
}
