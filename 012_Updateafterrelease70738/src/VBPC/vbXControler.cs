/*
 * A user control that shows a device screen and panel, turns left mouse presses on it into device
 * button presses, and manages the on-screen button lights. Button presses and screen requests go
 * through the static VBPCEngine using the VBPCIF connection. Assigning Connection subscribes the
 * control to the connection's state-change, command-sent and screen-response events. A 2-second
 * System.Timers.Timer is restarted around each command; when it elapses, it passes false to
 * SetLightState for most buttons. UpdateLights reads the console status and page identifier and
 * tests the two static layout tables against them. The control disposes the connection it was
 * given.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Telveria.Common.Defines;
using Telveria.Protocol.VBPC;
using Telveria.Common.Threading;
using Telveria.XMLExtensions;
using Timer = System.Timers.Timer;
using System.Timers;
using Telveria.Common.UI;
using Telveria.Protocol.VBPC.Network;
using ButtonLayouts;

namespace Telveria.Common.UI.vbX
{
    public partial class vbXControler : UserControl
    {
        /// <summary>
        /// Positions and 53x53 sizes of nine buttons; UpdateLights tests this table against the
        /// console status with an offset of 0.
        /// </summary>
        static ButtonLayout[] LightsShowing = new[] {
            new ButtonLayout(vb_Button_ID.VB_BUTTON_FILE_PAGE_UP, new Point(139, 98), new Size(53, 53)),
            new ButtonLayout(vb_Button_ID.VB_BUTTON_FILE_PAGE_DOWN, new Point(125, 165), new Size(53, 53)),
            new ButtonLayout(vb_Button_ID.VB_BUTTON_FILE_SCANUP, new Point(113, 230), new Size(53, 53)),
            new ButtonLayout(vb_Button_ID.VB_BUTTON_FILE_SCANDOWN, new Point(111, 296), new Size(53, 53)),
            new ButtonLayout(vb_Button_ID.VB_BUTTON_F1, new Point(210, 166), new Size(53, 53)),
            new ButtonLayout(vb_Button_ID.VB_BUTTON_F2, new Point(209, 232), new Size(53, 53)),
            new ButtonLayout(vb_Button_ID.VB_BUTTON_CURRENT_FOL_UP, new Point(209, 297), new Size(53, 53)),
            new ButtonLayout(vb_Button_ID.VB_BUTTON_CURRENT_FOL_DOWN, new Point(205, 365), new Size(53, 53)),
            new ButtonLayout(vb_Button_ID.VB_BUTTON_FILE_SHEETFEED, new Point(199, 429), new Size(53, 53))
        };
        /// <summary>
        /// Second table of nine layouts, tested with an offset of -15. The four file page and scan
        /// buttons appear in both tables at different positions.
        /// </summary>
        static ButtonLayout[] LightsHidden = new[] {
            new ButtonLayout(vb_Button_ID.VB_BUTTON_FILE_PAGE_UP, new Point(102, 98), new Size(53, 53)),
            new ButtonLayout(vb_Button_ID.VB_BUTTON_FILE_PAGE_DOWN, new Point(115, 162), new Size(53, 53)),
            new ButtonLayout(vb_Button_ID.VB_BUTTON_FILE_SCANUP, new Point(126, 232), new Size(53, 53)),
            new ButtonLayout(vb_Button_ID.VB_BUTTON_FILE_SCANDOWN, new Point(127, 296), new Size(53, 53)),
            new ButtonLayout(vb_Button_ID.VB_BUTTON_CONSOLE, new Point(30, 166), new Size(53, 53)),
            new ButtonLayout(vb_Button_ID.VB_BUTTON_BREAK, new Point(30, 233), new Size(53, 53)),
            new ButtonLayout(vb_Button_ID.VB_BUTTON_MAIN_MENU, new Point(30, 297), new Size(53, 53)),
            new ButtonLayout(vb_Button_ID.VB_BUTTON_SETUP, new Point(34, 362), new Size(53, 53)),
            new ButtonLayout(vb_Button_ID.VB_BUTTON_FAX_START, new Point(42, 428), new Size(53, 53))
        };

        #region "Global variables"

        /// <summary>
        /// Button resolved from the last left mouse press; only Mouse_Down assigns it.
        /// </summary>
        private vb_Button_ID _previousButtonPress;
        /// <summary>
        /// Raw screen XML read by Memory, CurrentScreenXML and UpdateLights.
        /// </summary>
        private string _deviceXML;
        private VBPCIF _connection;
        private bool _useScreenInfo;
        private bool _aspectRatio;
        private bool _showMemory;
        /// <summary>
        /// Elapses 2000 ms after its last Start. The Stop/Start pairs in Press and
        /// Connection_CommandSent restart the countdown, so it elapses only after 2 s without
        /// commands.
        /// </summary>
        private Timer _indolenceTimer;

        private bool _screenShotToClipBoard;

        private Size _imageSize;
        private Size[] _imageSizes;
        private int _imageIndex;

        #endregion "Global variables"

        #region "Designer variables"

        private System.ComponentModel.IContainer components;
        private PictureBox PanelDevice;
        private PictureBox PanelText;
        private PictureBox pictureBoxDevice;
        private PictureBox pictureBox4;
        private PictureBox pictureBox5;
        private PictureBox pictureBox6;
        private GroupBox GroupBoxMem;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;

        #endregion "Designer variables"

        #region "Events Handlers"

        /// <summary>
        /// Occures Any time a vb_Button_Object is pressed allows the caller to preform certain functions
        /// </summary>
        public event EventCallBack<vbXControler> BeforeButtonPress;
        /// <summary>
        /// Stopping and restarting the timer around the event means lights are reset 2 s after the
        /// latest command, not on a fixed 2 s cycle.
        /// </summary>
        private void Connection_CommandSent(vbUnit e) {
            _indolenceTimer.Stop();
            if (BeforeButtonPress != null) {
                BeforeButtonPress(this);
            }
            _indolenceTimer.Start();
        }

        /// <summary>
        /// Event that is thrown when the VBPCIF connection State change
        /// </summary>
        public event EventCallBack<vbXControler> ConnectionStateChange;
        private void Connection_ConnectionStateChange()
        {
            if (this.ConnectionStateChange != null)
            {
                ConnectionStateChange(this);
            }
        }

        /// <summary>
        /// Event that is called when an image is used
        /// </summary>
        public event EventGetImageCallBack OnImageDisplay;
        /// <summary>
        /// private function which is called when an image is loaded
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private Image OnAnyImageDisplayCallback(string path)
        {
            // Returns the subscriber's image, or null when no handler is attached.
            if (OnImageDisplay != null) {
                return OnImageDisplay(path);
            }
            return null;
        }

        /// <summary>
        /// Event that is called when the mouse is single clicked over the control
        /// </summary>
        public event EventCallBack<vbXControler, MouseEventArgs> OnMouseClick;
        private void OnMouseClickUp(MouseEventArgs e)
        {
            if (OnMouseClick != null) {
                OnMouseClick(this, e);
            }
        }

        /// <summary>
        /// Event that is called when the mouse is double clicked over the control
        /// </summary>
        public event EventCallBack<vbXControler, MouseEventArgs> OnMouseDoubleClick;
        private void OnMouseClickDoubleClick(MouseEventArgs e)
        {
            if (OnMouseDoubleClick != null) {
                OnMouseDoubleClick(this, e);
            }
        }
        #endregion "Events Handlers"
        /// <summary>
        /// For each layout, currentVal + top is checked against a vertical band from Location.Y to
        /// Location.Y + (Location.Y - Center.Y). The constant 4 is checked against the matching
        /// horizontal band built from X. A layout that fails either check has its button passed
        /// false in SetLightState; one inside both bands is left unchanged.
        /// </summary>
        private void TimeOutLights(ButtonLayout[] lightsShowOrHidden, int currentVal, int top) {
            for (int i = 0; i < lightsShowOrHidden.Length; i++) {
                var lt = lightsShowOrHidden[i];
                if ((currentVal + top) >= lt.Location.Y
                    && (currentVal + top) <= (lt.Location.Y + (lt.Location.Y - lt.Center.Y))
                    && 4 >= lt.Location.X
                    && 4 <= (lt.Location.X + (lt.Location.X - lt.Center.X))) {
                } else {
                    SetLightState(lt.Button, false);
                }
            }
        }
        #region "Properties"
        
        /// <summary>
        /// Reference to the current VBPC connection
        /// </summary>
        public VBPCIF Connection {
            get {
                return _connection;
            }
            set {
                _connection = value;

                // Assigning null only clears the field; handlers are attached only for a non-null
                // connection.
                if ((_connection != null)) {
                    // make the button press event happen on the same thread as this control
                    _connection.CreateEvumClass(this);
                    _connection.ConnectionStateChange += Connection_ConnectionStateChange;
                    _connection.CommandSent += Connection_CommandSent;
                    // Replies to the screen requests sent by UpdateScreen arrive through this
                    // handler.
                    _connection.GetCurrentScreenResponse += Connection_UpdateScreenEvent;
                }
            }
        }
        /// <summary>
        /// Makes the images displayed use there natural aspect ratio ;
        /// </summary>
        public bool AspectRatio {
            set {
                _aspectRatio = value;
            }
            get {
                return _aspectRatio;
            }
        }
        /// <summary>
        /// Gets/Sets the Last button press to occur on this control
        /// </summary>
        public vb_Button_ID PreviousButtonPress {
            get {
                return _previousButtonPress;
            }
            // The setter sends a press of the given button to the device and does not change the
            // stored value; the getter returns the button from the last mouse press.
            set {
                if ((_connection != null)) {
                    VBPCEngine.PressButton(_connection, value);
                }
            }
        }
        /// <summary>
        /// Returns the current displayed image 
        /// </summary>
        public Image ScreenImage
        {
            get {
                return this.PanelText.BackgroundImage;
            }
        }
        /// <summary>
        /// Returns the current memory information  
        /// </summary>
        public vbXMemory Memory {
            get {
                // A new vbXMemory is built from the current screen XML on every read.
                return new vbXMemory(_deviceXML);
            }
        }

        /// <summary>
        /// Returns the current device screen raw data
        /// </summary>
        public string CurrentScreenXML {
            get {
                return _deviceXML;
            }
        }

        /// <summary>
        /// The size the device screen is reset to if used with CopyScreenToClip
        /// </summary>
        public Size ResetSize {
            get {
                // Reports PanelDevice's current size rather than a stored value.
                return new Size(PanelDevice.Width, PanelDevice.Height);
            }
        }        
         /// <summary>
        /// Show and hide the Memory information;.
        /// </summary>
        public bool ShowMemory {
            set {
                _showMemory = value;
            }
            get {
                return true;
            }
        }

        /// <summary>
        /// returns if the device supports showing memory information.
        /// </summary>
        public bool SupportMemoryInfo {
            get {
                return true;
            }
        }

        /// <summary>
        /// Pause calling UpdateScreen[Device] if value is set to true.
        /// </summary>
        public bool Pause {
            set {
                // Stopping the timer suspends the periodic light reset. Setting false starts it,
                // even if it had never been started before.
                if (value) {
                    _indolenceTimer.Stop();
                } else {
                    _indolenceTimer.Start();
                }
            }
        }
        #endregion "Properties"

        /// <summary>
        /// The timer is created before Connection is assigned because Connection_CommandSent and
        /// Press stop and restart it. The timer is not started here; it first runs after a sent
        /// command, a Press, or Pause = false.
        /// </summary>
        public vbXControler(VBPCIF connection, bool useScreenInfo) {
            InitializeComponent();
            // On Load, PanelDevice is moved into this control, docked to fill it and brought in
            // front of the other children.
            this.Load += delegate(object sender, EventArgs e) {
                this.PanelDevice.Parent = this;
                this.PanelDevice.Dock = DockStyle.Fill;
                this.PanelDevice.BringToFront();

            };
            _aspectRatio = true;
            _showMemory = true;


            _useScreenInfo = useScreenInfo;

            // Make a Screen requested function that happens every 2 or 3 seconds
            _indolenceTimer = new Timer(2000);
            _indolenceTimer.Elapsed += new ElapsedEventHandler(timer_Elapsed);

            // Assign the connection & other events
            Connection = connection;
            // Load The Current Device Image
            ResetLightImage();

        }

        #region "Calls on every up/down command"

        /// <summary>
        /// Requests the current screen from the device; the reply comes back through the
        /// GetCurrentScreenResponse handler, not as a return value. Without a connection, the
        /// message queue is pumped once and the field is checked again. If it is still null,
        /// OnImageDisplay is raised with a null path.
        /// </summary>
        public void UpdateScreen() {
            if (_connection == null) {
                // This is a fail safe But should not happen
                Application.DoEvents();
            }
            
            if (_connection == null) {
                System.Threading.Thread.Sleep(10);
                OnAnyImageDisplayCallback(null);
                return;
            }
            VBPCEngine.GetCurrentScreen(_connection);
        }

        /// <summary>
        /// Function that simulates a button press to the device
        /// </summary>
        /// <param name="button"></param>
        public void Press(vb_Button_ID button)
        {
            // Stopping the timer first and restarting it last pushes the light reset 2 s past this
            // press. The pressed button's light is passed false right away.
            _indolenceTimer.Stop();
            if (this.BeforeButtonPress != null) {
                BeforeButtonPress(this);
            }
            if ((_connection != null)) {
                VBPCEngine.PressButton(_connection, button);
                SetLightState(button, false);
            }

            this._indolenceTimer.Start();
        }

        #endregion "Calls on every up/down command"

        #region "Events"

        /// <summary>
        /// Event that is thrown when a imagebutton is resized
        /// </summary>
        private void panelToForm_SizeChanged(object sender, EventArgs o) {
                ResetLightImage();
        }

        /// <summary>
        /// Runs once 2 s pass without a command: every vb_Button_ID except NONE, THIS_FORM and
        /// SCREEN_SHOT is passed to SetLightState with false. Without a connection, or if any step
        /// throws, the timer stops and stays stopped until Press, a sent command or Pause = false
        /// restarts it.
        /// </summary>
        private void timer_Elapsed(object sender, ElapsedEventArgs o) {
            try {
                if ((_connection != null)) {
                    // This happens from the form that this button was created on;
                    foreach (vb_Button_ID button in Enum.GetValues(typeof(vb_Button_ID))) {
                        if ((button != vb_Button_ID.VB_BUTTON_NONE
                            && button != vb_Button_ID.VB_BUTTON_THIS_FORM
                            && button != vb_Button_ID.VB_BUTTON_SCREEN_SHOT)) {
                            SetLightState(button, false);
                        }
                    }
                } else {
                    _indolenceTimer.Stop();
                }

            } catch {
                _indolenceTimer.Stop();
            }

        }

        private void Mouse_Click(object sender, MouseEventArgs o)
        {
            // A non-left button only sets _screenShotToClipBoard and is not forwarded to
            // subscribers; the double-click and mouse-down handlers below do the same.
            if ((o.Button != System.Windows.Forms.MouseButtons.Left)) {
                _screenShotToClipBoard = true;
                return;
            }
            OnMouseClickUp(o);
        }
        private void Mouse_DoubleClick(object sender, MouseEventArgs o)
        {
            if ((o.Button != System.Windows.Forms.MouseButtons.Left)) {
                _screenShotToClipBoard = true;
                return;
            }
            OnMouseClickDoubleClick(o);
        }

        private void Mouse_Down(object sender, MouseEventArgs o)
        {
            if ((o.Button != System.Windows.Forms.MouseButtons.Left)) {
                _screenShotToClipBoard = true;
                return;
            }

            // Y is made relative to the vertical middle of pictureBoxDevice: a click at Y = 300 on
            // a 500-pixel-high box gives newy = 50.
            int newy = (int)((int)o.Y - (pictureBoxDevice.Height / 2));
            // Any exception in the steps below is swallowed, so the press is dropped without
            // notice.
            try {
                if (PanelDevice.Visible && PanelDevice.Width > 0) {
                    // When the image-to-panel width ratio exceeds the height ratio, newy is
                    // shifted by half of (imageHeight - panelHeight * widthRatio). For a 400x800
                    // image on a 200x800 panel the ratios are 2 and 1, so newy -= (800 - 1600) /
                    // 2, which adds 400.
                    if (AspectRatio) {
                        double percentW = ((double)(this.pictureBoxDevice.BackgroundImage.Width) / (double)PanelDevice.Width);
                        double percentH = ((double)(this.pictureBoxDevice.BackgroundImage.Height) / (double)PanelDevice.Height);
                        if (percentW > percentH) {
                            newy -= (int)((this.pictureBoxDevice.BackgroundImage.Height - (PanelDevice.Height * percentW)) / 2);
                        }
                    }
                }
                MarkPressPoint((int)o.X, (int)newy, 3, 3);
                // The button is resolved from X and the adjusted Y, its light is passed false, and
                // subscribers are told before the press is actually sent.
                _previousButtonPress = VBPCEngine.GetButtonPress(_connection, (int)o.X, (int)(newy));
                SetLightState(_previousButtonPress, false);
                if (this.BeforeButtonPress != null) {
                    BeforeButtonPress(this);
                }
                VBPCEngine.PressButton(_connection, _previousButtonPress);

            } catch {
            }
        }

        private void Mouse_Up(object sender, MouseEventArgs o)
        {
        }

        #endregion "Events"

        #region "Helper Functions"

        /// <summary>
        /// update the button Images based on the screen.
        /// </summary>
        private void UpdateLights(){
            // Any exception, for example one caused by a null connection, is caught and hides
            // PanelDevice; a full run shows it.
            try {
                Console.WriteLine("Update Lights!");
                Application.DoEvents();

                int current_page_identifier = VBPCEngine.GetPageIdentifier(_connection);
                // The console status is looked up in VBPCEngine.CONTROL_REF_MCU using the device's
                // Control_REF_MCU index. It is then written back into the Control_REF_MCU entry of
                // the current screen XML as a decimal string, with bit 0x8000 set.
                int current_console_status =
                    VBPCEngine.CONTROL_REF_MCU[_connection.DeviceInfo.Control_REF_MCU].Console_Status;
                VBXML.GetAddress(this.CurrentScreenXML
                           , "Control_REF_MCU")[0].Value = (current_console_status | 0x8000).ToString();

                // For these three page identifiers, four lights are switched on first. The
                // TimeOutLights calls below can still pass false for SCANUP, SCANDOWN and SETUP,
                // which have layouts; THIS_FORM has none, so it keeps its state.
                if ((current_page_identifier == 17897 || current_page_identifier == 17912 || current_page_identifier == 14080)) {
                    // Sometimes after console is pressed these buttons should show
                    SetLightState(vb_Button_ID.VB_BUTTON_THIS_FORM, true);
                    SetLightState(vb_Button_ID.VB_BUTTON_FILE_SCANUP, true);
                    SetLightState(vb_Button_ID.VB_BUTTON_FILE_SCANDOWN, true);
                    SetLightState(vb_Button_ID.VB_BUTTON_SETUP, true);
                }

                // The hidden table is tested with the status offset by -15, and the showing table
                // without an offset.
                TimeOutLights(LightsHidden, current_console_status, -15);
                TimeOutLights(LightsShowing, current_console_status, 0);

                PanelDevice.Visible = true;
            } catch {
                PanelDevice.Visible = false;
            }

        }

        #endregion "Helper Functions"

        #region "Other Features"

        public void CopyToClipBoard()
        {
            // Copies pictureBoxDevice through the overload that takes a PictureBox.
            this.CopyToClipBoard(this.pictureBoxDevice);
        }
        #endregion

        #region "Function Override"

        //This is the dispose class of the control and all of the necessary functions to 
        //Shut down this control on any ui form executions.
        protected override void Dispose(bool disposing)
        {
            // The timer is stopped and disposed first, before the connection it depends on is
            // released.
            if ((_indolenceTimer != null)) {
                _indolenceTimer.Stop();
                _indolenceTimer.Dispose();
                _indolenceTimer = null;
            }

            // 
            // Clean up any resources being used.
            // 
            if ((disposing && components != null)) {
                components.Dispose();
            }

            // The connection passed in through the constructor or Connection is disposed here,
            // even when disposing is false.
            if (_connection != null) {
                _connection.Dispose();
                _connection = null;
            }
            base.Dispose(disposing);
        }
        #endregion

    }
}
