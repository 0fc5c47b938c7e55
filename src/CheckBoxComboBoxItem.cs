/*
 * Wraps one list item as a check box and keeps its check state in step with the item's bool
 * property named by the owner's ValueMember, when the item has one. It tells the owner after every
 * change of state.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// The check box standing for one item (ComboBoxItem) of a CheckBoxComboBox.
    /// </summary>
    [ToolboxItem(false)]
    public class CheckBoxComboBoxItem : CheckBox
    {
        private readonly CheckBoxComboBox _CheckBoxComboBox;

        public CheckBoxComboBoxItem(CheckBoxComboBox owner, object comboBoxItem)
        {
            _CheckBoxComboBox = owner;
            ComboBoxItem = comboBoxItem;
            // The caption comes from the property named by DisplayMemberSingleItem when the item
            // has it, otherwise from the owner's usual item text.
            PropertyDescriptor display = string.IsNullOrEmpty(owner.DisplayMemberSingleItem) ? null
                : TypeDescriptor.GetProperties(comboBoxItem)[owner.DisplayMemberSingleItem];
            Text = display != null ? Convert.ToString(display.GetValue(comboBoxItem)) : owner.GetItemText(comboBoxItem);
            PropertyDescriptor value = string.IsNullOrEmpty(owner.ValueMember) ? null
                : TypeDescriptor.GetProperties(comboBoxItem)[owner.ValueMember];
            if (value != null && value.PropertyType == typeof(bool))
                Checked = (bool)value.GetValue(comboBoxItem);
        }

        public object ComboBoxItem { get; private set; }

        public void ApplyProperties(CheckBoxProperties properties)
        {
            ForeColor = properties.ForeColor;
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            // Base runs first, so CheckedChanged handlers see the new state before the value is
            // written back and the owner is told.
            base.OnCheckedChanged(e);
            PropertyDescriptor value = string.IsNullOrEmpty(_CheckBoxComboBox.ValueMember) ? null
                : TypeDescriptor.GetProperties(ComboBoxItem)[_CheckBoxComboBox.ValueMember];
            if (value != null && value.PropertyType == typeof(bool))
                value.SetValue(ComboBoxItem, Checked);
            _CheckBoxComboBox.OnCheckBoxCheckedChanged();
        }
    }
}
