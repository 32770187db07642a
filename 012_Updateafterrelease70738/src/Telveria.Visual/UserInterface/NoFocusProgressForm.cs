/*
 * Adds the WS_EX_NOACTIVATE extended style to the base window parameters, so the progress window
 * is created so that it does not take activation when shown.
 */
using System.Windows.Forms;

namespace Telveria.Common.UI
{
    public class NoFocusProgressForm : Telveria.Common.UI.ProgressForm
    {
        protected override CreateParams CreateParams
        {
            get {
                CreateParams createParams = base.CreateParams;
                createParams.ExStyle |= NativeMethods.WS_EX_NOACTIVATE;
                return createParams;
            }
        }
    }
}
