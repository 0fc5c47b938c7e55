using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// A ComboBox whose drop-down is a list of check boxes, one per item (shown in a Popup
    /// holding a CheckBoxComboBoxListControl). Its Text is the comma-separated list of the
    /// checked items. Bound to a ListSelectionWrapper, a check writes the item's ValueMember
    /// (Selected) and each box shows the item's DisplayMemberSingleItem.
    /// </summary>
    public class CheckBoxComboBox : ComboBox
    {
        private readonly CheckBoxComboBoxListControl _CheckBoxComboBoxListControl;
        private readonly Popup _Popup;
        private CheckBoxProperties _CheckBoxProperties = new CheckBoxProperties();

        /// <summary>
        /// An unbound DropDownList shows its text through a hidden item at index 0, added on the
        /// first synchronisation.
        /// </summary>
        internal bool _MustAddHiddenItem = false;

        public CheckBoxComboBox()
        {
            CheckBoxComboBoxListControlContainer container = new CheckBoxComboBoxListControlContainer();
            _CheckBoxComboBoxListControl = new CheckBoxComboBoxListControl(this);
            _CheckBoxComboBoxListControl.Dock = DockStyle.Fill;
            container.Controls.Add(_CheckBoxComboBoxListControl);
            _Popup = new Popup(container);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CheckBoxComboBoxItemList CheckBoxItems
        {
            get { return _CheckBoxComboBoxListControl.Items; }
        }

        public CheckBoxProperties CheckBoxProperties
        {
            get { return _CheckBoxProperties; }
            set
            {
                _CheckBoxProperties = value;
                foreach (CheckBoxComboBoxItem item in CheckBoxItems)
                    item.ApplyProperties(value);
            }
        }

        /// <summary>
        /// The property of a bound item whose value labels its check box.
        /// </summary>
        public string DisplayMemberSingleItem { get; set; }

        public string GetCSVText(bool skipFirstItem)
        {
            return string.Join(", ", CheckBoxItems.Skip(skipFirstItem ? 1 : 0).Where(i => i.Checked).Select(i => i.Text));
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            BeginInvoke(new MethodInvoker(() =>
            {
                DroppedDown = false;
                _Popup.Size = new System.Drawing.Size(Math.Max(Width, 1), Math.Max(30, Math.Min(DropDownHeight, Items.Count * 24 + 4)));
                _Popup.Show(this, 0, Height);
            }));
        }

        protected override void OnDropDownStyleChanged(EventArgs e)
        {
            _MustAddHiddenItem = DropDownStyle == ComboBoxStyle.DropDownList && DataSource == null;
            base.OnDropDownStyleChanged(e);
        }

        internal void OnCheckBoxCheckedChanged()
        {
            if (DropDownStyle == ComboBoxStyle.DropDownList && DataSource == null && Items.Count > 0)
            {
                Items[0] = GetCSVText(true);
                SelectedIndex = 0;
            }
            else
            {
                Text = GetCSVText(false);
            }
        }
    }
}
