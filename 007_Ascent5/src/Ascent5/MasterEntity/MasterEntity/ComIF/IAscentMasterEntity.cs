/*
 * Declares a late-bound COM interface for template work against a database: reading the version
 * and setting, exporting, importing and freeing templates addressed by site, profile and machine
 * number.
 */
using System;
using System.Runtime.InteropServices;

namespace Telveria.MasterEntity.ComIF
{
    [ComVisible(true), Guid("9273A8F0-8D06-40f3-9450-878A95CD827D"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IAscentMasterEntity
    {
        [DispId(1002)]
        string Version();
        [DispId(1)]
        void SetTemplate(string DBConnectionString, int Site, int vbProfileID, int MachineID);
        [DispId(2)]
        bool ExportTemplate(string DBConnectionString, string vbtFile, int Site, int vbProfileID, int MachineID);
        /// <summary>
        /// The three imports differ only in scope: Site alone, then Site with vbProfileID, then
        /// Site with vbProfileID and MachineID.
        /// </summary>
        [DispId(10)]
        void ImportTemplateSite(string DBConnectionString, string vbtFile, int Site);
        [DispId(11)]
        void ImportTemplateFolder(string DBConnectionString, string vbtFile, int Site, int vbProfileID);
        [DispId(12)]
        void ImportTemplateMachine(string DBConnectionString, string vbtFile, int Site, int vbProfileID, int MachineID);
        [DispId(20)]
        bool FreeTemplate(string DBConnectionString, int Site, int vbProfileID, int MachineID);
    }
}
