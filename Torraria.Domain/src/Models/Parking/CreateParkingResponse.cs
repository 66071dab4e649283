/*
 * Outcome of starting a parking session: a success flag, the resulting PsRight, error text and a
 * status.
 */
namespace Torraria.Domain.Models.Parking
{
    public class CreateParkingResponse
    {
        public bool Success { get; set; }

        public ParkingPsRight PsRight { get; set; }

        public string Errors { get; set; }


        public CreateParkingResultStatus CreateParkingResultStatus { get; set; }
    }
}
