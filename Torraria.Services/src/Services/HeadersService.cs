/*
 * Builds the header set for outgoing requests. Five built-in headers are produced as tasks and
 * awaited together: device token, user token, accepted language, app version and compatibility
 * version. Headers from remote configuration are then appended, then any caller-supplied extras,
 * and the combined list is turned into a dictionary. Only the device token, user token and remote
 * configuration steps await other services; the rest are synchronous values wrapped in completed
 * tasks.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torraria.Domain.Contracts;
using Torraria.Settings;
using Torraria.Services.Services.Contracts;

namespace Torraria.Services.Services
{
	internal class HeadersService : IHeadersService
    {
		private readonly IPreferencesCache _preferencesCache;
	    private readonly ISecureCache _secureCache;
	    private readonly IDeviceTokenService _deviceTokenService;
	    private readonly IRemoteConfigurationService _remoteConfigurationService;
	    private readonly IAppPlatform _appPlatform;

	    public HeadersService(IPreferencesCache prefrencesCache, 
		    ISecureCache secureCache, 
		    IAppPlatform appPlatform, 
		    IDeviceTokenService deviceTokenService, 
		    IRemoteConfigurationService remoteConfigurationService)
	    {
		    _preferencesCache = prefrencesCache;
		    _secureCache = secureCache;
		    _appPlatform = appPlatform;
		    _deviceTokenService = deviceTokenService;
		    _remoteConfigurationService = remoteConfigurationService;
	    }

	    /// <summary>
	    /// extraHeaders may be null. If any key appears twice across the built-in, remote and extra
	    /// headers, ToDictionary throws ArgumentException, so neither an extra nor a remote header
	    /// can override a built-in one.
	    /// </summary>
	    public async Task<Dictionary<string, string>> CreateHeaders(IList<KeyValuePair<string, string>> extraHeaders = null)
        {
	        var taskList = new List<Task<KeyValuePair<string, string>>>
	        {
		        GetDeviceTokenHeader(),
		        GetTorrariaUserToken(),
		        GetAcceptedLanguageHeader(),
		        GetAppVersionHeader(),
		        GetCompatibilityVersionHeader()
	        };
	        
	        // The five lookups run concurrently; if any of them faults, awaiting WhenAll rethrows
	        // and no headers are returned.
	        var headers = (await Task.WhenAll(taskList).ConfigureAwait(false)).ToList();
	        
	        await AddRemoteConfigurationHeaders(headers).ConfigureAwait(false);
	        
	        if (extraHeaders != null)
	        {
		        headers.AddRange(extraHeaders);
	        }
		    
	        return headers.ToDictionary(x => x.Key, y => y.Value);
        }

	    private async Task<KeyValuePair<string, string>> GetDeviceTokenHeader()
	    {
		    // Passing false to GetOrFetchDeviceToken lets that service return a token it already
		    // holds.
		    var deviceToken = await _deviceTokenService.GetOrFetchDeviceToken(false).ConfigureAwait(false);
		    
		    return new KeyValuePair<string, string>(Config.HeaderDeviceTokenKey, deviceToken);
	    }

	    private async Task<KeyValuePair<string, string>> GetTorrariaUserToken()
	    {
		    var torrariaUserToken = await _secureCache.Get(Config.TorrariaUserTokenCacheKey).ConfigureAwait(false);
		    
		    return new KeyValuePair<string, string>(Config.HeaderTorrariaUserTokenKey, torrariaUserToken);
        }

	    public Task<KeyValuePair<string, string>> GetAcceptedLanguageHeader()
	    {
		    var currentLanguage = _preferencesCache.Get(Config.CurrentLanguageCacheKey);

		    // A null or empty stored language falls back to Config.DefaultLanguage, so an unset
		    // preference still sends a language.
		    currentLanguage = string.IsNullOrEmpty(currentLanguage)
			    ? Config.DefaultLanguage
			    : currentLanguage;

		    // Wrapped in a completed task only so it fits the task list alongside the awaited
		    // lookups.
		    return Task.FromResult(new KeyValuePair<string, string>(Config.HeaderAcceptLanguageKey, currentLanguage));
	    }

	    private Task<KeyValuePair<string, string>> GetAppVersionHeader()
	    {
		    var torrariaUserToken = _appPlatform.Version;

		    return Task.FromResult(new KeyValuePair<string, string>(Config.HeaderAppVersionKey, torrariaUserToken));
	    }
	    
	    private Task<KeyValuePair<string, string>> GetCompatibilityVersionHeader()
	    {
		    return Task.FromResult(new KeyValuePair<string, string>(Config.HeaderCompatibilityVersionKey, Config.CompatibilityVersion));
	    }

	    private async Task AddRemoteConfigurationHeaders(List<KeyValuePair<string, string>> headers)
	    {
		    var headerConfig = await _remoteConfigurationService.GetAsync<Domain.Configurations.HeaderConfig>().ConfigureAwait(false);

		    // Nothing is added when the configuration or its Headers is null or empty; otherwise
		    // each configured pair is appended unchanged, after the built-in headers and before
		    // any extras.
		    if (headerConfig?.Headers?.Any() ?? false)
		    {
			    headers.AddRange(headerConfig.Headers);
		    }
	    }
    }
}
