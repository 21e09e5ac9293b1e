/*
 * Runs the hazard mapping setup control in a form of its own, or one of five dialogs picked by the
 * first command-line argument. With no argument it fills a sample HazardMappingPfs, gives the
 * control a new SyncPump, then assigns Pfs and runs the form until it is closed. With a dialog
 * name it seeds the dialog, shows it modally and writes its result to the console only when the
 * user presses OK. Any other argument prints usage to standard error and exits with 2.
 */
using System;
using System.Data;
using System.Windows.Forms;
using LANNOLOR.HazardMapping.Data;
using LANNOLOR.HazardMapping.GUI;
using LANNOLOR.SetupEditorEx.Data;

namespace LANNOLOR.HazardMapping.Example
{
    /// <summary>
    /// Does the host's part: hosts the property control, or opens one dialog and prints its result after OK.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            // A missing argument becomes the empty string, which selects the hosted control.
            string dialog = args.Length > 0 ? args[0] : string.Empty;
            switch (dialog)
            {
                case "":
                    HazardMappingPfs pfs = new HazardMappingPfs();
                    pfs.ResultFile = "flood_result.dfsu";
                    pfs.ResultItem = 2;
                    pfs.TemplateName = "Hazard rating";
                    pfs.OutputFile = "hazard_map.dfsu";
                    // Rows are Hazard, Velocity, Depth, Surface and columns are Start, Peak,
                    // Duration, so BuildSelectionString gives "Peak" for row 0 and "Start,
                    // Duration" for row 1.
                    pfs.SelectedOutputs[0, 1] = true;
                    pfs.SelectedOutputs[1, 0] = true;
                    pfs.SelectedOutputs[1, 2] = true;
                    HazardPropertyControl control = new HazardPropertyControl();
                    control.Dock = DockStyle.Fill;
                    // The pump is set before Pfs, in the same order the control tests use.
                    control.SetSyncPump(new SyncPump());
                    control.Pfs = pfs;
                    Form host = new Form();
                    host.Text = "Hazard mapping setup";
                    host.Controls.Add(control);
                    // Run blocks until the host form closes.
                    Application.Run(host);
                    return 0;
                case "italian":
                    ItalianMethod italian = new ItalianMethod();
                    italian.Fac = 1.5f;
                    // Cancel prints nothing but still exits with 0, as every dialog case does.
                    if (italian.ShowDialog() == DialogResult.OK)
                        Console.WriteLine(italian.Fac);
                    return 0;
                case "uk":
                    UKMethods uk = new UKMethods();
                    UKMethodsModel model = new UKMethodsModel();
                    model.LandUse = "Woodland";
                    uk.SetDialogData(model);
                    if (uk.ShowDialog() == DialogResult.OK)
                        Console.WriteLine("{0}, {1}, {2}, {3}", uk.Model.UKMethod, uk.Model.VelocityConstant, uk.Model.DominatDebris, uk.Model.LandUse);
                    return 0;
                case "tabular":
                    TabularHazard tabular = new TabularHazard();
                    // Row 0 holds the header label and then the column values, and each later row
                    // starts with its own row value. Table makes string-typed columns, so these
                    // numbers become text cells.
                    tabular.SetTabularData(Table(new object[] { "Speed/depth", 0.5, 1 }, new object[] { 1, 0.5, 1 }, new object[] { 2, 1, 2 }));
                    if (tabular.ShowDialog() == DialogResult.OK)
                        PrintTable(tabular.HazardData);
                    return 0;
                case "coefficient":
                    TabularCoefficient coefficient = new TabularCoefficient();
                    // A two-row table: coefficients after the label, then hazard values after
                    // "Hazard".
                    coefficient.SetTabularData(Table(new object[] { "Coefficient (v * h)", 0.5, 1 }, new object[] { "Hazard", 1, 2 }));
                    if (coefficient.ShowDialog() == DialogResult.OK)
                        PrintTable(coefficient.HazardData);
                    return 0;
                case "thresholds":
                    Thresholds thresholds = new Thresholds();
                    // Four rows of three thresholds each.
                    thresholds.SetDialogData(new float[,] { { 0.5f, 1, 2 }, { 0.5f, 1, 2 }, { 0.3f, 0.6f, 1 }, { 1, 2, 3 } });
                    if (thresholds.ShowDialog() == DialogResult.OK)
                    {
                        float[,] data = thresholds.ThresholdsData;
                        // GetLength(0) counts the rows (4 here), and each row prints its three
                        // values.
                        for (int i = 0; i < data.GetLength(0); i++)
                            Console.WriteLine("{0},{1},{2}", data[i, 0], data[i, 1], data[i, 2]);
                    }
                    return 0;
                default:
                    Console.Error.WriteLine("usage: HazardMapping.Example.exe [italian|uk|tabular|coefficient|thresholds]");
                    return 2;
            }
        }

        /// <summary>
        /// The column count comes from the first row, so no later row may hold more values than the
        /// first.
        /// </summary>
        private static DataTable Table(params object[][] rows)
        {
            DataTable table = new DataTable();
            for (int i = 0; i < rows[0].Length; i++)
                table.Columns.Add();
            foreach (object[] row in rows)
                table.Rows.Add(row);
            return table;
        }

        /// <summary>
        /// No header line is printed, because the columns have no names and the labels live in the
        /// cells.
        /// </summary>
        private static void PrintTable(DataTable table)
        {
            foreach (DataRow row in table.Rows)
                Console.WriteLine(string.Join(",", row.ItemArray));
        }
    }
}
