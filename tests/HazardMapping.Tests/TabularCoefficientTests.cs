/*
 * Checks TabularCoefficient through Reflect. It checks the load and save round trip of its
 * two-line file and that a file without both lines leaves the table untouched. It also checks that
 * numericColumns resizes every row and that edited value cells must be numbers. The last test
 * checks the SetColumnSortMode extension on a bare DataGridView.
 */
using System.Data;
using System.IO;
using System.Windows.Forms;
using LANNOLOR.HazardMapping.GUI;
using Xunit;

namespace LANNOLOR.HazardMapping.Tests
{
    public class TabularCoefficientTests
    {
        [Fact]
        public void LoadShowsTheTableAndSaveWritesTheSameFile()
        {
            string text = "0.5,1,1.5\n1,2,3\n".Replace("\n", System.Environment.NewLine);
            TabularCoefficient dialog = Reflect.Load<TabularCoefficient>(text);

            DataTable table = dialog.HazardData;
            // A label cell is put before each line's values, and the values stay text. Three
            // values plus the label make the 4 columns.
            Assert.Equal(new object[] { "Coefficient (v * h)", "0.5", "1", "1.5" }, table.Rows[0].ItemArray);
            Assert.Equal(new object[] { "Hazard", "1", "2", "3" }, table.Rows[1].ItemArray);
            Assert.Equal(2, Reflect.Field<DataGridView>(dialog, "dgvTabular").Rows.Count);
            Assert.Equal(4m, Reflect.Field<NumericUpDown>(dialog, "numericColumns").Value);

            string saved = Path.GetTempFileName();
            Reflect.Call(dialog, "SaveTableData", saved);
            Assert.Equal(text, File.ReadAllText(saved));
        }

        [Fact]
        public void FileWithoutItsTwoLinesLeavesTheTable()
        {
            TabularCoefficient dialog = Reflect.Load<TabularCoefficient>("0.5\n1\n");
            DataTable before = dialog.HazardData;
            string file = Path.GetTempFileName();
            // A one-line file raises nothing here, and the dialog keeps the same DataTable
            // instance.
            File.WriteAllText(file, "0.5,1\n");

            Reflect.Call(dialog, "LoadTableData", file);
            Assert.Same(before, dialog.HazardData);
        }

        [Fact]
        public void NumberBoxResizesAndEditedValuesMustBeNumbers()
        {
            TabularCoefficient dialog = Reflect.Load<TabularCoefficient>("0.5,1\n1,2\n");
            NumericUpDown columns = Reflect.Field<NumericUpDown>(dialog, "numericColumns");
            // Going from 3 to 4 columns adds a column filled with "0". Going to 2 drops columns
            // from the end, leaving only "Hazard" and "1".
            columns.Value = 4;
            Assert.Equal(new object[] { "Hazard", "1", "2", "0" }, dialog.HazardData.Rows[1].ItemArray);
            columns.Value = 2;
            Assert.Equal(new object[] { "Hazard", "1" }, dialog.HazardData.Rows[1].ItemArray);

            DataGridView grid = Reflect.Field<DataGridView>(dialog, "dgvTabular");
            // Validate takes column, row and value, and returns true when the edit is refused. The
            // error text goes on the edited row.
            Assert.True(Reflect.Validate(dialog, "dgvTabular_CellValidating", 1, 0, ""));
            Assert.Equal("Hazard values can't be empty.", grid.Rows[0].ErrorText);
            Assert.True(Reflect.Validate(dialog, "dgvTabular_CellValidating", 1, 1, "high"));
            Assert.Equal("Hazard values should be numbers.", grid.Rows[1].ErrorText);
            Assert.False(Reflect.Validate(dialog, "dgvTabular_CellValidating", 1, 1, "4"));
            // An accepted edit is written into HazardData at once.
            Assert.Equal("4", dialog.HazardData.Rows[1][1]);
            // Column 0 holds the labels and is not checked, so an empty value there is accepted.
            Assert.False(Reflect.Validate(dialog, "dgvTabular_CellValidating", 0, 1, ""));
        }

        [Fact]
        public void SetColumnSortModeSetsEveryColumn()
        {
            DataGridView grid = new DataGridView();
            grid.Columns.Add("a", "a");
            grid.Columns.Add("b", "b");

            grid.SetColumnSortMode(DataGridViewColumnSortMode.Programmatic);

            foreach (DataGridViewColumn column in grid.Columns)
                Assert.Equal(DataGridViewColumnSortMode.Programmatic, column.SortMode);
        }
    }
}
