/*
 * Tells IPdfService.SaveAndView how a saved file is opened or stored.
 */
namespace Torraria.Domain.Models.Device
{
    public enum PDFOpenContext
    {
        InApp,
        ChooseApp,
        AppDataDirectory
    }
}
