/*
 * Manages the app language and translates keys, looking them up in AppResources unless another
 * resource name is given.
 */
using System.Threading.Tasks;

namespace Torraria.Domain.Contracts
{
    public interface ILocalizationService
    {
        void SetCurrentLanguage();
        string GetCurrentLanguage();
        Task SetNewLanguage(string locale);
        string Translate(string key, string resourcesName = "AppResources");
    }
}
