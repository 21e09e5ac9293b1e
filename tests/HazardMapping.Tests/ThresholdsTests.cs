/*
 * Checks the Thresholds dialog. Its grid shows a label column followed by the four-by-three array,
 * and OK writes the edited cells back into the very array the caller passed in. Edited cells must
 * be non-empty numbers.
 */
using System;
using System.Windows.Forms;
using LANNOLOR.HazardMapping.GUI;
using Xunit;

namespace LANNOLOR.HazardMapping.Tests
{
    public class ThresholdsTests
    {
        private static float[,] Data()
        {
            // Every value is distinct, so each cell can be traced.
            return new float[,] { { 1, 2, 3 }, { 4, 5, 6 }, { 7, 8, 9 }, { 10, 11, 12 } };
        }

        [Fact]
        public void OkWritesTheEditedGridIntoTheCallersArray()
        {
            float[,] data = Data();
            Thresholds dialog = new Thresholds();
            dialog.SetDialogData(data);
            DataGridView grid = Reflect.Field<DataGridView>(dialog, "dgvThresholds");
            Assert.Equal("Surface", grid.Rows[3].Cells[0].Value);
            // Grid cell (r, c) shows data[r, c - 1], so Rows[2].Cells[2] shows data[2, 1], which
            // is 8.
            Assert.Equal(8f, grid.Rows[2].Cells[2].Value);

            grid.Rows[1].Cells[3].Value = 6.5f;
            grid.Rows[3].Cells[1].Value = 0.25f;
            // The edits at grid (1, 3) and (3, 1) must land in data[1, 2] and data[3, 0].
            Reflect.Call(dialog, "btnOK_Click", null, EventArgs.Empty);

            float[,] expected = Data();
            expected[1, 2] = 6.5f;
            expected[3, 0] = 0.25f;
            Assert.Same(data, dialog.ThresholdsData);
            Assert.Equal(expected, data);
        }

        [Fact]
        public void EditedValueMustBeANumber()
        {
            Thresholds dialog = new Thresholds();
            dialog.SetDialogData(Data());
            DataGridView grid = Reflect.Field<DataGridView>(dialog, "dgvThresholds");

            // A refused edit sets its error text on the grid row that was edited.
            Assert.True(Reflect.Validate(dialog, "dgvThresholds_CellValidating", 1, 2, ""));
            Assert.Equal("Threshold values can't be empty.", grid.Rows[2].ErrorText);
            Assert.True(Reflect.Validate(dialog, "dgvThresholds_CellValidating", 3, 2, "long"));
            Assert.Equal("Threshold values should be numbers.", grid.Rows[2].ErrorText);
            Assert.False(Reflect.Validate(dialog, "dgvThresholds_CellValidating", 3, 2, "2.5"));
        }
    }
}
