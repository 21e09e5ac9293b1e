/*
 * Shows the settings of a HazardMappingPfs as rows in the base class's property grid. When the
 * "HazardMappingPfs.General" sync point fires, OnSynced calls SetData unless this control raised
 * the change. SetDataCore then clears the grid and rebuilds it from Pfs. The top level holds a
 * result file row and an item row, then a hazard group with a template child, then an output group
 * with four selection rows and an output file row. Each row keeps the Pfs in Tag2 and a running
 * number in Tag1.
 */
using System;
using System.ComponentModel;
using LANNOLOR.FloodWorkbenchEditor.Gui;
using LANNOLOR.HazardMapping.Data;
using LANNOLOR.SetupEditorEx.Data;
using LANNOLOR.SetupEditorEx.Gui;
using System.Windows.Forms;

namespace LANNOLOR.HazardMapping.GUI
{
    public partial class HazardPropertyControl : PropertyControlBase
    {
        /// <summary>
        /// Captions come from the resources stored under HazardControl's type, keyed by that
        /// control's label names, and are read once per instance as field initialisers, before the
        /// constructor body runs.
        /// </summary>
        private string sResult = Util.GetResourceString(typeof(HazardControl), "gbResults.Text");
        private string sUseGrid = Util.GetResourceString(typeof(HazardControl), "rbGrid.Text");
        private string sUseMesh = Util.GetResourceString(typeof(HazardControl), "rbMesh.Text");
        private string sSelectFile = Util.GetResourceString(typeof(HazardControl), "lblSelectFile.Text");
        private string sHazard = Util.GetResourceString(typeof(HazardControl), "gbHazard.Text");
        private string sTBased = Util.GetResourceString(typeof(HazardControl), "rbTemplate.Text");
        private string sTabular = Util.GetResourceString(typeof(HazardControl), "rbTabular.Text");
        private string sOutput = Util.GetResourceString(typeof(HazardControl), "gbOutput.Text");
        private string slbl21 = Util.GetResourceString(typeof(HazardControl), "lbl21.Text");
        private string slbl31 = Util.GetResourceString(typeof(HazardControl), "lbl31.Text");
        private string slbl41 = Util.GetResourceString(typeof(HazardControl), "lbl41.Text");
        private string slbl51 = Util.GetResourceString(typeof(HazardControl), "lbl51.Text");
        private string sFile = Util.GetResourceString(typeof(HazardControl), "lblOutputFile.Text");

        public HazardPropertyControl()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Hidden from designer serialization, the property window and binding; the getter gives
        /// null when the base holds some other type, because of the as cast.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false), Bindable(false)]
        public HazardMappingPfs Pfs
        {
            get { return this.GetPfs() as HazardMappingPfs; }
            set { this.SetPfs(value); }
        }

        protected override void InitSyncRules(SyncPump syncer)
        {
            syncer.SyncPoints["HazardMappingPfs.General"].Synced += new SyncedDelegate(this.OnSynced);
        }

        /// <summary>
        /// Skips notices this control sent itself, so its own edits do not rebuild the grid it is
        /// editing; any other sender triggers a refresh.
        /// </summary>
        private void OnSynced(object sender, SyncContext context)
        {
            if (sender == this)
                return;
            SetData();
        }

        protected override void SetDataCore()
        {
            base.SetDataCore();
            // Needs Pfs to hold a HazardMappingPfs, since every row reads from it; the string from
            // GetTitle(0) is the category of the top-level rows.
            string sTitle = this.Pfs.GetTitle(0);
            LannolorSeProperty p = null, parent;

            // Clearing first makes each call replace the rows instead of appending a second set.
            this.lannolorSePropertyGrid.Item.Clear();
            // Traced through the adds below, Tag1 comes out as 2 and 3 for the result and item
            // rows, 3 again for the hazard group, which takes index without incrementing it, then
            // 4 for the template, 5 for the output group and 6 to 10 for its children.
            int index = 1;
            p = this.lannolorSePropertyGrid.Item.Add(sResult, this.Pfs.ResultFile, true, sTitle, this.Pfs.ResultFile, true);
            p.Tag1 = ++index;
            p.Tag2 = this.Pfs;
            p = this.lannolorSePropertyGrid.Item.Add("Item", this.Pfs.ResultItem, true, sTitle, this.Pfs.ResultItem.ToString(), true);
            p.Tag1 = ++index;
            p.Tag2 = this.Pfs;

            parent = this.lannolorSePropertyGrid.Item.Add(sHazard, String.Empty, true, sTitle, this.sResult, true);
            parent.IsBrowsable = true;
            parent.Tag1 = index;
            parent.Tag2 = this.Pfs;

            p = parent.Children.Add("Template", this.Pfs.TemplateName, true, sHazard, this.Pfs.TemplateName, true);
            ++index;
            p.Tag1 = index;
            p.Tag2 = this.Pfs;
            p.Parent = parent;

            parent = this.lannolorSePropertyGrid.Item.Add(sOutput, String.Empty, true, sTitle, this.sOutput, true);
            ++index;
            parent.IsBrowsable = true;
            parent.Tag1 = index;
            parent.Tag2 = this.Pfs;

            // The four selection rows use BuildSelectionString with arguments 0 to 3, in order, as
            // both value and display text.
            p = parent.Children.Add(slbl21, this.Pfs.BuildSelectionString(0), true, sOutput, this.Pfs.BuildSelectionString(0), true);
            ++index;
            p.Tag1 = index;
            p.Tag2 = this.Pfs;
            p.Parent = parent;
            p = parent.Children.Add(slbl31, this.Pfs.BuildSelectionString(1), true, sOutput, this.Pfs.BuildSelectionString(1), true);
            ++index;
            p.Tag1 = index;
            p.Tag2 = this.Pfs;
            p.Parent = parent;
            p = parent.Children.Add(slbl41, this.Pfs.BuildSelectionString(2), true, sOutput, this.Pfs.BuildSelectionString(2), true);
            ++index;
            p.Tag1 = index;
            p.Tag2 = this.Pfs;
            p.Parent = parent;
            p = parent.Children.Add(slbl51, this.Pfs.BuildSelectionString(3), true, sOutput, this.Pfs.BuildSelectionString(3), true);
            ++index;
            p.Tag1 = index;
            p.Tag2 = this.Pfs;
            p.Parent = parent;
            p = parent.Children.Add(sFile, this.Pfs.OutputFile, true, sOutput, this.Pfs.OutputFile, true);
            ++index;
            p.Tag1 = index;
            p.Tag2 = this.Pfs;
            p.Parent = parent;
        }
    }
}
