using System.Drawing;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// A drop-down window holding one control (the content), shown under its owner and closed
    /// by a click outside it. It is not resizable by the user.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class Popup : ToolStripDropDown
    {
        private readonly Control _Content;

        public Popup(Control content)
        {
            _Content = content;
            AutoSize = false;
            DoubleBuffered = true;
            ResizeRedraw = true;
            Padding = Padding.Empty;
            Margin = Padding.Empty;
            ToolStripControlHost host = new ToolStripControlHost(content);
            host.AutoSize = false;
            host.Padding = Padding.Empty;
            host.Margin = Padding.Empty;
            Items.Add(host);
            Size = content.Size;
        }

        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
            if (_Content != null)
            {
                _Content.Location = Point.Empty;
                _Content.Size = ClientSize;
            }
        }

        /// <summary>
        /// Called by the hosted controls for each window message, to let a resizable popup take
        /// the resizing messages; as this popup is not resizable, it takes none (false).
        /// </summary>
        public bool ProcessResizing(ref Message m)
        {
            return false;
        }
    }
}
