/*
 * Declares a positive-experience counter that callers raise and lower by an int amount and read
 * back as an int.
 */
namespace Torraria.Core.Services.Contracts
{
    public interface IAppExperienceService
    {
        void IncreasePositiveExperience(int amount);

        void DecreasePositiveExperience(int amount);

        int GetPositiveExperienceCount();
    }
}
