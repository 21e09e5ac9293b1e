/*
 * Edits a UKMethodsModel through a dialog. SetDialogData loads a copy of the caller's model into
 * the controls, leaving the caller's instance untouched. Leaving the velocity box stores the
 * velocity, and OK stores the method and list choice in Model, which callers read after the dialog
 * closes.
 */
using System;
using System.Windows.Forms;

namespace LANNOLOR.HazardMapping.GUI
{
    public partial class UKMethods : Form
    {
        public UKMethodsModel Model { get; set; }

        public UKMethods()
        {
            InitializeComponent();

            this.Model = new UKMethodsModel();
        }

        private void rbUK_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this handler, so the debris list is enabled only while
            // method 2 is selected.
            this.cbDebris.Enabled = this.rbUK2.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Model.UKMethod = this.rbUK1.Checked ? 1 : 2;
            // Stores a 1-based position: the second entry (index 1) gives 2, and no selection
            // (index -1) gives 0.
            this.Model.DominatDebris = this.cbDebris.SelectedIndex + 1;
            this.Model.LandUse = this.cbDebris.SelectedItem != null ? this.cbDebris.SelectedItem.ToString() : null;
        }

        public void SetDialogData(UKMethodsModel model)
        {
            this.Model = new UKMethodsModel(model);
            // Any value other than 1 or 2 leaves the radio buttons as they were.
            if(this.Model.UKMethod == 1)
            {
                this.rbUK1.Checked = true;
            }
            else if (this.Model.UKMethod == 2)
            {
                this.rbUK2.Checked = true;
            }

            this.tbVelocity.Text = this.Model.VelocityConstant.ToString();
            this.cbDebris.SelectedItem = this.Model.LandUse;
        }

        private void tbVelocity_Leave(object sender, EventArgs e)
        {
            float result;
            if (float.TryParse(this.tbVelocity.Text, out result))
            {
                this.Model.VelocityConstant = result;
            }
            else
            {
                MessageBox.Show("The value for velocity constant should be numbers.", "UK Method", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // Rewrites the box from Model, so an unparsable entry reverts to the last accepted
            // value.
            this.tbVelocity.Text = this.Model.VelocityConstant.ToString();
        }
    }

    public class UKMethodsModel
    {
        public int UKMethod { get; set; }
        public float VelocityConstant { get; set; }
        public int DominatDebris { get; set; }
        public string LandUse { get; set; }

        public UKMethodsModel()
        {
            this.UKMethod = 1;
            this.VelocityConstant = 0.5f;
            this.DominatDebris = 1;
        }

        public UKMethodsModel(UKMethodsModel model)
        {
            this.UKMethod = model.UKMethod;
            this.VelocityConstant = model.VelocityConstant;
            this.LandUse = model.LandUse;
        }
    }
}
