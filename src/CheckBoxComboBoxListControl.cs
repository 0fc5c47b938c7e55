/*
 * Keeps a scrollable panel of check-box items in step with the items of its owning
 * CheckBoxComboBox. Each time the panel's visibility changes, it rebuilds its controls. Where a
 * CheckBoxComboBoxItem already exists for an item, it is reused; new ones are created and styled;
 * those whose item has left the combo box are disposed. In a DropDownList combo box without a data
 * source, index 0 holds a hidden item whose text is the combo's CSV text, and its check box is
 * kept but not shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Layout;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    [System.ComponentModel.ToolboxItem(false)]
    public class CheckBoxComboBoxListControl : ScrollableControl
    {
        #region 'Code'
        private CheckBoxComboBox _CheckBoxComboBox;
        private CheckBoxComboBoxItemList _Items;

        public CheckBoxComboBoxListControl(CheckBoxComboBox owner)
        {
             base.DoubleBuffered = true;
            _CheckBoxComboBox = owner;
            _Items = new CheckBoxComboBoxItemList(_CheckBoxComboBox);

            this.BackColor = System.Drawing.SystemColors.Window;
            this.AutoScroll = true;
            this.ResizeRedraw = true;
            this.MinimumSize = new System.Drawing.Size(1, 1);
            this.MaximumSize = new System.Drawing.Size(500, 500);
            
        }

        public CheckBoxComboBoxItemList Items
        {
            get { return _Items; }
        }

        /// <summary>
        /// The panel must sit inside a container whose parent is a Popup. Resize messages that the
        /// Popup handles stop here.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            //intercept resizing messages and handle them in the parent
            if ((this.Parent.Parent as Popup).ProcessResizing(ref m))
            {
                return;
            }


            base.WndProc(ref m);
        }

        protected  override void OnVisibleChanged(EventArgs e)
        {
            SynchroniseControlsWithComboBoxItems();
            base.OnVisibleChanged(e);
        }

        public void SynchroniseControlsWithComboBoxItems()
        {
            this.SuspendLayout();
            // Inserts the hidden CSV-text item once, when the owner sets the flag, and selects it
            // so the closed combo box shows that text.
            if (_CheckBoxComboBox._MustAddHiddenItem)
            {
                _CheckBoxComboBox.Items.Insert(0, _CheckBoxComboBox.GetCSVText(false));
                _CheckBoxComboBox.SelectedIndex = 0;
                _CheckBoxComboBox._MustAddHiddenItem = false;
            }
            // Controls.Clear only detaches the check boxes; below, each one is either reused or
            // disposed.
            this.Controls.Clear();

            //remove items from _Items that are no longer part of the combobox
            //this condition occurs when you change the datasource
            for (int i=_Items.Count-1;i>=0;i--)
            {
                // Walks backwards so that removing an entry does not shift the entries still to be
                // checked.
                var chkItem = _Items[i];
                if (!_CheckBoxComboBox.Items.Contains(chkItem.ComboBoxItem))
                {
                    _Items.Remove(chkItem);
                    chkItem.Dispose();
                }
              
            }
            bool hasHiddenItem = (_CheckBoxComboBox.DropDownStyle == ComboBoxStyle.DropDownList && _CheckBoxComboBox.DataSource == null && !this.DesignMode);
            
            var newList = new CheckBoxComboBoxItemList(_CheckBoxComboBox);
            for (int i=0;i<=_CheckBoxComboBox.Items.Count-1;i++)
            {
                object itm = _CheckBoxComboBox.Items[i];
                CheckBoxComboBoxItem checkItem = null;
                // The hidden slot is matched by position rather than by reference, because its
                // value is inserted as a new CSV string. The other items are matched by reference,
                // starting after the hidden slot.
                if (i == 0 && hasHiddenItem && _Items.Count > 0)
                {
                    checkItem = _Items[0];

                }
                else
                {
                    int startIndex = hasHiddenItem ? 1 : 0;
                    for (int j=startIndex;j<=_Items.Count-1;j++)
                    {
                        if (_Items[j].ComboBoxItem == itm)
                        {
                            checkItem = _Items[j];
                            break;
                        }
                    }
                }

                if (checkItem == null)
                {
                    checkItem = new CheckBoxComboBoxItem(_CheckBoxComboBox, itm);
                    checkItem.ApplyProperties(_CheckBoxComboBox.CheckBoxProperties);
                }
                newList.Add(checkItem);
                checkItem.Dock = System.Windows.Forms.DockStyle.Top;
            }
            _Items.Clear();
            _Items.AddRange(newList);
            if (newList.Count > 0)
            {
                // Top-docked controls added later are laid out above earlier ones, so reversing
                // before AddRange shows the first combo item at the top. Items A, B, C are added
                // as C, B, A and appear as A, B, C.
                newList.Reverse();
                this.Controls.AddRange(newList.ToArray());
            }
            if (_CheckBoxComboBox.DropDownStyle == ComboBoxStyle.DropDownList && _CheckBoxComboBox.DataSource == null && !this.DesignMode)
            {
                // Hides the check box of the hidden CSV item, under the same condition that set
                // hasHiddenItem.
                _CheckBoxComboBox.CheckBoxItems[0].Visible = false;
            }
            this.ResumeLayout();
        }
        #endregion
    }
}
