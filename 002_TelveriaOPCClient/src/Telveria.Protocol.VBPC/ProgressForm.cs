/*
 * Shows a borderless, topmost marquee progress window with one text line on a thread of its own,
 * so the caller keeps running while it is visible. ContinuousProgress creates the ProgressForm on
 * the first SetDescription call and waits until the form has a window handle. Later text, hide,
 * show and close requests reach the form's thread through Invoke or BeginInvoke. Every public
 * ContinuousProgress method takes the same lock, so creating, updating and closing cannot
 * interleave, and exceptions from the form are swallowed.
 */
using System;
using System.Windows.Forms;
using Telveria.Common.Language;
using System.Drawing;
using System.Threading;

namespace Telveria.Protocol.VBPC
{
	public class ProgressForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private Label label1;
        private System.Windows.Forms.ProgressBar progressBar1;

		public delegate void SetDescriptionCall(string Description);

		public ProgressForm()
		{
			AlignLanguage.DotNetUIToDelphiWin32HostAppUI(true);

			InitializeComponent();

			this.TopLevel	= true;
		}

		/// <summary>
		/// Has the EventHandler signature so it can be passed to Invoke from another thread.
		/// </summary>
		public void KillMe(object o, EventArgs e)
		{
			try
			{
				this.Close();
			}
			catch
			{
			}
		}

		public void SetDescription(string Description)
		{
			// From a foreign thread the call re-posts itself to the label's thread without
			// waiting, so the caller is never blocked by the UI.
			if(this.label1.InvokeRequired)
			{
				object[] objA = new object[1];
				objA[0] = Description;
				try
                {
			        label1.BeginInvoke(new SetDescriptionCall(this.SetDescription), objA);
                }
                catch
                {
                }
            }
			else
			{
                try
                {
				    label1.Text		= Description;

				    // Repaints at once instead of waiting for the next paint message.
				    label1.Update();

				    this.Update();
				    this.Focus();
                }
                catch
                {
                }
            }
		}

		public void HideMe(object o, EventArgs e)
		{
			try
			{
				this.Hide();
			}
			catch
			{
			}
		}

		public void ShowMe(object o, EventArgs e)
		{
            try
			{
				this.Show();
            }
            catch
            {
            }
		}


		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Marquee style animates on its own, and nothing here sets Value, so Maximum plays no part
		/// in what is shown.
		/// </summary>
		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Name = "panel1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Maximum = 1000;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ProgressForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    //
    //	For showing a form that gives "Progress" or information of some long lasting event like
    //		Call Out Dialing...
    //
    // The form runs on its own thread so it is not "Modal" and the sequence of events can continue
    //	without the window blocking threads.
	public class ContinuousProgress
	{
		/// <summary>
		/// Guards _progressForm, progressThread and _created, which are read and replaced by
		/// callers on different threads.
		/// </summary>
		private object processLock		= new object();
		private ProgressForm _progressForm;

		Thread progressThread;
		private string _message;
		/// <summary>
		/// Signalled by the form's HandleCreated; until then Invoke on the form would fail.
		/// </summary>
		private ManualResetEvent _created;

		private void ShowFormMethod()
		{
			try
			{
				this._progressForm	= new ProgressForm();
				this._progressForm.HandleCreated += delegate { this._created.Set(); };
				// Runs before the handle exists, so InvokeRequired is false and the text is set
				// directly on this thread.
				this._progressForm.SetDescription(this._message);

				this._progressForm.TopMost	= true;
				this._progressForm.TopLevel	= true;

                // Runs the message loop on this thread until the form closes, which makes this
                // thread the form's owner and the reason the other methods use Invoke.
                Application.Run(_progressForm);
			}
			catch
			{
			}

            Application.DoEvents();
		}

		public void SetDescription(string message)
		{
			lock(this.processLock)
			{
				// Only the first call starts a thread; later calls just change the text.
				if(this._progressForm == null)
				{
					this._message = message;

					// The thread is not marked as background, so an open form keeps the process
					// alive until CloseForm.
					this.progressThread = new Thread(new ThreadStart(this.ShowFormMethod));
					this.progressThread.Name = "ProgressForm: " + message;
					this._created = new ManualResetEvent(false);

                    progressThread.Start();
                    Thread.Sleep(0);
                    Application.DoEvents();
                    // until the form can be closed: on a busy machine 100 ms is not enough, and a
                    // CloseForm before the form exists left it open for good
                    this._created.WaitOne(5000);
				}
				else
				{
                    try
                    {
					    this._progressForm.SetDescription(message);
                    }
                    catch
                    {
                    }
                }
			}
		}

		// Set the class and the thread to nothing
		public void CloseForm()
		{
			lock(this.processLock)
			{
				if(this._progressForm != null)
				{
					try
					{
						// Invoke blocks until KillMe has run on the form's thread; if the handle
						// never appeared, it throws and the catch skips the wait.
						this._progressForm.Invoke(new EventHandler(this._progressForm.KillMe));
						// its thread ends its loop and disposes the form: disposing it here meanwhile
						// (or aborting the thread) freed the same native objects twice
						this.progressThread.Join(5000);
					}
					catch
					{
					}

				    try
				    {
					    this._progressForm.Dispose();
				    }
				    catch
				    {
				    }

				    // Clearing the field lets the next SetDescription create a fresh form and
				    // thread.
				    this._progressForm = null;

				    if(this.progressThread != null)
				    {
					    try
					    {
						    this.progressThread.Abort();
					    }
					    catch
					    {
					    }

					    this.progressThread		= null;
				    }

                    Application.DoEvents();
				}
			}
		}

		public void Hide()
		{
            try
            {
			    lock(this.processLock)
			    {
				    if(this._progressForm != null)
				    {
					    try
					    {
						    // Waits until the form's thread has hidden the window.
						    this._progressForm.Invoke(new EventHandler(this._progressForm.HideMe));
					    }
					    catch
					    {
					    }
				    }
			    }
            }
            finally
            {
                // Processes pending messages of the calling thread even when Hide failed.
                Application.DoEvents();
            }
		}

		public void Show()
		{
			lock(this.processLock)
			{
				if(this._progressForm != null)
				{
					try
					{
						this._progressForm.Invoke(new EventHandler(this._progressForm.ShowMe));
					}
					catch
					{
					}
				}
			}

			Application.DoEvents();
		}
    } // class
}
