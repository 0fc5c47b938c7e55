/*
 * A window whose single picture box fills it and scales the image to fit without distortion; DATA
 * loads that image from a stream.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Shows, enlarged, the employee image EMPLOYEEMASTER hands over through DATA.
    /// </summary>
    public class ZOOMIMAGE : Form
    {
        private PictureBox pbZOOM = new PictureBox();

        public ZOOMIMAGE()
        {
            this.Text = "ZOOMIMAGE";
            this.ClientSize = new Size(640, 480);
            pbZOOM.Dock = DockStyle.Fill;
            pbZOOM.SizeMode = PictureBoxSizeMode.Zoom;
            this.Controls.Add(pbZOOM);
        }

        public void DATA(MemoryStream mspsi)
        {
            // Rewinds first, since a stream that was just written sits at its end; GDI+ needs the
            // stream kept open while the image is shown.
            mspsi.Position = 0;
            pbZOOM.Image = Image.FromStream(mspsi);
        }
    }
}
