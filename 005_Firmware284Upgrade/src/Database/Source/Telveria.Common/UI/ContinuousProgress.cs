/*
 * Shows a topmost progress popup with its own message loop and lets other threads drive it. The
 * constructor records whether the popup may take focus and calls Start; Process then builds a
 * ProgressForm or NoFocusProgressForm under processLock and runs its message loop until the form
 * closes, after which Finished signals _Ended. Callers should Wait until the form's window exists.
 * Each setter then runs its change on the popup's thread through Control.Invoke, ignores any
 * failure, and pumps the caller's own queue. CloseForm, reached through Finialize, closes and
 * disposes the form, and a static shared instance offers the same calls for quick messages.
 */
using System.Threading;
using System.Windows.Forms;
using Telveria.Common.Defines;
using Telveria.Common.Threading;

namespace Telveria.Common.UI
{
    public class ContinuousProgress : ThreadSingleJob
    {
        public ContinuousProgress(bool canHaveFocus)
        {
            _CanHaveFocus = canHaveFocus;
            Start();
        }

        /// <summary>
        /// Guards _Form while Process creates it, while callers read or invoke it, and while
        /// CloseForm clears it, so no call sees a half-set field.
        /// </summary>
        object processLock = new object();
        ProgressForm _Form;
        // set on the popup's thread once its message loop has ended
        ManualResetEvent _Ended = new ManualResetEvent(false);
        /// <summary>
        /// Set in the constructor and read only in Process: true gives a plain ProgressForm, false
        /// a NoFocusProgressForm.
        /// </summary>
        bool _CanHaveFocus;

        #region ThreadJob Members
        public override bool Process()
        {   
            // Any exception from creating or running the form is swallowed, so Process still
            // returns true.
            try
            {
                lock (processLock)
                { 
                    if (_CanHaveFocus)
                    {
                        _Form = new ProgressForm();
                    }
                    else
                    {
                        _Form = new NoFocusProgressForm();
                    }
                    // Both flags are set before the loop starts, so the popup sits above other
                    // windows from the moment it is shown.
                    _Form.TopMost = true;
                    _Form.TopLevel = true;
                }
                // Shows the form and blocks this thread in its message loop until the form closes.
                Application.Run(_Form);
            }
            catch { }

            // Pumps any messages left on this thread once the loop has ended, before the job
            // reports done.
            Application.DoEvents();
            return true;
        }   
        public override void Finished()
        {
            _Ended.Set();
        }
        public override void Finialize()
        {
            CloseForm();
        }
        /// <summary>
        /// Polls every 100 ms and takes the lock on each pass, so it never reads _Form while it is
        /// being assigned. It returns once the handle exists or the loop has already ended, so a
        /// form that closed at once does not leave it waiting for a handle that will never appear.
        /// </summary>
        public void Wait()
        {
            while (true)
            {
                lock (processLock)
                {
                    // the popup takes messages once its window is made (an Invoke before that is lost)
                    if (_Form != null && (_Form.IsHandleCreated || _Ended.WaitOne(0)))
                    {
                        // One pump plus a yield of the time slice gives the popup's thread a
                        // chance to run before the caller goes on.
                        Application.DoEvents();
                        Thread.Sleep(0);
                        break;
                    }
                }
                Thread.Sleep(100);
            }

        }
        /// <summary>
        /// Every setter follows this pattern: under the lock, skip if no form exists, run the
        /// form's own method on its thread through Invoke (which blocks until that method returns),
        /// ignore any failure such as a form already closed, then pump the caller's queue outside
        /// the lock.
        /// </summary>
        public void SetDescription(string message)
        {
            lock (processLock)
            {
                if (_Form!=null)
                { 
                    try
                    {
                        EventCallBack<string> inv = new EventCallBack<string>(_Form.SetDescription);
                        _Form.Invoke(inv, new object[] { message });
                    }
                    catch { }
                }
            }
            Application.DoEvents();
        }

        public void ShowPBar(bool value)
        {
            lock (processLock)
            {
                if (_Form != null)
                {
                    try
                    {
                        EventCallBack<bool> inv = new EventCallBack<bool>(_Form.ShowPBar);
                        _Form.Invoke(inv, new object[] { value });
                    }
                    catch { }
                }
            }
            Application.DoEvents();
        }
     
