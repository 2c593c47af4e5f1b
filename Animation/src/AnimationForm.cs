using System;
using System.Drawing;
using System.Windows.Forms;

namespace Animation {
    public interface IAnimationSurface {
        void Delay(int amount);
        void WaitForQuit();
        Graphics Canvas { get; }
    }

    public partial class AnimationForm : Form, IAnimationSurface {
        ///<summary>
        /// Safely dispose of our form and components.
        ///</summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        ///<summary>
        /// This is how we base threads to wait for the form to terminate
        ///</summary>
        public void WaitForQuit()
        {
            // Blocks the calling thread in a message loop until this form closes; the form can
            // only be shown and run on this thread.
            System.Windows.Forms.Application.Run(this);
        }
        ///<summary>
        /// Returns a Graphics object suitable for drawing upon the canvas
        ///</summary>
        public Graphics Canvas
        {
            get
            {
                return this.internalCanvas;
            }
        }
        ///<summary>
        /// Provide a given delay by causing the canvase to be rendered.
        ///</summary>
        public void Delay(int amount)
        {
            // Repaints first so the frame drawn so far is visible during the wait.
            int DelayC = 0;
            /* actually draw the stuff that has been blt'd to back buffer. */
            this.pictureBox1.Refresh();
            
            // Busy-waits for about amount loop steps; zero or a negative amount returns at once,
            // and the time taken depends on processor speed.
            for (int i = 0; i < amount; i++)
                DelayC++;
        }

        private void AnimationForm_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Construct a new animation form.  The client area of the form will
        /// be 400 x 300.
        /// </summary>
        public AnimationForm()
        {
            // Fields start null; InitializeComponent creates the components.
            components = null;
            pictureBox1 = null;
            internalCanvas = null;
            canvasBorder = 8;
            // ClientSize is set before InitializeComponent, so the designer code sees the
            // requested size when it lays out the picture box.
            ClientSize = new Size(400, 300);
            InitializeComponent();
        }

        /// <summary>
        /// Construct a new animation form, with a specific size.
        /// </summary>
        /// <param name="Width">The width of the client area of the animation
        /// window</param>
        /// <param name="Height">The height of the client area of the animation
        /// window</param>
        public AnimationForm(int Width, int Height)
        {
            components = null;
            pictureBox1 = null;
            internalCanvas = null;
            canvasBorder = 8;
            ClientSize = new Size(Width, Height);
            InitializeComponent();
        }
    }
}
