/*
 * Shows a progress dialog on its own job thread and lets other code update it, either through
 * instance methods or through static members that act on one shared dialog. Process creates a
 * focusable or a no-focus form, applies any description queued before the form existed, and blocks
 * in ShowDialog until the form is closed. The static Message starts such a job, stores it in
 * _current and waits until the form's window handle exists. Maximum, Value, SetProcessBar and
 * EnableButton then forward to that dialog until MessageClose closes it and clears _current.
 */
using System.Threading;
using Telveria.Common.Defines;
using Telveria.Common.Threading;

namespace Telveria.Common.UI
{
    /// <summary>
    /// Save to a copy of a thread class based progress class
    /// That was used previously.  Uses Objects instead of the 
    /// Form Class to Control all the Form Information.
    /// </summary>
    public class ContinuousProgress : ThreadSingleJob
    {
        /// <summary>
        /// Lock taken by Wait while it joins the job threads, so concurrent Wait calls join one
        /// after another.
        /// </summary>
        private object _syncRoot = new object();
        /// <summary>
        /// Created by Process and null until then; every method here that does not check for null
        /// needs it to exist already.
        /// </summary>
        private ProgressForm _form;
        private bool _canHaveFocus;
        /// <summary>
        /// Description set before Process created the form; Process applies it right after creating
        /// the form.
        /// </summary>
        private string _pendingDescription;
        /// <summary>
        /// The single dialog used by the static members: Message replaces it and MessageClose
        /// clears it.
        /// </summary>
        private static ContinuousProgress _current;
        private static bool _show2ndPBar;

        public ContinuousProgress(bool canHaveFocus)
        {
            this._canHaveFocus = canHaveFocus;
        }

        /// <summary>
        /// ShowDialog blocks this thread until the form is closed, so OnProcessed and base.Process
        /// run only after CloseForm or after the user closes the dialog.
        /// </summary>
        public override bool Process()
        {
            base.ThreadCount = 1;
            if ((_canHaveFocus)) {
                _form = new ProgressForm();
            }
            else {
                _form = new NoFocusProgressForm();
            }
            if ((_pendingDescription != null)) {
                _form.SetDescription(_pendingDescription);
            }
            _form.ShowDialog();
            OnProcessed();

            return base.Process();
        }
        public override void Finished()
        {
            OnFinished();
            base.Finished();

        }

        public override void Finialize()
        {
            OnFinialize();
            base.Finialize();
       
        }

        /// <summary>
        /// Blocks the caller until every job thread that is still alive has ended, which here means
        /// until the dialog has been closed.
        /// </summary>
        public void Wait()
        {
            lock (_syncRoot) {
                foreach (Thread thread in base.Threads) {
                    if (thread.IsAlive) {
                        thread.Join();
                    }
                }
            }
        }
        /// <summary>
        /// Safe to call before Process: the message is queued and shown once the form is created.
        /// </summary>
        public void SetDescription(string message)
        {
            if ((this._form == null)) {
                this._pendingDescription = message;
                return;
            }
            this._form.SetDescription(message);

        }
        /// <summary>
        /// Unlike SetDescription, this and the four setters below forward straight to the form, so
        /// Process must have created it first.
        /// </summary>
        public void ShowPBar(bool value)
        {
            this._form.ShowPBar(value);

        }
        public void SetPBarDescription(string message)
        {
            this._form.SetProcessBar(message);

        }
        public void SetPBarDescription(string message, bool showMarquee)
        {
            this._form.SetProcessBar(message, showMarquee);

        }
        public void SetMaximum(int max)
        {
            this._form.SetMaximum(max);

        }
        public void SetValue(int value)
        {
            this._form.SetValue(value);

        }
        public void SetButton(string message, bool enabled, Telveria.Common.Defines.EventCallBack buttonEvent)
        {
            if ((this._form != null)) {
                this._form.SetButton(message, enabled, buttonEvent);
            }

        }
        /// <summary>
        /// Hide and Show do nothing until the form exists.
        /// </summary>
        public void Hide()
        {
            if ((this._form == null)) {
                return;
            }
            _form.Hide();
        }
        public void Show()
        {
            if ((this._form == null)) {
                return;
            }
            _form.Show();
        }
        public void CloseForm()
        {
            if ((this._form != null)) {
                this._form.Close();
            }
        }

        public static void Message(string msg)
        {
            _current = new ContinuousProgress(false);
            _current.SetDescription(msg);
            _current.Start();
            // Polls every 10 ms until the job thread has created the form and its handle, so
            // static setters called right after Message find a live form.
            while (_current._form == null || !_current._form.IsHandleCreated)
                Thread.Sleep(10);
        }
        public static void MessageClose()
        {
            if ((_current == null)) {
                return;
            }
            // Closing the form ends ShowDialog in Process. Finished then runs the completion
            // hooks, and clearing _current makes later static calls do nothing.
            _current.CloseForm();
            _current.Finished();
            _current = null;
        }
        public static bool Show2ndPBar
        {
            set {
                _show2ndPBar = value;
            }
        }
        public static void SetProcessBar(string msg)
        {
            if ((_current == null)) {
                return;
            }
            _current.SetPBarDescription(msg);
        }
        public static int Maximum
        {
            set {
                if ((_current == null)) {
                    return;
                }
                _current.SetMaximum(value);
            }
        }
        public static int Value
        {
            set {
                if ((_current == null)) {
                    return;
                }
                _current.SetValue(value);
            }
        }
        public static void EnableButton(string message, bool enabled, Telveria.Common.Defines.EventCallBack buttonEvent)
        {
            if ((_current != null)) {
                _current.SetButton(message, enabled, buttonEvent);
            }
        }

      }
}
