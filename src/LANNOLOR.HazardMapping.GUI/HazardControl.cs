using System.Windows.Forms;

namespace LANNOLOR.HazardMapping.GUI
{
    /// <summary>
    /// Holds the hazard mapping labels that HazardPropertyControl reads from its resources
    /// </summary>
    public class HazardControl : UserControl
    {
    }
}
