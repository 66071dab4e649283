/*
 * Reasons a car report counts as incorrect: a null report, missing parts, or a thrown exception.
 */
namespace Torraria.Dto.CarReports
{
    public enum IncorrectCarReportErrorType
    {
        CarReportIsNull,
        CarReportDoesNotHaveAllSections,
        CarImagesAreMissing,
        CarValueIndicationIsMissing,
        CarExactValueIsMissing,
        ExceptionThrown
    }
}
