/*
 * Opens URLs in the device browser through Xamarin.Essentials and leaves closing to IAppPlatform.
 * Both Open overloads do nothing for a null or empty URL, and they catch and drop any exception
 * from opening, so callers never see a failure.
 */
using System;
using System.Threading.Tasks;
using Torraria.Domain.Contracts;
using Xamarin.Essentials;

namespace Torraria.Services.Features.Common.Services
{
  internal sealed class BrowserService : IBrowserService
  {
    private readonly IAppPlatform _appPlatform;

    public BrowserService(IAppPlatform appPlatform)
    {
      _appPlatform = appPlatform;
    }
    public async Task Open(string url)
    {
      if (string.IsNullOrEmpty(url))
      {
        return;
      }

      try
      {
        await Xamarin.Essentials.Browser.OpenAsync(url).ConfigureAwait(false);
      }
      catch (Exception)
      {
      }
    }

    public async Task Open(string url, BrowserLaunchMode browserLaunchMode)
    {
      if (string.IsNullOrEmpty(url))
      {
        return;
      }

      try
      {
        await Xamarin.Essentials.Browser.OpenAsync(url, browserLaunchMode).ConfigureAwait(false);
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// The platform's task is returned directly, so callers await the platform's own close.
    /// </summary>
    public Task Close()
    {
      return _appPlatform.CloseBrowser();
    }
  }
}
