/*
 * Replaces members that IReportBase returns as strings with Guid and list versions, and lets a
 * report be enumerated as strings.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Collections;

namespace Telveria.ReportingFramework
{
    public interface IReportBaseM : IReportBase, IEnumerable<String>
    {
        // New Query
        new List<int> GetListIndices(String name);

        new Guid DatabaseID { get; }

        new Guid ReportID { get; }

    }

}
