/*
 * Provides a bordered, window-coloured user control, sized between 1 and 500 pixels each way, that
 * sits directly inside a Popup and passes resizing messages to it first.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    [System.ComponentModel.ToolboxItem(false)]
    public class CheckBoxComboBoxListControlContainer : UserControl
    {
        public CheckBoxComboBoxListControlContainer()
        {
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.ResizeRedraw = true;
            this.MinimumSize = new System.Drawing.Size(1, 1);
            this.MaximumSize = new System.Drawing.Size(500, 500);
        }

        /// <summary>
        /// The parent must be a Popup. Messages that its ProcessResizing handles are not passed on
        /// to the base class.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            //intercept resizing messages and handle them in the parent
            if ((this.Parent as Popup).ProcessResizing(ref m))
            {
                return;
            }
            base.WndProc(ref m);
        }
    }
}
