/*
 * Serves as the COM entry point. It holds read-write connection details in InterfaceInfo, opens
 * the manager, exporter, browser, editor and style manager, adds report descriptors, and generates
 * database GUIDs. IReportInterfaceInfo carries two sets of database settings plus the report
 * database ID, and it can be cloned and compared for equality.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Telveria.ReportingFramework
{
    [ComVisible(true),
     Guid("3C80DFF5-550E-46be-BF3B-C87DE4C4C2B4"),
     InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IReportFactory
    {
        /// <summary>
        /// DispId 0 makes InterfaceInfo the default member for late-bound IDispatch callers.
        /// </summary>
        [DispId(0)]
        IReportInterfaceInfo InterfaceInfo
        { get; set;}

        [DispId(1)]
        IReportManager OpenReportManager();

        [DispId(2)]
        IReportExporter OpenReportExporter();
 
        [DispId(3)]
        IReportBrowser OpenReportBrowser();

        [DispId(4)]
        IReportEditor OpenReportEditor();

        [DispId(5)]
        bool AddReportDescriptor(String reportLocation, bool overwriteExisting);

        [DispId(6)]
        String GenerateDatabaseGUID();

        [DispId(7)]
        IReportStyleManager OpenStyleManager();
    }

    [ComVisible(true),
    Guid("0AC4C974-39AD-44f0-B712-D5679F1679CC"),
    InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IReportInterfaceInfo : ICloneable,IEqualityComparer<IReportInterfaceInfo>
    {
        // Database Interface
        [DispId(1)]
        IDALSettings DatabaseSettings { get; }

        // Report Database
        [DispId(2)]
        String DatabaseID { get; set; }

        // Ascent Database
        [DispId(3)]
        IDALSettings AscentDatabaseSettings { get; }
    }
}
