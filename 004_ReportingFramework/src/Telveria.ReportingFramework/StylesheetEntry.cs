namespace Telveria.ReportingFramework
{
    /// <summary>
    /// Default stylesheet of a report type: the manifest resource name of the XSLT
    /// the controller seeds into the STYLES table.
    /// </summary>
    internal struct StylesheetEntry
    {
        internal string fullPath;
        internal bool isResourceFile;
    }
}
