using System.Collections.Generic;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// The check boxes of one CheckBoxComboBox, in the order of its items.
    /// </summary>
    public class CheckBoxComboBoxItemList : List<CheckBoxComboBoxItem>
    {
        private readonly CheckBoxComboBox _CheckBoxComboBox;

        public CheckBoxComboBoxItemList(CheckBoxComboBox checkBoxComboBox)
        {
            _CheckBoxComboBox = checkBoxComboBox;
        }
    }
}
