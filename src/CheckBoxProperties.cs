using System.ComponentModel;
using System.Drawing;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Appearance given to every check box of a CheckBoxComboBox.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class CheckBoxProperties
    {
        public Color ForeColor { get; set; } = SystemColors.ControlText;
    }
}
