/*
 * Lists vehicle type codes as enum members.
 */
namespace Torraria.Services.Features.VehicleData.Dtos
{
    public enum VehicleType
    {
        A,
        B,
        M,
        O,
        P,
        V,
        CAV,
        CAM,
        BF,
        BM,
        SF,
        Q,
        DMV,
        DMC,
        OVG,
        ALB,
        LBT,
        MM,
        VBS,
        T,
        /// <summary>
        /// PKW shares P's value, so both names are equal and turning the value into text may give
        /// either name.
        /// </summary>
        PKW = P
    }
}
