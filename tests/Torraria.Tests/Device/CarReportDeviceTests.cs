/*
 * Runs car report sessions through DeviceHost.Run and checks pieces of the transcript, split on
 * the command of interest. Photo makes test pictures for the photo search using SkiaSharp and the
 * app's own plate renderer. It writes a 520 by 100 PNG, either plain white or with a plate drawn
 * by RegistrationPlateSkia. The scripts pass that file's path to the photo command before tapping
 * the photo button. Temporary folders hold these files and are deleted after the assertions.
 */
using System.IO;
using System.Linq;
using SkiaSharp;
using Torraria.Core.Skia;
using Xunit;

namespace Torraria.Tests.Device
{
    /// <summary>
    /// The car report and what leads to it, run from the launcher on the device stand-in against the backend stand-in
    /// (both their own processes, as stubs/Device/start.sh runs them), with the onboarding already done.
    /// </summary>
    public class CarReportDeviceTests
    {
        [Fact]
        public void SearchingAPlateShowsEverySectionOfItsReportWithAnUnfilledAdvert()
        {
            // Only what follows "wait 2" is checked, which is the report once it has loaded.
            var screen = DeviceHost.Run("type main_search_plate_edittext GZ-123-K\ntap bt_search\nwait 2\n").Split("> wait 2")[1];

            Assert.Contains("# CarReportFragment (CarReportViewModel)", screen);
            Assert.Contains("CarReportHeaderSection: \"Volkswagen\" | \"Golf -\" | \"Life\"", screen);
            Assert.Contains("CarReportSectionMultilineCell: \"APK vervaldatum\" | \"14-3-2027\"", screen);
            Assert.Contains("CarReportSectionMultilineCell: \"Transmissie\" | \"Handgeschakeld\"", screen);
            Assert.Contains("CarReportSectionOdomoterHistoryCell: \"05-03-2025\" | \"Kilometerstand\"", screen);
            Assert.Contains("CarReportSectionProductButtonCell: \"Koop het Premium rapport € 4,99\"", screen);
            // The ad slot must report no fill, while the report still renders through to its
            // footer.
            Assert.Contains("- AdView unit \"/21775744923/torraria/android/carreport\": no fill", screen);
            Assert.Contains("CarReportFooterSection", screen);
        }

        [Fact]
        public void AReportsParkingBannerOpensParking()
        {
            var screen = DeviceHost.Run("type main_search_plate_edittext 1-TVB-23\ntap bt_search\nwait 2\ntap viewCarReportTorrariaBannerImageView\n").Split("> tap viewCarReportTorrariaBannerImageView")[1];

            Assert.Contains("# ParkingFragment (ParkingViewModel)", screen);
        }

        [Fact]
        public void ACommentSavedOnTheReportIsShownWhenTheReportIsOpenedAgain()
        {
            // Piece 1 must show an empty comment field on the first open, and piece 2 the saved
            // text after the same plate is searched again.
            var screens = DeviceHost.Run("type main_search_plate_edittext GZ-123-K\ntap bt_search\nwait 2\ntap commentImageBtn\ntype comment Remschijven nakijken\n"
                              + "tap saveButton\nwait 1\nback\ntype main_search_plate_edittext GZ-123-K\ntap bt_search\nwait 2\ntap commentImageBtn\n")
                .Split("> tap commentImageBtn");

            Assert.Contains("comment EditText\n", screens[1]);
            Assert.Contains("comment EditText \"Remschijven nakijken\"", screens[2]);
        }

