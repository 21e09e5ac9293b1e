/*
 * Checks that HazardPropertyControl lists a setup as a two-level tree in its property grid, and
 * that it refills from the setup when the "HazardMappingPfs.General" sync point fires from another
 * sender but not from the control itself. Also checks how BuildSelectionString joins the selected
 * output columns.
 */
using System.Linq;
using LANNOLOR.HazardMapping.Data;
using LANNOLOR.HazardMapping.GUI;
using LANNOLOR.SetupEditorEx.Data;
using LANNOLOR.SetupEditorEx.Gui;
using Xunit;

namespace LANNOLOR.HazardMapping.Tests
{
    public class HazardPropertyControlTests
    {
        /// <summary>
        /// Flattens one level into "Category/Name=Value", where a null value adds nothing.
        /// </summary>
        private static string[] Shown(LannolorSePropertyCollection items)
        {
            return items.Select(p => p.Category + "/" + p.Name + "=" + p.Value).ToArray();
        }

        [Fact]
        public void HostedControlListsTheSetupAndRefillsOnlyWhenAnotherEditorSyncs()
        {
            HazardMappingPfs pfs = new HazardMappingPfs();
            pfs.ResultFile = "result.dfsu";
            pfs.ResultItem = 3;
            pfs.TemplateName = "Hazard rating";
            pfs.OutputFile = "hazard.dfsu";
            pfs.SelectedOutputs[1, 0] = true;
            SyncPump pump = new SyncPump();
            HazardPropertyControl control = new HazardPropertyControl();
            control.SetSyncPump(pump);
            control.Pfs = pfs;

            // Reads the grid from the field that PropertyControlBase declares.
            LannolorSePropertyCollection items = Reflect.Field<LannolorSePropertyGrid>(control, "lannolorSePropertyGrid", typeof(PropertyControlBase)).Item;
            // Hazard and Output have empty values, and their details sit in their children.
            Assert.Equal(new[] { "General/Results=result.dfsu", "General/Item=3", "General/Hazard=", "General/Output=" }, Shown(items));
            Assert.Equal(new[] { "Hazard/Template=Hazard rating" }, Shown(items[2].Children));
            // Only SelectedOutputs[1, 0] is set, so only Velocity shows "Start".
            Assert.Equal(new[] { "Output/Hazard=", "Output/Velocity=Start", "Output/Depth=", "Output/Surface=", "Output/Output file=hazard.dfsu" },
                Shown(items[3].Children));
            // Each child points back to the entry it is listed under.
            Assert.Same(items[3], items[3].Children[0].Parent);

            // Both syncs are read back through the same collection, so a refill is expected to
            // happen in place.
            pfs.OutputFile = "other.dfsu";
            pump.SyncPoints["HazardMappingPfs.General"].Sync(control, new SyncContext());
            Assert.Equal("hazard.dfsu", items[3].Children[4].Value);
            pump.SyncPoints["HazardMappingPfs.General"].Sync(new object(), new SyncContext());
            Assert.Equal("other.dfsu", items[3].Children[4].Value);
        }

        [Fact]
        public void SelectionStringJoinsTheSelectedOutputsInColumnOrder()
        {
            HazardMappingPfs pfs = new HazardMappingPfs();
            pfs.SelectedOutputs[0, 0] = pfs.SelectedOutputs[0, 2] = true;
            pfs.SelectedOutputs[3, 0] = pfs.SelectedOutputs[3, 1] = pfs.SelectedOutputs[3, 2] = true;

            Assert.Equal("Start, Duration", pfs.BuildSelectionString(0));
            Assert.Equal("Start, Peak, Duration", pfs.BuildSelectionString(3));
            // A row with nothing selected gives the empty string.
            Assert.Equal(string.Empty, pfs.BuildSelectionString(2));
        }
    }
}
