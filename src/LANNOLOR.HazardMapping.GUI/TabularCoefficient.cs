/*
 * Dialog for editing a two-row numeric table bound to HazardData: row 0 holds coefficients, row 1
 * hazard values, and column 0 the row labels. SetTabularData binds a caller's table. A file of two
 * comma-separated lines can replace the table, and the table can be written back in that same
 * form. Cells accept only numbers, which are written into HazardData during validation. Block copy
 * and paste work through Ctrl+C, Ctrl+V or a context menu. The column spinner counts the label
 * column too and resizes the table, filling new cells with zero.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace LANNOLOR.HazardMapping.GUI
{
    public partial class TabularCoefficient : Form
    {
        public TabularCoefficient()
        {
            InitializeComponent();
            // With headers hidden, the labels in column 0 are the only captions.
            dgvTabular.ColumnHeadersVisible = false;
        }

        /// <summary>
        /// The grid is bound to this same object, so edits and column changes act on the caller's
        /// table until a file load replaces it.
        /// </summary>
        public DataTable HazardData { get; set; }

        public void SetTabularData(DataTable data)
        {
            HazardData = data;
            PopulateData();
        }

        /// <summary>
        /// HazardData must not be null here; any ValueChanged this raises finds the column counts
        /// equal and returns without touching the table.
        /// </summary>
        private void PopulateData()
        {
            dgvTabular.DataSource = HazardData;
            numericColumns.Value = HazardData.Columns.Count;
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Text File(*.txt)|*.txt";
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    // With fewer than two lines in the file, HazardData stays as it was and is
                    // just bound again; read and parse errors reach the catch below.
                    LoadTableData(dlg.FileName);
                    PopulateData();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Load file failed. " + ex.Message, "Load file",MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// Only the first two lines are read, coefficients then hazard values, each split on
        /// commas.
        /// </summary>
        private void LoadTableData(string fileName)
        {
            using (StreamReader sr = new StreamReader(fileName))
            {
                string coefLine = sr.ReadLine();
                string[] coef = null;
                string[] hazard = null;
                if (coefLine != null)
                {
                    coef = coefLine.Split(new char[]{','});
                }
                string hazardLine = sr.ReadLine();
                if(hazardLine != null)
                {
                    hazard = hazardLine.Split(new char[]{','});
                }
                if (coef != null && hazard != null)
                {
                    HazardData = BuildHazardData(coef, hazard);
                }
            }
        }

        /// <summary>
        /// Makes one more column than there are coefficients, for the labels. For "0.5,1,2" and
        /// "0,1,3" the rows are ["Coefficient (v * h)", 0.5, 1, 2] and ["Hazard", 0, 1, 3]. Entries
        /// that fail to parse in the invariant culture leave their cell empty. A hazard line longer
        /// than the coefficient line runs past the last column, and the indexer throws an
        /// exception.
        /// </summary>
        private DataTable BuildHazardData(string[] coef, string[] hazard)
        {
            DataTable dt = new DataTable();
            for (int i = 0; i <= coef.Length; i++)
            {
                dt.Columns.Add();
            }
            DataRow row = dt.NewRow();
            double dValue = 0.0;
            for (int j = 0; j < coef.Length; j++)
            {
                if (Double.TryParse(coef[j], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dValue))
                {
                    row[j + 1] = dValue;
                }
            }
            dt.Rows.Add(row);
            DataRow hRow = dt.NewRow();
            for (int k = 0; k < hazard.Length; k++)
            {
                if (Double.TryParse(hazard[k], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dValue))
                {
                    hRow[k + 1] = dValue;
                }
            }
            dt.Rows.Add(hRow);
            dt.Rows[0][0] = "Coefficient (v * h)";
            dt.Rows[1][0] = "Hazard";
            return dt;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Text File(*.txt)|*.txt";
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    SaveTableData(dlg.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Save file failed. " + ex.Message, "Save file", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// Writes the layout LoadTableData reads: row 0 then row 1, without column 0, in
        /// invariant-culture numbers joined by commas. Cells are reparsed in the current culture,
        /// so an empty cell throws before any file is written.
        /// </summary>
        private void SaveTableData(string fileName)
        {
            List<string> lines = new List<string>();

            string[] coef = new string[HazardData.Columns.Count - 1];
            for (int i = 1; i < HazardData.Columns.Count; i++)
            {
                double value = Double.Parse(HazardData.Rows[0][i].ToString());
                coef[i - 1] = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
            }

            string[] hazard = new string[HazardData.Columns.Count - 1];
            for (int i = 1; i < HazardData.Columns.Count; i++)
            {
                double value = Double.Parse(HazardData.Rows[1][i].ToString());
                hazard[i - 1] = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
            }

            lines.Add(string.Join(",", coef));
            lines.Add(string.Join(",", hazard));
            File.WriteAllLines(fileName, lines.ToArray());
        }

        /// <summary>
        /// The menu is attached on the first click that leaves a selection and stays attached
        /// afterwards.
        /// </summary>
        private void dgvTabular_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dgvTabular.SelectedCells.Count > 0)
            {
                dgvTabular.ContextMenuStrip = contextMenu;
            }
        }

        private void dgvTabular_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Modifiers must equal Control exactly, so Ctrl+Shift+C is not handled.
                if (e.Modifiers == Keys.Control)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.C: CopyToClipboard(); break;
                        case Keys.V: PasteClipboardValue(); break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Copy/paste operation failed. " + ex.Message, "Copy/Paste", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void toolStripMenuCopy_Click(object sender, EventArgs e)
        {
            CopyToClipboard();
        }

        private void toolStripMenuPaste_Click(object sender, EventArgs e)
        {
            PasteClipboardValue();
        }

        private void CopyToClipboard()
        {
            DataObject dataObj = dgvTabular.GetClipboardContent();
            if (dataObj != null)
                Clipboard.SetDataObject(dataObj);
        }

        /// <summary>
        /// Pastes a tab- and newline-separated block whose top-left goes at the selection's
        /// upper-left corner. From "1\t2\n3\t4" at row 0, column 1, cells (0,1), (0,2), (1,1) and
        /// (1,2) get 1, 2, 3 and 4. Values in column 0 or outside the grid are dropped, and text
        /// that fails to parse leaves the cell unchanged.
        /// </summary>
        private void PasteClipboardValue()
        {
            if (dgvTabular.SelectedCells.Count == 0)
            {
                MessageBox.Show("Please select a cell", "Paste", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            DataGridViewCell startCell = GetStartCell(dgvTabular);
            Dictionary<int, Dictionary<int, string>> clipboardValues = GetClipboardValues(Clipboard.GetText());
            int iRow = startCell.RowIndex;
            foreach (int i in clipboardValues.Keys)
            {
                int iCol = startCell.ColumnIndex;
                foreach (int j in clipboardValues[i].Keys)
                {
                    if (iCol < dgvTabular.Columns.Count && iRow < dgvTabular.Rows.Count && iCol != 0)
                    {
                        DataGridViewCell cell = dgvTabular[iCol, iRow];
                        double value = 0.0;
                        if (Double.TryParse(clipboardValues[i][j], out value))
                        {
                            cell.Value = value;
                        }
                    }
                    iCol++;
                }
                iRow++;
            }
        }

        /// <summary>
        /// Takes the smallest row and the smallest column over the whole selection, which need not
        /// be a selected cell: (0,2) and (1,1) give (0,1).
        /// </summary>
        private DataGridViewCell GetStartCell(DataGridView dgView)
        {
            if (dgView.SelectedCells.Count == 0)
                return null;

            int rowIndex = dgView.Rows.Count - 1;
            int colIndex = dgView.Columns.Count - 1;

            foreach (DataGridViewCell dgvCell in dgView.SelectedCells)
            {
                if (dgvCell.RowIndex < rowIndex)
                    rowIndex = dgvCell.RowIndex;
                if (dgvCell.ColumnIndex < colIndex)
                    colIndex = dgvCell.ColumnIndex;
            }
            return dgView[colIndex,rowIndex];
        }

        /// <summary>
        /// Keys are zero-based line and field positions; an empty clipboard text yields one line
        /// holding one empty string, which then fails to parse.
        /// </summary>
        private Dictionary<int, Dictionary<int, string>> GetClipboardValues(string clipboardValue)
        {
            Dictionary<int, Dictionary<int, string>> copyValues = new Dictionary<int, Dictionary<int, string>>();

            String[] lines = clipboardValue.Split('\n');

            for (int i = 0; i < lines.Length; i++)
            {
                copyValues[i] = new Dictionary<int, string>();
                String[] lineContent = lines[i].Split('\t');
                if (lineContent.Length == 0)
                {
                    copyValues[i][0] = string.Empty;
                }
                else
                {
                    for (int j = 0; j < lineContent.Length; j++)
                    {
                        copyValues[i][j] = lineContent[j];
                    }
                }
            }
            return copyValues;
        }

        /// <summary>
        /// The count includes the label column. Columns are removed from the right end, and their
        /// values are lost. Going from 4 to 6 adds two columns whose cells FillDefaultValue sets to
        /// 0.0.
        /// </summary>
        private void numericColumns_ValueChanged(object sender, EventArgs e)
        {
            int iNumber = Decimal.ToInt32(numericColumns.Value);
            if (HazardData.Columns.Count == iNumber) return;
            while (HazardData.Columns.Count > iNumber)
            {
                HazardData.Columns.RemoveAt(HazardData.Columns.Count - 1);
            }
            while (HazardData.Columns.Count < iNumber)
            {
                HazardData.Columns.Add();
            }
            FillDefaultValue(0.0);
            dgvTabular.DataSource = HazardData;
        }

        /// <summary>
        /// A cell counts as missing when its text is empty, which includes DBNull, so gaps in older
        /// columns are filled too.
        /// </summary>
        private void FillDefaultValue(double dValue)
        {
            for (int i = 0; i < HazardData.Rows.Count; i++)
            {
                for (int j = 0; j < HazardData.Columns.Count; j++)
                {
                    string s = HazardData.Rows[i][j].ToString();
                    if (string.IsNullOrEmpty(s))
                    {
                        HazardData.Rows[i][j] = dValue;
                    }
                }
            }
        }

        /// <summary>
        /// Turning sorting off stops a header click from reordering the two rows; data columns get
        /// a fixed width of 40, while column 0 keeps autosizing to fit its labels.
        /// </summary>
        private void dgvTabular_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            dgvTabular.Columns[e.Column.Index].SortMode = DataGridViewColumnSortMode.NotSortable;
            if (e.Column.Index != 0)
            {
                dgvTabular.Columns[e.Column.Index].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgvTabular.Columns[e.Column.Index].Width = 40;
            }
        }

        /// <summary>
        /// Column 0 is skipped. e.Cancel keeps the editor open on empty or non-numeric text and
        /// shows the reason in the row's error text. A valid number, parsed in the current culture,
        /// goes straight into HazardData.
        /// </summary>
        private void dgvTabular_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex != 0)
            {
                string s = e.FormattedValue.ToString();

                double value = 0.0;
                if (string.IsNullOrEmpty(s))
                {
                    dgvTabular.Rows[e.RowIndex].ErrorText = "Hazard values can't be empty.";
                    e.Cancel = true;
                    return;
                }
                if (!Double.TryParse(s, out value))
                {
                    dgvTabular.Rows[e.RowIndex].ErrorText = "Hazard values should be numbers.";
                    e.Cancel = true;
                    return;
                }
                
                HazardData.Rows[e.RowIndex][e.ColumnIndex] = value;
            }
        }

        /// <summary>
        /// An edit ends only after validation passes, so this clears the error text once a good
        /// value is in.
        /// </summary>
        private void dgvTabular_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            dgvTabular.Rows[e.RowIndex].ErrorText = string.Empty;
        }

        /// <summary>
        /// Expects at least two rows, as BuildHazardData makes; the label cells are locked again
        /// after every binding.
        /// </summary>
        private void dgvTabular_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvTabular.Rows[0].Cells[0].ReadOnly = true;
            dgvTabular.Rows[1].Cells[0].ReadOnly = true;
        }
    }

    public static class DataGridViewExtensions
    {
        /// <summary>
        /// Only columns present at the time of the call are changed.
        /// </summary>
        public static void SetColumnSortMode(this DataGridView dgv, DataGridViewColumnSortMode sortMode)
        {
            foreach (DataGridViewColumn col in dgv.Columns)
            {
                col.SortMode = sortMode;
            }
        }
    }
}
