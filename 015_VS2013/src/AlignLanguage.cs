/*
 * Static class whose one method takes a popupFaults flag and performs no action.
 */
using Telveria.Common.INI;
using System.Windows.Forms;


namespace Telveria.Common.Language
{
    public static class AlignLanguage
    {
        static  public void DotNetUIToDelphiWin32HostAppUI(bool popupFaults)
        {
        }
    }
}
