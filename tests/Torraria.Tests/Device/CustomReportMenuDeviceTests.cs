/*
 * Both tests pass DeviceHost.Run a script of commands, one per line, and check the text it
 * returns. Each command shows up in that text as a "> command" marker, and the tests split the
 * text at these markers to look only at what came before or after one step.
 */
using Xunit;

namespace Torraria.Tests.Device
{
    /// <summary>
    /// A custom report deleted from its editor's toolbar menu, reached from a report whose own menu was used first
    /// (the options menu is built again for each fragment's toolbar, as AppCompat does).
    /// </summary>
    public class CustomReportMenuDeviceTests
    {
        [Fact]
        public void ACustomReportIsDeletedFromItsEditorMenuAfterTheReportMenuWasUsed()
        {
            // Splitting at the delete tap gives screens[0], everything up to it, and screens[1],
            // the confirmation and what followed.
            var screens = DeviceHost.Run("type main_search_plate_edittext GZ-123-K\ntap bt_search\nwait 2\ntap option_config_cararray\n"
                                                   + "tap report_configuration_button#0\ntap saveButton\nback\nback\ntap custom_report_edit\ntap action_delete\nanswer ok\n")
                .Split("> tap action_delete");

            Assert.Contains("CustomReportCell: \"Mijn rapport\"", screens[0]);
            Assert.Contains("toolbar Toolbar menu: action_delete \"Delete\"", screens[0].Split("> tap custom_report_edit")[1]);
            Assert.Contains("Confirm \"Delete\"", screens[1]);
            // Only what followed the confirmed answer is checked, so the report's earlier listing
            // in screens[0] can't satisfy the DoesNotContain.
            var after = screens[1].Split("> answer ok")[1];
            Assert.Contains("# ReportConfigurationFragment", after);
            Assert.DoesNotContain("CustomReportCell: \"Mijn rapport\"", after);
        }

        [Fact]
        public void BackFromASavedCustomReportReturnsToMyTorrariaWhereItIsListed()
        {
            // The script has two backs, so index 2 is the text after the second one, ending with
            // the last tap.
            var after = DeviceHost.Run("tap tab_my_profile\nanswer ok\ntap headerContainerLayout#7\ntap button\ntap saveButton\nback\nback\n"
                                                 + "tap headerContainerLayout#7\n").Split("> back")[2];

            Assert.Contains("view_pager ViewPager pages: [0] \"Search\" [1] \"Automarkt\" [2] \"My Torraria\"*", after);
            // The label is searched only after the last tap of the same header, once the saved
            // report is listed.
            Assert.Contains("defaultLabel TextView \"Mijn rapport\"", after.Split("> tap headerContainerLayout#7")[1]);
        }
    }
}
