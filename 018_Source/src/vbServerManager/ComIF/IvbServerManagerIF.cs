/*
 * Declares the IDispatch contract through which COM clients reach the Remote Comms Server list.
 * Housekeeping calls use DispIds from 1000, list queries and edits use 1 to 6, and each server
 * comes back as an IvbServerDetailsIF.
 */
using System.Runtime.InteropServices;

namespace Telveria.vbServerManager.ComIF
{
    /// <summary>
    /// COM interface of vbServerManagerIF: the Remote Comms Server list Ascent keeps in vbservermanager.ini.
    /// </summary>
    [Guid("31E26573-6925-4C75-A710-6D8ADF75D93B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface IvbServerManagerIF
    {
        [DispId(1000)]
        void setup(bool showCommLog, string serialNumber, string unitType, string productVersion, string xmlVersion);
        [DispId(1001)]
        void shutdown();
        [DispId(1002)]
        string Version();
        [DispId(1003)]
        string getLastError();
        [DispId(1004)]
        void SetFeatures(string features);

        [DispId(1)]
        int CountvbServer();
        [DispId(2)]
        IvbServerDetailsIF GetvbServer(int pos);
        /// <summary>
        /// Both GetvbServer overloads, by position and by name, need their own DispId so that
        /// dispatch clients can tell them apart.
        /// </summary>
        [DispId(3)]
        IvbServerDetailsIF GetvbServer(string name);
        [DispId(4)]
        void ShowvbServer(string name, string xmlData);
        [DispId(5)]
        void AddvbServer(string Ascent_CLK);
        [DispId(6)]
        void DeletevbServer(string name);
    }
}
