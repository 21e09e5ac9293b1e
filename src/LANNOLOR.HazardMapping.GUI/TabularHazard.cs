/*
 * Edits a hazard lookup table in a dialog: in the bound DataTable, row 0 holds depths, column 0
 * holds speeds, the other cells hold hazard values and the top-left cell holds the label
 * "Speed/depth". SetTabularData or a file load sets HazardData, and PopulateData binds it to the
 * grid and sets the row and column counters to its size. Changing a counter resizes HazardData
 * from its end and zero-fills empty cells. Cell edits, pastes and resizes all change the table the
 * grid is bound to, so SetTabularData or a load must run before the handlers that read HazardData.
 * Saving writes the comma-separated layout that loading reads back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace LANNOLOR.HazardMapping.GUI
{
    public partial class TabularHazard : Form
    {
        public TabularHazard()
        {
            InitializeComponent();
            // The grid's own column headers stay hidden because row 0 and column 0 of the data act
            // as the depth and speed headers.
            dgvTabular.ColumnHeadersVisible = false;
        }

        /// <summary>
        /// Gets/Sets hazard tabular data
        /// </summary>
        public DataTable HazardData{get; set; }

        /// <summary>
        /// Sets the tabular data to the dialog
        /// </summary>
        /// <param name="data"></param>
        public void SetTabularData(DataTable data)
        {
            HazardData = data;
            PopulateData();
        }

        /// <summary>
        /// Populates the tabular data to the grid view
        /// </summary>
        private void PopulateData()
        {
            // The grid is bound before the counts are set. Setting numericColumns and numericRows
            // raises their ValueChanged handlers, which then find the counts already equal to
            // HazardData's and leave the table unchanged.
            dgvTabular.DataSource = HazardData;
            numericColumns.Value = HazardData.Columns.Count;
            numericRows.Value = HazardData.Rows.Count;
        }

        /// <summary>
        /// Loads hazard tabular data from file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Filter = "Text File(*.txt)|*.txt";
            if (openDialog.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    // Any exception raised while reading or building the table lands in the catch
                    // below, and PopulateData runs only when LoadTableData returns normally.
                    LoadTableData(openDialog.FileName);
                    PopulateData();
                }
                catch(Exception ex)
                {
                    MessageBox.Show("Load file failed. " + ex.Message, "Load file",MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Loads tabular data from file
        /// </summary>
        /// <param name="fileName"></param>
        private void  LoadTableData(string fileName)
        {
            using (StreamReader sreader = new StreamReader(fileName))
            {
                string strFirstLine = sreader.ReadLine();
                string[] depth = null;
                string [] speed = null;
                if (strFirstLine != null)
                {
                    // Split keeps empty entries, so a trailing comma adds an empty depth and thus
                    // an extra column whose header cell stays DBNull.
                    depth = strFirstLine.Split(new char [] {','});
                }
                string strSecondLine = sreader.ReadLine();
                if (strSecondLine != null)
                {
                    speed = strSecondLine.Split(new char[] { ',' });
                }
                // The number of speeds sets how many value lines are read; a line that is not
                // there is skipped rather than added as empty.
                int iRows = speed.Length;
                List<string[]> lstRows = new List<string[]>();
                for (int i = 0; i < iRows; i++)
                {
                    string line = sreader.ReadLine();
                    if (line != null)
                    {
                        lstRows.Add(line.Split(new char[] { ',' }));
                    }
                }

                if (depth != null && speed != null)
                {
                    HazardData = BuildHazardData(depth, speed, lstRows);
                }
            }
        }

        /// <summary>
        /// Builds hazard table data
        /// </summary>
        /// <param name="depth"></param>
        /// <param name="speed"></param>
        /// <param name="lstRows"></param>
        /// <returns></returns>
        private DataTable BuildHazardData(string[] depth, string[] speed, List<string[]> lstRows)
        {
            // There is one more column than there are depths, because column 0 holds the speeds;
            // the columns keep the default string type. For depths 0.5,1.0 and speeds 0.1,0.2,0.3
            // the table gets 3 columns and 4 rows, with row 0 being [Speed/depth, 0.5, 1.0].
            DataTable dtTable = new DataTable();
            double dValue = 0;
            for (int i = 0; i <= depth.Length; i++)
            {
                dtTable.Columns.Add();
            }

            DataRow row = dtTable.NewRow();
            for (int i = 0; i < depth.Length; i++)
            {
                // Values are parsed with the invariant culture so a file reads the same under any
                // locale; a value that fails to parse leaves its cell DBNull.
                if (double.TryParse(depth[i], NumberStyles.Any, CultureInfo.InvariantCulture, out dValue))
                {
                    row[i + 1] = dValue;
                }
            }
            dtTable.Rows.Add(row);

            for (int i = 0; i < speed.Length; i++)
            {
                DataRow sRow = dtTable.NewRow();
                if (double.TryParse(speed[i], NumberStyles.Any, CultureInfo.InvariantCulture, out dValue))
                {
                    sRow[0] = dValue;
                }
                // Value line i pairs with speed i, and its j-th value goes one column right, past
                // the speed column.
                string[] rowValues = lstRows[i];
                for (int j = 0; j < rowValues.Length; j++)
                {
                    if (double.TryParse(rowValues[j], NumberStyles.Any, CultureInfo.InvariantCulture, out dValue))
                    {
                        sRow[j+1] = dValue;
                    }
                }
                dtTable.Rows.Add(sRow);
            }

            // The label is set only after the rows are built, because the depth loop leaves column
            // 0 of row 0 empty; this is the cell the grid later makes read-only.
            dtTable.Rows[0][0] = "Speed/depth";   

            return dtTable;
        }

        /// <summary>
        /// Saves hazard tabular data to file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.Filter = "Text File(*.txt)|*.txt";
            if (saveDialog.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    SaveTableData(saveDialog.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Save file failed. " + ex.Message, "Save file", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Saves tabular data to file
        /// </summary>
        /// <param name="fileName"></param>
        private void SaveTableData(string fileName)
        {
            List<string> lstHazardData = new List<string>();
            // Mirrors LoadTableData: the depths come from row 0 without its top-left cell. Cells
            // are parsed with the current culture and written with the invariant one, so an empty
            // or non-numeric cell throws and btnSave_Click reports it.
            string[] depth = new string[HazardData.Columns.Count - 1];
            for (int j = 1; j < HazardData.Columns.Count; j++)
            {
                double dDepth = double.Parse(HazardData.Rows[0][j].ToString());
                depth[j - 1] = Convert.ToString(dDepth, CultureInfo.InvariantCulture);
            }

            string[] speed = new string[HazardData.Rows.Count - 1];
            for (int i = 1; i < HazardData.Rows.Count; i++)
            {
                // Speeds are read from column 0 of rows 1 onward, so the top-left label is never
                // parsed.
                double dSpeed = double.Parse(HazardData.Rows[i][0].ToString());
                speed[i - 1] = Convert.ToString(dSpeed, CultureInfo.InvariantCulture);
            }
            lstHazardData.Add(string.Join(",",depth));
            lstHazardData.Add(string.Join(",",speed));
            // One value line is written per speed row. A table of 3 columns and 4 rows yields 2
            // depths, 3 speeds and 5 lines in all.
            for (int i = 1; i < HazardData.Rows.Count; i++)
            {
                string[] rowValues = new string[HazardData.Columns.Count - 1];
                for (int j = 1; j < HazardData.Columns.Count; j++)
                {
                    double hazardValue = double.Parse(HazardData.Rows[i][j].ToString());
                    rowValues[j - 1] = Convert.ToString(hazardValue, CultureInfo.InvariantCulture);
                }
                lstHazardData.Add(string.Join(",",rowValues));
            }
            File.WriteAllLines(fileName, lstHazardData.ToArray());
        }

        /// <summary>
        /// Handles cell mouse click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvTabular_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The context menu is attached the first time a click happens with cells selected, and
            // it then stays attached.
            if (dgvTabular.SelectedCells.Count > 0)
            {
                dgvTabular.ContextMenuStrip = contextMenu;
            }
        }

        /// <summary>
        /// Handles key down event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvTabular_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // e.Modifiers must equal Control exactly, so a combination such as Ctrl+Shift+C is
                // ignored.
                if (e.Modifiers == Keys.Control)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.C:
                            CopyToClipboard();
                            break;
                        case Keys.V:
                            PasteClipboardValue();
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Copy/paste operation failed. " + ex.Message, "Copy/Paste", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Handles click event of copy
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuCopy_Click(object sender, EventArgs e)
        {
            CopyToClipboard();
        }

        /// <summary>
        /// Handles click event of paste
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuPaste_Click(object sender, EventArgs e)
        {
            PasteClipboardValue();
        }

        /// <summary>
        /// Copies selected column value to clipboard
        /// </summary>
        private void CopyToClipboard()
        {
            // GetClipboardContent returns null when no cell is selected, and the clipboard is then
            // left as it was.
            DataObject copyData = dgvTabular.GetClipboardContent();
            if (copyData != null)
            {
                Clipboard.SetDataObject(copyData);
            }
        }

        /// <summary>
        /// Paste clipboard value to the grid 
        /// </summary>
        private void PasteClipboardValue()
        {
            if (dgvTabular.SelectedCells.Count == 0)
            {
                MessageBox.Show("Please select a cell", "Paste", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The clipboard block is laid out from the top-left corner of the selection, moving
            // right within a line and down per line. Values landing outside the grid or on the
            // top-left label cell are dropped, and a value that does not parse as a number under
            // the current culture leaves its cell unchanged.
            DataGridViewCell startCell = GetStartCell(dgvTabular);
            // For clipboard text "1\t2\r\n3\t4\r\n" pasted at column 1, row 1, cells (1,1), (2,1),
            // (1,2) and (2,2) get 1, 2, 3 and 4. The trailing \r still parses because trailing
            // white space is allowed, and the empty third line fails to parse and changes nothing.
            Dictionary<int, Dictionary<int, string>> clipboardValues = GetClipboardValues(Clipboard.GetText());
            int iRow = startCell.RowIndex;
            foreach (int idxr in clipboardValues.Keys)
            {
                int iCol = startCell.ColumnIndex;
                foreach (int idxc in clipboardValues[idxr].Keys)
                {
                    if (iCol < dgvTabular.Columns.Count && iRow < dgvTabular.Rows.Count)
                    {
                        if (iCol == 0 && iRow == 0)
                        {
                            // skip the top left header cell
                        }
                        else
                        { 
                            DataGridViewCell cell = dgvTabular[iCol, iRow];
                            double dValue = 0;
                            if (double.TryParse(clipboardValues[idxr][idxc], out dValue))
                            {
                                cell.Value = dValue;
                            }
                        }
                    }

                    // iCol advances even for dropped values, so later values on the line keep
                    // their offset.
                    iCol++;
                }
                iRow++;
            }
        }

        /// <summary>
        /// Gets the top left selected cell.
        /// </summary>
        /// <param name="dgView"></param>
        /// <returns></returns>
        private DataGridViewCell GetStartCell(DataGridView dgView)
        {
            if (dgView.SelectedCells.Count == 0)
                return null;

            // The minimum row and the minimum column are taken separately, starting from the last
            // row and column, so the result may be a cell that is not itself selected: cells at
            // (column 2, row 1) and (column 1, row 3) give column 1, row 1.
            int rowIndex = dgView.Rows.Count - 1;
            int colIndex = dgView.Columns.Count - 1;

            foreach (DataGridViewCell dgvCell in dgView.SelectedCells)
            {
                if (dgvCell.RowIndex < rowIndex)
                    rowIndex = dgvCell.RowIndex;
                if (dgvCell.ColumnIndex < colIndex)
                    colIndex = dgvCell.ColumnIndex;
            }
            // The indexer takes the column first, then the row.
            return dgView[colIndex, rowIndex];
        }

        /// <summary>
        /// Gets values from clipboard data
        /// </summary>
        /// <param name="clipboardValue"></param>
        /// <returns></returns>
        private Dictionary<int, Dictionary<int, string>> GetClipboardValues(string clipboardValue)
        {
            // Maps each line index to a map from column index to raw text. Lines are split on \n
            // only, so any \r stays at the end of each line's last value, and a trailing newline
            // adds a last line that holds one empty string.
            Dictionary<int, Dictionary<int, string>> values = new Dictionary<int, Dictionary<int, string>>();
            // Get lines
            string[] lines = clipboardValue.Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                values[i] = new Dictionary<int, string>();
                string[] lineValues = lines[i].Split('\t');
                if (lineValues.Length == 0)
                {
                    values[i][0] = string.Empty;
                }
                else
                { 
                    for (int j = 0; j < lineValues.Length; j++)
                    {
                        values[i][j] = lineValues[j];
                    }
                }
            }
            return values;
        }

        /// <summary>
        /// Wires user action of changing number of rows
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericRows_ValueChanged(object sender, EventArgs e)
        {
            // Rows are removed or added only at the end, and numericRows' minimum of 1 keeps row 0
            // with the depths. New rows start empty and FillDefaultValue sets all their cells,
            // speed included, to 0; for example, growing 4 rows to 6 adds two all-zero rows.
            int nRows = (int)numericRows.Value;
            if (HazardData.Rows.Count != nRows)
            {
                while(HazardData.Rows.Count > nRows)
                {
                    HazardData.Rows.RemoveAt(HazardData.Rows.Count - 1);
                }

                while (HazardData.Rows.Count < nRows)
                {
                    DataRow row = HazardData.NewRow();
                    HazardData.Rows.Add(row);
                }

                // This also zeroes any other empty cell, such as one left DBNull by an unparsable
                // value in a loaded file.
                FillDefaultValue(0);
                dgvTabular.DataSource = HazardData;
            }
        }

        /// <summary>
        /// Wires user action of changing number of columns
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericColumns_ValueChanged(object sender, EventArgs e)
        {
            // Columns change only at the right edge, and the minimum of 1 keeps the speed column.
            // New columns get the default string type and are zero-filled, and the grid's
            // ColumnAdded handler gives them a fixed width of 40.
            int nColumns = (int)numericColumns.Value;
            if (HazardData.Columns.Count != nColumns)
            {
                while (HazardData.Columns.Count > nColumns)
                {
                    HazardData.Columns.RemoveAt(HazardData.Columns.Count - 1);
                }

                while (HazardData.Columns.Count < nColumns)
                {
                    HazardData.Columns.Add();
                }

                FillDefaultValue(0);
                dgvTabular.DataSource = HazardData;
            }
        }

        /// <summary>
        /// Fills default value to empty cells
        /// </summary>
        /// <param name="dValue"></param>
        private void FillDefaultValue(double dValue)
        {
            // The check goes through ToString, so DBNull and empty strings both count as empty;
            // the top-left label is never overwritten.
            for (int i = 0; i < HazardData.Rows.Count; i++)
            {
                for (int j = 0; j < HazardData.Columns.Count; j++)
                {
                    string strValue = HazardData.Rows[i][j].ToString();
                    if (string.IsNullOrEmpty(strValue))
                    {
                        HazardData.Rows[i][j] = dValue;
                    }
                }
            }
        }

        /// <summary>
        /// Handles column added event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvTabular_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            // Sorting is turned off because a sorted view would make grid row indices differ from
            // HazardData row indices, which CellValidating writes to, and would move the depth row
            // away from the top. Column 0 keeps the grid's AllCells sizing so the label and the
            // speeds fit.
            dgvTabular.Columns[e.Column.Index].SortMode = DataGridViewColumnSortMode.NotSortable;
            if (e.Column.Index != 0)
            {
                dgvTabular.Columns[e.Column.Index].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgvTabular.Columns[e.Column.Index].Width = 40;
            }
        }

        /// <summary>
        /// Handles cell validating event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvTabular_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Every cell except the top-left label is checked. Canceling keeps the editor open
            // with the row's error text until a non-empty number under the current culture is
            // entered, and a valid value is written straight into HazardData at the same indices.
            if (e.ColumnIndex != 0 || e.RowIndex != 0)
            {
                string strValue = e.FormattedValue.ToString();
                double dValue = 0.0;
                if (string.IsNullOrEmpty(strValue))
                {
                    dgvTabular.Rows[e.RowIndex].ErrorText = "Hazard values can't be empty.";
                    e.Cancel = true;
                }
                else
                {
                    if (!double.TryParse(strValue, out dValue))
                    {
                        dgvTabular.Rows[e.RowIndex].ErrorText = "Hazard values should be numbers.";
                        e.Cancel = true;
                    }
                    else
                    {
                        HazardData.Rows[e.RowIndex][e.ColumnIndex] = dValue;
                    }
                }
            }
        }

        /// <summary>
        /// Handles cell end edit event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvTabular_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Clears the row error text left by a canceled attempt once editing of the cell ends.
            dgvTabular.Rows[e.RowIndex].ErrorText = string.Empty;
        }

        /// <summary>
        /// Handles data binding complete event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvTabular_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // This is applied after each binding. Rows[0] exists because numericRows cannot go
            // below 1.
            dgvTabular.Rows[0].Cells[0].ReadOnly = true;
        }
    }
}
