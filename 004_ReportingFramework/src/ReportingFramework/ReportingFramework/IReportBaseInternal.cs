/*
 * Re-declares a report's identity properties with setters, so framework code can set database,
 * report, type and section before writing it.
 */
using System;
using System.Runtime.InteropServices;

namespace Telveria.ReportingFramework
{
    // Extra info which shouldn't really be visible
    internal interface IReportBaseInternal : IReportBaseM
    {
        new Guid DatabaseID
        { get; set; }

        new Guid ReportID
        { get; set; }

        new String ReportType
        { get; set; }

        new String ReportSection
        { get; set; }
    }
}
