/*
 * Shows a 4-by-3 float array as an editable grid, one labeled row per quantity with Start, Peak
 * and Duration columns, and writes the edited values back on OK. SetDialogData keeps a reference
 * to the caller's array in ThresholdsData and builds a DataTable copy for the grid. As a result,
 * btnOK_Click changes the caller's array in place, while Cancel leaves it untouched.
 * CellValidating rejects empty or non-numeric value cells before they reach the table.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace LANNOLOR.HazardMapping.GUI
{
    public partial class Thresholds : Form
    {
        public Thresholds()
        {
            InitializeComponent();
        }

        public float[,] ThresholdsData { get; set; }

        public void SetDialogData(float[,] data)
        {
            ThresholdsData = data;
            // data must be at least 4 by 3: row i of data fills grid row i, and data[i, k] goes to
            // column k + 1. Column 0 holds read-only string labels, and the three value columns
            // are typed Single.
            DataTable dtTable = new DataTable();
            DataColumn dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = " ";
            dc.ReadOnly = true;
            dtTable.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Single");
            dc.ColumnName = "Start";
            dc.ReadOnly = false;
            dtTable.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Single");
            dc.ColumnName = "Peak";
            dc.ReadOnly = false;
            dtTable.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Single");
            dc.ColumnName = "Duration";
            dc.ReadOnly = false;
            dtTable.Columns.Add(dc);

            DataRow row = dtTable.NewRow();
            row[0] = "Hazard";
            row[1] = data[0, 0];
            row[2] = data[0, 1];
            row[3] = data[0, 2];
            dtTable.Rows.Add(row);

            row = dtTable.NewRow();
            row[0] = "Velocity";
            row[1] = data[1, 0];
            row[2] = data[1, 1];
            row[3] = data[1, 2];
            dtTable.Rows.Add(row);

            row = dtTable.NewRow();
            row[0] = "Depth";
            row[1] = data[2, 0];
            row[2] = data[2, 1];
            row[3] = data[2, 2];
            dtTable.Rows.Add(row);

            row = dtTable.NewRow();
            row[0] = "Surface";
            row[1] = data[3, 0];
            row[2] = data[3, 1];
            row[3] = data[3, 2];
            dtTable.Rows.Add(row);
            dgvThresholds.DataSource = dtTable;

            dgvThresholds.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            // Sorting is disabled so that grid row i keeps matching ThresholdsData row i, which
            // btnOK_Click relies on.
            dgvThresholds.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvThresholds.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvThresholds.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvThresholds.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        /// <summary>
        /// Handles cell validating event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvThresholds_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Column 0 is skipped because it holds the read-only labels. Value cells must parse as
            // float under the current culture, and a canceled edit keeps the editor open with the
            // row's error text shown.
            if (e.ColumnIndex > 0)
            {
                string strValue = e.FormattedValue.ToString();
                float fVal = 0.0f;
                if (string.IsNullOrEmpty(strValue))
                {
                    dgvThresholds.Rows[e.RowIndex].ErrorText = "Threshold values can't be empty.";
                    e.Cancel = true;
                }
                else
                {
                    if (!float.TryParse(strValue, out fVal))
                    {
                        dgvThresholds.Rows[e.RowIndex].ErrorText = "Threshold values should be numbers.";
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Handles cell end edit event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvThresholds_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Clears the row error text left by a rejected value once editing of the cell ends.
            dgvThresholds.Rows[e.RowIndex].ErrorText = string.Empty;
        }

        /// <summary>
        /// Sets value to ThresholdsData when user clicks OK button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Grid column j maps back to ThresholdsData column j - 1, and grid row i to array row
            // i; a cell that fails to parse leaves the old array value in place.
            for (int i = 0; i < dgvThresholds.Rows.Count; i++)
            {
                for (int j = 1; j < dgvThresholds.Columns.Count; j++)
                {
                    DataGridViewCell cell = dgvThresholds.Rows[i].Cells[j];
                    float fValue = 0.0f;
                    if (float.TryParse(cell.Value.ToString(), out fValue))
                    {
                        ThresholdsData[i, j - 1] = fValue;
                    }
                }
            }
        }

    }
}
