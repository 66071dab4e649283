/*
 * Vehicle type codes with explicit values running 0 to 19 in order, so reordering the members
 * keeps every number unchanged.
 */
namespace Torraria.Dto.VehicleData
{
    public enum VehicleTypeDto
    {
        A = 0,

        B = 1,

        M = 2,

        O = 3,

        P = 4,

        V = 5,

        CAV = 6,

        CAM = 7,

        BF = 8,

        BM = 9,

        SF = 10,

        Q = 11,

        DMV = 12,

        DMC = 13,

        OVG = 14,

        ALB = 15,

        LBT = 16,

        MM = 17,

        VBS = 18,

        T = 19
    }
}