        [Fact]
        public void APhotoOfAPlateOpensItsReportAndAPhotoWithoutOneSaysSo()
        {
            var folder = Directory.CreateTempSubdirectory("torraria-photos-").FullName;
            var plate = Path.Combine(folder, "plate.png");
            var empty = Path.Combine(folder, "empty.png");
            // One picture carries plate K456RT, and the other is blank white.
            Photo(plate, "K456RT");
            Photo(empty, null);

            // Split on "> wait", piece 1 follows the blank photo, which must report that no plate
            // was found, and piece 2 follows the plate photo, which must open that car's report.
            var screens = DeviceHost.Run($"photo {empty}\ntap main_search_photo_button\nanswer 0\nwait 2\nphoto {plate}\ntap main_search_photo_button\nanswer 1\nwait 3\n")
                .Split("> wait");

            Assert.Contains("textView7 TextView \"No license plate detected\"", screens[1]);
            Assert.Contains("CarReportHeaderSection: \"Tesla\" | \"Model 3 -\"", screens[2]);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void HistoryListsBothSearchedPlatesAndALongPressDeletesOne()
        {
            // Two plates are searched in turn, so the later one is listed first and the long press
            // on row 1 removes the earlier one.
            var screens = DeviceHost.Run("type main_search_plate_edittext GZ-123-K\ntap bt_search\nwait 2\nback\ntype main_search_plate_edittext 1-TVB-23\ntap bt_search\nwait 2\nback\n"
                              + "hold main_search_recent_history_recyleView 1\nanswer ok\nwait 1\n").Split("> hold");

            Assert.Contains("[0] CarListItem: \"1tvb23\" | \"Toyota - Yaris\"", screens[0]);
            Assert.Contains("[1] CarListItem: \"gz123k\" | \"Volkswagen - Golf\"", screens[0]);
            // The confirmation names the plate in the lower-case form the history list shows.
            Assert.Contains("Remove gz123k from the list?", screens[1]);
            var after = screens[1].Split("> wait 1")[1];
            Assert.Contains("main_search_recent_history_recyleView MvxRecyclerView items: 1", after);
            Assert.DoesNotContain("Volkswagen - Golf", after);
        }

        [Fact]
        public void TheStickerChoiceShowsOnePriceAndFrenchAndAustrianOrdersReachThePaymentPage()
        {
            var card = Path.Combine(Directory.CreateTempSubdirectory("torraria-photos-").FullName, "card.png");
            // The card picture is blank white and is only supplied to the order form's photo step.
            Photo(card, null);
            // Split on "> tap sticker_buy", piece 0 holds the sticker choice and pieces 1 and 2
            // hold the two orders.
            var screens = DeviceHost.Run("type main_search_plate_edittext GZ-123-K\ntap bt_search\nwait 2\ntap carReportProductButtonCell_Button#4\nwait 1\ntap ProductButton#1\nwait 2\n"
                              + "tap sticker_order\nwait 2\ntype input_field#0 Anna\ntype input_field#1 de Vries\ntype input_field#2 Dorpsstraat\ntype input_field#3 12\n"
                              + "type input_field#5 1234 AB\ntype input_field#6 Utrecht\ntype input_field#7 0612345678\ntype input_field#8 anna@example.nl\n"
                              + $"type input_field#9 WVWZZZ1KZ6W123456\nphoto {card}\ntap sticker_picker#0\nanswer 1\nwait 1\ntap sticker_picker#1\nanswer 1\nwait 1\ntap sticker_buy\nwait 3\n"
                              + "back\nback\nwait 1\ntap ProductButton#3\nwait 2\ntap sticker_order\nwait 2\ntap sticker_picker\nwait 1\npick multivaluepicker_recyclerView 1\nwait 1\ntap sticker_buy\nwait 3\n")
                .Split("> tap sticker_buy");

            Assert.Contains("CustomButton#1 TextView \"€ 24,95\"", screens[0]);
            Assert.DoesNotContain("€ 0,00", screens[0]);
            // Only the text before each order's next "wait" is checked, so the sticker return link
            // must appear before that wait.
            Assert.All(screens.Skip(1), s => Assert.Contains("link: torraria://torraria.example/milieusticker?sticker_id=", s.Split("> wait")[0]));
            Directory.Delete(Path.GetDirectoryName(card), true);
        }

        /// <summary>The app's own plate drawing on a PNG; no plate gives a white picture.</summary>
        private static void Photo(string file, string plate)
        {
            // The same 520 by 100 size is passed to OnPainting so the plate fills the picture.
            using var surface = SKSurface.Create(new SKImageInfo(520, 100));
            // A null plate leaves a plain white canvas, which gives a photo with no plate in it.
            if (plate == null) surface.Canvas.Clear(SKColors.White);
            else RegistrationPlateSkia.OnPainting(surface.Canvas, 520, 100, plate, "");
            // Snapshot takes what has been drawn as an image, which is encoded as PNG and written
            // to the file.
            using var png = surface.Snapshot().Encode(SKEncodedImageFormat.Png, 100);
            File.WriteAllBytes(file, png.ToArray());
        }
    }
}
