/*
 * Declares the user persona contract. It reads and sets the persona id and looks up translated
 * titles and descriptions. It also checks, asynchronously, whether to ask for a persona and
 * whether persona tracking is on.
 */
using System.Threading.Tasks;

namespace Torraria.Services.Services.Contracts
{
    public interface IPersonaService
    {
        string GetUsersPersonaId();
        string GetUsersPersonaTitleTranslation();
        string GetUsersPersonaTitleTranslation(string personaId);
        string GetUsersPersonaDescriptionTranslation(string personaId);
        bool HasSetPersona();
        void SetUserPersonaId(string personaId);
        Task<bool> ShouldRequestPersona();
        Task<bool> PersonaTrackingEnabled();
    }
}
