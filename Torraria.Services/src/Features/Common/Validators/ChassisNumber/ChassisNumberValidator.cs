using FluentValidation;
using Torraria.Services.Validation;

namespace Torraria.Services.Features.Common.Validators.ChassisNumber
{
  public sealed class ChassisNumberValidator : Validation<string>, IChassisNumberValidator
  {
    /// <summary>
    ///   VIN can contain all upper-case letters a-z (except I, O and Q) and numbers 0 through 9, except some numbers have a limitation
    ///   1-3 has fixed values BUT NOT FOR SERIAL PRODUCTION OR PRODUCTION, meaning characters 1-3 are regular UPPER CASE LETTER and NUMBER.
    /// </summary>
    private const string ChassisNumberRegexPattern = @"\b[(A-H|J-N|P|R-Z|0-9)]{17}\b";
    /// <summary>
    /// A VIN is exactly 17 characters; the regex also demands 17, so both rules must change
    /// together.
    /// </summary>
    public const int ChassisNumberLength = 17;

    public ChassisNumberValidator()
    {
      // Length runs before the pattern, so a wrong-length value reports a length error as well as
      // a pattern error.
      RuleFor(x => x).Length(ChassisNumberLength, ChassisNumberLength).Matches(ChassisNumberRegexPattern).WithErrorCode(nameof(ChassisNumberValidator));
    }
  }
}