        public void SetPBarDescription(string message)
        {
            lock (processLock)
            {
                if (_Form != null)
                {
                    try
                    {
                        EventCallBack<string> inv = new EventCallBack<string>(_Form.SetProcessBar);
                        _Form.Invoke(inv, new object[] { message });
                    }
                    catch { }
                }
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Same as the one-argument overload, but also passes showMarquee to the form's
        /// two-argument SetProcessBar.
        /// </summary>
        public void SetPBarDescription(string message, bool showMarquee)
        {
            lock (processLock)
            {
                if (_Form != null)
                {
                    try
                    {
                        EventCallBack<string, bool> inv = new EventCallBack<string, bool>(_Form.SetProcessBar);
                        _Form.Invoke(inv, new object[] { message, showMarquee });
                    }
                    catch { }
                }
            }
            Application.DoEvents();
        }
        public void SetMaximum(int max)
        {
            lock (processLock)
            {
                if (_Form != null)
                {
                    try
                    {
                        EventCallBack<int> inv = new EventCallBack<int>(_Form.SetMaximum);
                        _Form.Invoke(inv, new object[] { max });
                    }
                    catch { }
                }
            }
            Application.DoEvents();
        }
        public void SetValue(int value)
        {
            lock (processLock)
            {
                if (_Form != null)
                {
                    try
                    {
                        EventCallBack<int> inv = new EventCallBack<int>(_Form.SetValue);
                        _Form.Invoke(inv, new object[] { value });
                    }
                    catch { }
                }
            }
            Application.DoEvents();
        }
        /// <summary>
        /// The callback is passed unchanged to the form's SetButton on the popup's thread, together
        /// with the label and the enabled flag.
        /// </summary>
        public void SetButton(string message, bool enabled, EventCallBack buttonEvent)
        {
            lock (processLock)
            {
                if (_Form != null)
                {
                    try
                    {
                        EventCallBack<string, bool, EventCallBack> inv = new EventCallBack<string, bool, EventCallBack>(_Form.SetButton);
                        _Form.Invoke(inv, new object[] { message, enabled, buttonEvent });
                    }
                    catch { }
                }
            }
            Application.DoEvents();
        }
        public void Hide()
        {
            lock (processLock)
            {
                if (_Form != null)
                {
                    try
                    {
                        EventCallBack inv = new EventCallBack(_Form.Hide);
                        _Form.Invoke(inv);
                    }
                    catch { }
                }
            }
            Application.DoEvents();
        }
        public void Show()
        {
            lock (processLock)
            {
                if (_Form != null)
                {
                    try
                    {
                        EventCallBack inv = new EventCallBack(_Form.Show);
                        _Form.Invoke(inv);
                    }
                    catch { }
                }
            }
            Application.DoEvents();
        }

        /// <summary>
        /// The order matters. Close runs on the popup's thread, then up to 5000 ms is allowed for
        /// its loop to end before Dispose runs here. _Form is cleared last, so later setters do
        /// nothing. If the loop has not ended within the 5 s, Dispose still runs and any failure is
        /// ignored.
        /// </summary>
        public void CloseForm()
        {
            lock (processLock)
            {
                if (_Form != null)
                {
                    try
                    {
                        EventCallBack ecb = new EventCallBack(_Form.Close);
                        _Form.Invoke(ecb);
                        // its thread ends its loop and disposes the form: not meanwhile here too
                        _Ended.WaitOne(5000);
                    }
                    catch {}

                    try
                    {
                        _Form.Dispose();
                    }
                    catch { }
                    _Form = null;
                }
            }
        }
        #endregion

        #region Static
        /// <summary>
        /// The single popup shared by the static helpers; null means none is open. Reads and writes
        /// of this field take no lock.
        /// </summary>
        static ContinuousProgress progress;

        /// <summary>
        /// Creates the shared focusable popup on first use and waits for its window before sending
        /// the text, so the first message is not lost to an Invoke that comes too early.
        /// </summary>
        public static void Message(string msg)
        {
            if (progress == null)
            {
                progress = new ContinuousProgress(true);
                progress.Wait();
            }

            if (progress != null)
            {
                progress.SetDescription(msg);
            }
        }

        /// <summary>
        /// Calls Dispose on the shared popup and clears the field, so the next Message opens a new
        /// one.
        /// </summary>
        public static void MessageClose()
        {
            if (progress != null)
            {
                progress.Dispose();
                progress = null;
            }
        }

        /// <summary>
        /// Write-only, and like the other static setters it does nothing when no popup is open, so
        /// Message must be called first.
        /// </summary>
        public static bool Show2ndPBar
        {
            set
            {
                if (progress != null)
                {
                    progress.ShowPBar(value);
                }
            }
        }
       
        /// <summary>
        /// Sets the text on the popup's progress bar through the one-argument SetPBarDescription,
        /// so marquee mode is not changed.
        /// </summary>
        public static void SetProcessBar(string msg)
        {
            if (progress != null)
            {
                progress.SetPBarDescription(msg);
            }
        }

        /// <summary>
        /// Write-only: passes the bar's upper bound to the shared popup, or does nothing when none
        /// is open.
        /// </summary>
        public static int Maximum
        {
            set
            {
                if (progress != null)
                {
                    progress.SetMaximum(value);
                }
            }
        }

        /// <summary>
        /// Write-only: passes the bar's current position to the shared popup, or does nothing when
        /// none is open.
        /// </summary>
        public static int Value
        {
            set
            {
                if (progress != null)
                {
                    progress.SetValue(value);
                }
            }
        }

        /// <summary>
        /// Sets the button's label, enabled state and callback on the shared popup, if one is open.
        /// </summary>
        public static void EnableButton(string message, bool enabled, EventCallBack buttonEvent)
        {
            if (progress != null)
            {
                progress.SetButton(message, enabled, buttonEvent);
            }
        }

        #endregion

    }
}
