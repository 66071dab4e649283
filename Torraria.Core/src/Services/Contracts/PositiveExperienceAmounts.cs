namespace Torraria.Core.Services.Contracts
{
    /// <summary>
    /// Amounts passed to IncreasePositiveExperience; a high experience counts double, as the
    /// payment handlers weigh a serious failure 2 and a minor one 1.
    /// </summary>
    public static class Increase
    {
        public const int HighExperience = 2;
    }

    /// <summary>
    /// Amounts passed to DecreasePositiveExperience; a low experience counts 1.
    /// </summary>
    public static class Decrease
    {
        public const int LowExperience = 1;
    }
}
