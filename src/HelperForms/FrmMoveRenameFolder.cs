/*
 * Shows an empty 800 by 450 window titled with its class name; its one behaviour is marking each
 * key-up that reaches the form as handled.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Bildspel.HelperForms
{
    public class FrmMoveRenameFolder : Form
    {
        private IContainer components = null;

        public FrmMoveRenameFolder()
        {
            InitializeComponent();
            this.KeyUp += new KeyEventHandler(this.FrmMoveRenameFolder_KeyUp);
        }

        private void FrmMoveRenameFolder_KeyUp(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// The container stays empty, since InitializeComponent adds nothing to it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 450);
            this.Text = "FrmMoveRenameFolder";
        }
    }

}
