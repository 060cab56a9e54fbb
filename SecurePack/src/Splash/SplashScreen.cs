/*
 * Borderless splash form that runs on its own background thread with its own message loop, so it
 * can animate while startup continues on the caller's thread. ShowSplashScreen starts the thread
 * and polls until the new thread has stored the form instance. SetStatus only writes a static
 * string, which the form's 50 ms timer copies into the status label, so callers never touch the
 * control across threads. The timer fades the form in. CloseForm makes the increment negative so
 * the form fades out and closes itself, and it clears the statics. MessageBoxShowAsync shows a
 * message box on the splash thread.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using SecurePack.Controls;

using SecurePackCommon;

using Infragistics.Win.Misc;
using Infragistics.Win;

namespace SecurePack.Splash
{
    public class SplashScreen : SForm
    {
        private delegate DialogResult ShowMessagemCallback( string text, string caption, MessageBoxButtons mbb, MessageBoxIcon mbi );

        /// <summary>
        /// Static singleton and thread, set by ShowForm on the splash thread and cleared by
        /// CloseForm.
        /// </summary>
        private static SplashScreen ms_frmSplash = null;
        private static Thread ms_oThread = null;
        private const int TIMER_INTERVAL = 50;//miliseconds
        private static string ms_sStatus;
        private double m_dblOpacityIncrement = 0.09;
        private double m_dblOpacityDecrement = 0.09;
        private double m_dblPBIncrementPerTimerInterval = 0.015;
        /// <summary>
        /// Grows by 0.015 each tick while m_bFirstLaunch is false; after 20 ticks (one second) it
        /// reaches 0.3.
        /// </summary>
        private double m_dblLastCompletionFraction = 0;
        private bool m_bFirstLaunch = false;
        private int m_iActualTicks = 0;
        private const string REG_KEY_INITIALIZATION = "Initialization";
        private const string REGVALUE_PB_MILISECOND_INCREMENT = "Increment";
        private const string REGVALUE_PB_PERCENTS = "Percents";

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer timer1;
        private UltraLabel lblCopyright;
        private UltraLabel lblVersion;
        private UltraLabel lblStatus;

        /// <summary>
        /// Creates the splash screen
        /// </summary> 
        public SplashScreen()
        {
            InitializeComponent();

            Opacity = 0;
            timer1.Interval = TIMER_INTERVAL;
            timer1.Start();
            // Overrides the designer size so the client area exactly fits the background image.
            ClientSize = this.BackgroundImage.Size;

            lblStatus.Text = string.Empty;
            lblCopyright.Text = "Copyright © 2010-2016 RENBERA, s.r.o.";
            lblVersion.Text = "Verze ";
            lblVersion.Text += "ELTALIX ";
            lblVersion.Text += SecurePackCommon.AssemblyInfo._ApplicationVersionWithReleaseDate;
        }


        /// <summary>
        /// Show the Splash Screen (Loading...)
        /// </summary>      
        public static void ShowSplashScreen()
        {

            // Make sure it's only launched once.
            if( ms_frmSplash != null )
                return;

            ms_sStatus = string.Empty;
            ms_oThread = new Thread( new ThreadStart( SplashScreen.ShowForm ) );
            // A background thread does not keep the process alive if the main thread ends before
            // the splash is closed.
            ms_oThread.IsBackground = true;

            ms_oThread.Start();
            int attemptCount = 0;

            // Waits in 100 ms steps for the splash thread to assign the instance. It throws once
            // attemptCount exceeds 300, so after 301 sleeps, about 30 seconds.
            while( ms_frmSplash == null )
            {
                if( attemptCount > 300 )
                {
                    throw new Exception( "Show splash screen fail." );
                }
                attemptCount++;
                Thread.Sleep( 100 );
            }
        }

        /// <summary>
        /// A static property to get the splash singleton
        /// </summary>
        public static SplashScreen _SplashForm
        {
            get
            {
                return ms_frmSplash;
            }
        }


        /// <summary>
        /// A private entry point for the thread.
        /// </summary>
        private static void ShowForm()
        {
            // The instance is assigned before Application.Run, which releases the polling loop in
            // ShowSplashScreen. The form and its controls belong to this thread.
            ms_frmSplash = new SplashScreen();
            Application.Run( ms_frmSplash );
        }


        /// <summary>
        /// Close the Splash Screen (Loading...)
        /// </summary>
        public static void CloseForm()
        {
            if( ms_frmSplash != null && !ms_frmSplash.IsDisposed )
            {
                // Turning the step negative switches the timer from fade-in to fade-out. At 0.09
                // per 50 ms tick, full opacity reaches zero in 12 ticks, about 0.6 s, and then the
                // form closes.
                ms_frmSplash.m_dblOpacityIncrement = -ms_frmSplash.m_dblOpacityDecrement;
            }
            // Clearing these lets ShowSplashScreen run again, while the old form finishes fading
            // on its own thread.
            ms_oThread = null;  //we do not need these any more
            ms_frmSplash = null;
        }

        /// <summary>
        /// Set status/message text
        /// </summary>
        /// <param name="newStatus">New status/message</param>
        public static void SetStatus( string newStatus )
        {
            ms_sStatus = newStatus;
        }

        private void timer1_Tick( object sender, EventArgs e )
        {
            lblStatus.Text = ms_sStatus;

            // A positive step means fade-in. From 0, opacity reaches 0.99 after 11 ticks, and the
            // 12th tick pushes it to the form's maximum of 1.
            if( m_dblOpacityIncrement > 0 )
            {
                m_iActualTicks++;
                if( Opacity < 1 )
                {
                    Opacity += m_dblOpacityIncrement;
                }
            }
            else
            {
                if( Opacity > 0 )
                {
                    Opacity += m_dblOpacityIncrement;
                }
                else
                {
                    // Closing the form ends Application.Run on the splash thread, so that thread
                    // exits.
                    this.Close();
                }
            }

            if( !m_bFirstLaunch )
            {
                m_dblLastCompletionFraction += m_dblPBIncrementPerTimerInterval;
            }
        }

        /// <summary>
        /// Called from another thread, it posts itself to the splash thread with BeginInvoke. It
        /// then waits for and returns the dialog result, so the caller stays blocked until the user
        /// answers.
        /// </summary>
        public DialogResult MessageBoxShowAsync( string text, string caption, MessageBoxButtons mbb, MessageBoxIcon mbi )
        {
            if( this.InvokeRequired )
            {
                ShowMessagemCallback d = new ShowMessagemCallback( MessageBoxShowAsync );
                IAsyncResult r = this.BeginInvoke( d, text, caption, mbb, mbi );

                r.AsyncWaitHandle.WaitOne();
                return (DialogResult)this.EndInvoke( r );
            }
            else
            {
                return System.Windows.Forms.MessageBox.Show( text, caption, mbb, mbi );
            }
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearanceCopyright = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceVersion = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceStatus = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( SplashScreen ) );
            this.timer1 = new System.Windows.Forms.Timer( this.components );
            this.lblCopyright = new UltraLabel();
            this.lblVersion = new UltraLabel();
            this.lblStatus = new UltraLabel();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler( this.timer1_Tick );
            // 
            // lblCopyright
            // 
            this.lblCopyright.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            appearanceCopyright.BackColor = System.Drawing.Color.Transparent;
            appearanceCopyright.TextHAlignAsString = "Left";
            appearanceCopyright.TextVAlignAsString = "Bottom";
            this.lblCopyright.Appearance = appearanceCopyright;
            this.lblCopyright.Font = new System.Drawing.Font( "Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) ) );
            this.lblCopyright.Location = new System.Drawing.Point( 12, 367 );
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size( 307, 23 );
            this.lblCopyright.TabIndex = 6;
            this.lblCopyright.Text = "publisher";
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            appearanceVersion.BackColor = System.Drawing.Color.Transparent;
            appearanceVersion.TextHAlignAsString = "Right";
            appearanceVersion.TextVAlignAsString = "Bottom";
            this.lblVersion.Appearance = appearanceVersion;
            this.lblVersion.Font = new System.Drawing.Font( "Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) ) );
            this.lblVersion.Location = new System.Drawing.Point( 325, 367 );
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size( 300, 23 );
            this.lblVersion.TabIndex = 7;
            this.lblVersion.Text = "version";
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            appearanceStatus.BackColor = System.Drawing.Color.Transparent;
            appearanceStatus.TextHAlignAsString = "Center";
            appearanceStatus.TextVAlignAsString = "Middle";
            this.lblStatus.Appearance = appearanceStatus;
            this.lblStatus.Font = new System.Drawing.Font( "Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) ) );
            this.lblStatus.Location = new System.Drawing.Point( 12, 318 );
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size( 613, 23 );
            this.lblStatus.TabIndex = 8;
            this.lblStatus.Text = "Status text...";
            // 
            // SplashScreen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LightGray;
            this.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "$this.BackgroundImage" ) ) );
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size( 637, 402 );
            this.ControlBox = false;
            this.Controls.Add( this.lblStatus );
            this.Controls.Add( this.lblVersion );
            this.Controls.Add( this.lblCopyright );
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size( 500, 225 );
            this.Name = "SplashScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout( false );
        }
    }
}
