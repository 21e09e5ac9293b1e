/*
 * Checks TabularHazard through Reflect. It checks that the file loads into a labelled grid and
 * saves back unchanged, even under a comma-decimal culture, and that an unreadable file throws and
 * leaves the table. It also checks that the row and column boxes add zero-filled rows or columns
 * and remove the last ones, and that edited cells must be numbers.
 */
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using LANNOLOR.HazardMapping.GUI;
using Xunit;

namespace LANNOLOR.HazardMapping.Tests
{
    public class TabularHazardTests
    {
        [Fact]
        public void LoadShowsTheTableAndSaveWritesTheSameFile()
        {
            string text = "0.5,1,2\n1,2\n0.5,1,1.5\n1,2,3\n".Replace("\n", System.Environment.NewLine);
            TabularHazard dialog = Reflect.Load<TabularHazard>(text);

            DataTable table = dialog.HazardData;
            Assert.Equal(new object[] { "Speed/depth", "0.5", "1", "2" }, table.Rows[0].ItemArray);
            Assert.Equal(new object[] { "2", "1", "2", "3" }, table.Rows[2].ItemArray);
            Assert.Equal(3, Reflect.Field<DataGridView>(dialog, "dgvTabular").Rows.Count);
            Assert.Equal(3m, Reflect.Field<NumericUpDown>(dialog, "numericRows").Value);
            Assert.Equal(4m, Reflect.Field<NumericUpDown>(dialog, "numericColumns").Value);

            string saved = Path.GetTempFileName();
            Reflect.Call(dialog, "SaveTableData", saved);
            Assert.Equal(text, File.ReadAllText(saved));

            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // The German culture writes decimals with a comma, so an equal file shows that the
            // save writes "0.5" regardless of culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Reflect.Call(Reflect.Load<TabularHazard>(text), "SaveTableData", saved);
                Assert.Equal(text, File.ReadAllText(saved));
            }
            finally
            {
                // The culture is restored even if the save fails, so later tests on this thread
                // are unaffected.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void UnreadableFileFailsAndLeavesTheTable()
        {
            TabularHazard dialog = Reflect.Load<TabularHazard>("0.5\n1\n2\n");
            DataTable before = dialog.HazardData;
            string file = Path.GetTempFileName();
            // A file with only one line cannot fill the table. Unlike TabularCoefficient, which
            // keeps quiet, this dialog is expected to throw.
            File.WriteAllText(file, "0.5,1\n");

            Assert.ThrowsAny<System.Exception>(() => Reflect.Call(dialog, "LoadTableData", file));
            Assert.Same(before, dialog.HazardData);
        }

        [Fact]
        public void NumberBoxesAddZeroFilledRowsAndColumnsOrRemoveTheLast()
        {
            // This loads row 0 as label, 0.5, 1; row 1 as 1, 3, 4; and row 2 as 2, 5, 6.
            TabularHazard dialog = Reflect.Load<TabularHazard>("0.5,1\n1,2\n3,4\n5,6\n");
            Reflect.Field<NumericUpDown>(dialog, "numericRows").Value = 4;
            Reflect.Field<NumericUpDown>(dialog, "numericColumns").Value = 4;
            DataTable table = dialog.HazardData;
            // The new row is "0" throughout, even in its first cell.
            Assert.Equal(new object[] { "0", "0", "0", "0" }, table.Rows[3].ItemArray);
            Assert.Equal(new object[] { "1", "3", "4", "0" }, table.Rows[1].ItemArray);

            Reflect.Field<NumericUpDown>(dialog, "numericRows").Value = 2;
            Reflect.Field<NumericUpDown>(dialog, "numericColumns").Value = 2;
            // The same table instance shrinks, so the resize works in place.
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal(new object[] { "1", "3" }, table.Rows[1].ItemArray);
        }

        [Fact]
        public void EditedCellMustBeANumber()
        {
            TabularHazard dialog = Reflect.Load<TabularHazard>("0.5\n1\n2\n");
            DataGridView grid = Reflect.Field<DataGridView>(dialog, "dgvTabular");

            Assert.True(Reflect.Validate(dialog, "dgvTabular_CellValidating", 1, 1, ""));
            Assert.Equal("Hazard values can't be empty.", grid.Rows[1].ErrorText);
            // Unlike in TabularCoefficient, column 0 of a value row is checked too, so "fast" is
            // refused there.
            Assert.True(Reflect.Validate(dialog, "dgvTabular_CellValidating", 0, 1, "fast"));
            Assert.Equal("Hazard values should be numbers.", grid.Rows[1].ErrorText);
            Assert.False(Reflect.Validate(dialog, "dgvTabular_CellValidating", 1, 1, "7"));
            Assert.Equal("7", dialog.HazardData.Rows[1][1]);
            // The label cell in row 0, column 0 is not checked.
            Assert.False(Reflect.Validate(dialog, "dgvTabular_CellValidating", 0, 0, ""));
        }
    }
}
