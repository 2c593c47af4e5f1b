using System.Drawing;
using System.Windows.Forms;

namespace Animation {
    partial class AnimationForm {
        private System.ComponentModel.IContainer components;
        private PictureBox pictureBox1;
        private Graphics internalCanvas;
        private int canvasBorder;

        /// <summary>
        /// Lays out the picture box from the requested ClientSize, with a back buffer
        /// of that size to draw on, and a margin of canvasBorder around it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pictureBox1 = new PictureBox();
            this.SuspendLayout();
            this.pictureBox1.Location = new Point(canvasBorder, canvasBorder);
            this.pictureBox1.Size = this.ClientSize;
            this.pictureBox1.Image = new Bitmap(this.ClientSize.Width, this.ClientSize.Height);
            this.internalCanvas = Graphics.FromImage(this.pictureBox1.Image);
            this.ClientSize = new Size(this.ClientSize.Width + 2 * canvasBorder, this.ClientSize.Height + 2 * canvasBorder);
            this.Controls.Add(this.pictureBox1);
            this.Load += new System.EventHandler(this.AnimationForm_Load);
            this.ResumeLayout(false);
        }
    }
}
