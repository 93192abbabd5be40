using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Bildspel
{
    /// <summary>
    /// A borderless window over one screen's bounds, for BildController's screensaver.
    /// </summary>
    public class Bild2 : Form
    {
        public Panel panel1;
        public PictureBox pictureBox1;

        public Bild2(Rectangle bounds)
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            Bounds = bounds;
            TopMost = true;
            panel1 = new Panel() { Dock = DockStyle.Fill, BackColor = Color.Black };
            pictureBox1 = new PictureBox() { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
            panel1.Controls.Add(pictureBox1);
            Controls.Add(panel1);
        }

        /// <summary>
        /// Shows the picture from a copy of its bytes, so the file is not locked.
        /// </summary>
        public void ShowImage(string path)
        {
            Image old = pictureBox1.Image;
            pictureBox1.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));
            old?.Dispose();
        }
    }
}
