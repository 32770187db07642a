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
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool Process()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Finished()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Finialize()
		{
		}
	}
}
