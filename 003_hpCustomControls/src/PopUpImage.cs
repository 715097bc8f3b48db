using System;
using System.Drawing;
using System.Windows.Forms;

namespace hpCustomControls
{
    public partial class PopUpImage : Form
    {
        #region Members

        /// <summary>
        /// This class can be used to show popup message box with image at the center of any screen
        /// /// </summary>

        private const int DEFAULT_DELAY = 2000;

        /// <summary>
        /// This is static, so every popup shares one logger.
        /// </summary>
        internal static hpCasl.CaslLogger log = new hpCasl.CaslLogger();

        private Image popup;
        private int delay;
        private Color colorTransparent;

        // Private members
        private System.Timers.Timer delayTimer;

        #endregion

        /// <summary>
        /// 
        /// This class can be used to show popup message box with image at the center of any screen. The image can be set directly with
        /// a valid Image object, or loaded from a file
        /// 
        /// </summary>

        #region Properties

        public Int32 Delay
        {
            // The timer takes the new interval too, so the popup closes after the new delay.
            set { delay = value; delayTimer.Interval = value; }
            get { return delay; }
        }

        public Image ImgPopup
        {
            set { popup = value; bmpPictureBox.Image = value; }
            get { return popup; }
        }

        public Color TransparentColor
        {
            set { colorTransparent = value; }
            get { return colorTransparent; }
        }

        #endregion

        #region Constructor

        public PopUpImage(Image image, Int32? iDelay)
        {
            log.TraceInMessage(GetType().ToString(), "PopUpImage", "ctor (1) started");
            InitializeComponent();
            popup = image;
            bmpPictureBox.Image = popup;
            Init(iDelay);
            log.TraceOutMessage(GetType().ToString(), "PopUpImage", "ctor (1) ended");
        }

        public PopUpImage(String pathToImage, Int32? iDelay)
        {
            log.TraceInMessage(GetType().ToString(), "PopUpImage", "ctor (2) started");
            InitializeComponent();

            if (!System.IO.File.Exists(pathToImage))
            {
                throw (new Exception("Image not found: " + pathToImage));
            }
            bmpPictureBox.ImageLocation = pathToImage;
            // Load() reads the file synchronously, so Image is already set when the next line
            // reads it.
            bmpPictureBox.Load();
            popup = bmpPictureBox.Image;
            Init(iDelay);
            log.TraceOutMessage(GetType().ToString(), "PopUpImage", "ctor (2) ended");
        }

        /// <summary>
        /// Init variables.
        /// 
        /// </summary>
        /// <param name="aDelay"></param>
        private void Init(int? aDelay)
        {
            // A null delay falls back to 2000 ms. The Timer constructor rejects zero or negative
            // values with an ArgumentException.
            delay = aDelay ?? DEFAULT_DELAY;

            /// Init the timer
            delayTimer = new System.Timers.Timer(delay);
            // Elapsed is raised on the form's thread, and the form's Dispose releases the timer.
            delayTimer.SynchronizingObject = this;
            components = new System.ComponentModel.Container();
            components.Add(delayTimer);
            delayTimer.Elapsed += new System.Timers.ElapsedEventHandler(delayTimer_Tick);
            log.InformationMessage(GetType().ToString(), "Init",
                "Delay = " + delay.ToString() + " ms");
            Enabled = true;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Close popup image 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void delayTimer_Tick(object sender, EventArgs e)
        {
            // The timer's AutoReset is true by default, so without this Stop it would fire again
            // every delay ms.
            delayTimer.Stop();
            log.InformationMessage(GetType().ToString(), "delayTimer_Tick",
                "Timer stopped...");
            try
            {
                log.InformationMessage(GetType().ToString(), "delayTimer_Tick",
               "Setting DialogResult = DialogResult.OK");
                // Setting DialogResult closes the form when it was shown with ShowDialog. Elapsed
                // runs on the form's thread through the SynchronizingObject, and any exception here
                // is only logged.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                log.ErrorMessage(this.GetType().ToString(), "delayTimer_Tick",
                "Exception: " + ex.Message);
            }
        }

        private void PopUpImage_Load(object sender, EventArgs e)
        {
            // The countdown starts when the form loads, not at construction, so the delay is
            // measured from first showing.
            try
            {
                // Start the countdown
                delayTimer.Start();
                log.InformationMessage(GetType().ToString(), "PopUpImage_Load",
                    "Timer started...");
            }
            catch (Exception ex)
            {
                log.ErrorMessage(this.GetType().ToString(), "PopUpImage_Load",
                    "Exception: " + ex.Message);
            }
        }
        #endregion
    }
}
