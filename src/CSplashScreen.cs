/*
 * A borderless, topmost splash form that closes itself one second after it loads, or earlier when
 * its picture or panel is clicked. IsRunning reports true from Load until the form starts closing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Honeywell.ValveTool
{
	public class CSplashScreen : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
        private System.Timers.Timer timerUnload;
        private PictureBox pictureBox1;
        private Panel panel1;

        /// <summary>
        /// Set in Load and cleared in Closing. Each close path passes through Closing.
        /// </summary>
        private bool m_bRunning = false;

		public CSplashScreen()
		{
            m_bRunning = false;
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}



		#region Windows.Forms designer code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CSplashScreen));
            this.timerUnload = new System.Timers.Timer();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.timerUnload)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // timerUnload
            // 
            this.timerUnload.Enabled = false;
            this.timerUnload.Interval = 1000;
            this.timerUnload.SynchronizingObject = this;
            this.timerUnload.Elapsed += new System.Timers.ElapsedEventHandler(this.timerUnload_Elapsed);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.panel1.Click += new System.EventHandler(this.panel1_Click);
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // CSplashScreen
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CSplashScreen";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.CSplashScreen_Closing);
            this.Load += new System.EventHandler(this.CSplashScreen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.timerUnload)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// SynchronizingObject is the form, so this runs on the UI thread and Close is legal here.
		/// The timer is stopped first so it cannot fire again.
		/// </summary>
		private void timerUnload_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			timerUnload.Enabled = false;
			Close();
		}

        private void CSplashScreen_Load(object sender, EventArgs e)
        {
            // Forces the splash to paint before the one-second countdown starts.
            this.Update();
            this.Refresh();
            m_bRunning = true;
            timerUnload.Enabled = true;
        }
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            timerUnload.Enabled = false;
            Close();
        }

        private void panel1_Click(object sender, EventArgs e)
        {
            timerUnload.Enabled = false;
            Close();
        }
        private void CSplashScreen_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            m_bRunning = false;
        }

        public bool IsRunning()
        {
            return m_bRunning;
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            
        }
	}
}
