using Torraria.Services.Services;
using Torraria.Services.Services.Enums;
using Xunit;

namespace Torraria.Tests.Services
{
    public class LicensePlateServiceTests
    {
        private readonly LicensePlateService _licensePlateService = new LicensePlateService();

        [Theory]
        [InlineData("12abc3", "12-ABC-3")]   // dash at each digit/letter boundary
        [InlineData("ab-cd-12", "AB-CD-12")] // a run of four letters is split in two
        [InlineData("ab1234", "AB-12-34")]   // a run of four digits is split in two
        public void FormatsPlate(string input, string formatted)
        {
            Assert.Equal(formatted, _licensePlateService.FormatLicensePlate(input));
        }

        [Theory]
        [InlineData("XX-123-X", LicensePlateValidity.Valid)]
        [InlineData("xx123x", LicensePlateValidity.PossibleInvalidFormat)] // right length, not formatted
        [InlineData("AB-12-CD-3", LicensePlateValidity.TooLong)]
        [InlineData("AB-12", LicensePlateValidity.TooShort)]
        [InlineData("AB-12-C!", LicensePlateValidity.InvalidCharacters)]
        public void ChecksPlate(string plate, LicensePlateValidity validity)
        {
            Assert.Equal(validity, _licensePlateService.IsValidLicensePlate(plate));
        }

        [Fact]
        public void FindsPlateInScannedTextSplitOverLines()
        {
            Assert.Equal("AB-12-CD", _licensePlateService.ExtractLicensePlate("KENTEKEN\nAB\n12\nCD"));
        }
    }
}
