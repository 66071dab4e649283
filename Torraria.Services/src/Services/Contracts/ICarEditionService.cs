/*
 * Declares a preferred edition code stored per license plate, with check, get, set and remove
 * calls, and a test of a string code against a list of integer codes.
 */
using System.Collections.Generic;

namespace Torraria.Services.Services.Contracts
{
    public interface ICarEditionService
    {
        bool HasPreferredEditionCode(string licensePlateNumber);

        string GetReportPreferedEditionCode(string licensePlateNumber);

        void SetReportPreferedEditionCode(string licensePlateNumber, string editionCode);

        void RemoveReportPreferedEditionCode(string licensePlateNumber);

        bool IsValidEditionCode(List<int> validEditionCodes, string editionCode);
    }
}
