/*
 * Lets a view hold a database ID and two sets of database settings.
 */
using System;

namespace Telveria.ReportingFramework.View
{
    public interface IReportReassociationView
    {
        Guid DatabaseID { get; set; }
        IDALSettings AscentDALSettings { get; set; }
        IDALSettings AdvanceReportDALSettings { get; set; }
    }
}
