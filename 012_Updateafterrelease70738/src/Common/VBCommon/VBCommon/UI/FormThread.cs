/*
 * Hosts a Windows Forms form as a ThreadSingleJob. The constructor stores the form and calls
 * Start, Process runs the form's message loop until it closes, Finished disposes the form, and
 * Finialize closes it through Invoke.
 */
using System.Windows.Forms;
using Telveria.Common.Threading;
using System.Runtime.CompilerServices;

namespace Telveria.Common.UI
{
	public class FormThread : ThreadSingleJob
	{
		private Form m_mainForm;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public FormThread(Form form)
		{
			m_mainForm = form;
			Start();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool Process()
		{
			// runs the form on this thread until it closes
			Application.Run(m_mainForm);
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Finished()
		{
			m_mainForm.Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Finialize()
		{
			Form form = m_mainForm;
			if (form != null && form.IsHandleCreated)
			{
				try
				{
					// Invoke marshals Close onto the thread that owns the form's handle.
					// IsHandleCreated is checked first because Invoke needs a handle to exist.
					form.Invoke(new MethodInvoker(form.Close));
				}
				catch (System.Exception)
				{
				}
			}
		}

		/// <summary>the form run</summary>
		public Form Form
		{
			get { return m_mainForm; }
		}
	}
}
