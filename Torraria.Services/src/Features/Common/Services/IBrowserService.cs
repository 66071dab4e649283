/*
 * Declares browser control: opening a url, optionally with a Xamarin.Essentials launch mode, and
 * closing it.
 */
using System.Threading.Tasks;

using Xamarin.Essentials;

namespace Torraria.Services.Features.Common.Services
{
    public interface IBrowserService
    {
        Task Open(string url);
        Task Open(string url, BrowserLaunchMode browserLaunchMode);
        Task Close();
    }
}
