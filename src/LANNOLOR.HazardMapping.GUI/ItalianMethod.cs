/*
 * Dialog holding one float, Fac, edited through a text box: the setter writes both the field and
 * the box, and leaving the box parses its text, keeping the last good value when parsing fails.
 */
using System;
using System.Windows.Forms;

namespace LANNOLOR.HazardMapping.GUI
{
    public partial class ItalianMethod : Form
    {
        private float m_Fac;

        public float Fac
        {
            get
            { return m_Fac; }
            set
            {
                m_Fac = value;
                tbVelocity.Text = m_Fac.ToString();
            }
        }

        public ItalianMethod()
        {
            InitializeComponent();
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            
        }

        private void tbVelocity_Leave(object sender, EventArgs e)
        {
            float value;
            if (float.TryParse(tbVelocity.Text, out value))
            {
                m_Fac = value;
            }
            else
            {
                MessageBox.Show("The value for velocity factor should be numbers.", "Italian Method", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // Rewriting the box from m_Fac replaces rejected text with the previous value.
            tbVelocity.Text = m_Fac.ToString();
        }
    }
}
