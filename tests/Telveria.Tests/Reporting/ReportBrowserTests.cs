using System;
using System.Collections.Generic;
using System.Linq;
using Telveria.ReportingFramework;
using Xunit;

namespace Telveria.Tests.Reporting
{
    public class ReportBrowserTests
    {
        [Fact]
        public void Browser_lists_ids_sections_and_the_group_index_and_streams_them_to_the_host()
        {
            string path = ReportingFixture.NewDatabasePath(true);
            IReportFactory factory = ReportingFixture.Factory(path, Guid.Empty.ToString());
            IReportManager manager = factory.OpenReportManager();
            string db = factory.GenerateDatabaseGUID();
            string low = ReportingFixture.AddReport(manager, db, "North", "Pump 1", 1, "Looseness");
            string high = ReportingFixture.AddReport(manager, db, "North", "Fan 2", 4, "Bearing");
            ReportingFixture.AddReport(manager, db, "South", "Motor 3", 2, "Imbalance");
            ReportingFixture.AddReport(manager, factory.GenerateDatabaseGUID(), "West", "Elsewhere", 2, "");

            IReportBrowser browser = factory.OpenReportBrowser();
            Assert.Equal(new Guid(high).ToString("N") + "," + new Guid(low).ToString("N"),
                browser.GetMatchingReportIDs("machine", db, "ServiceProviderGroup='North'", "Priority DESC"));
            Assert.Equal("\"North\",\"South\"", browser.GetReportIndex("machine", db, null, "ServiceProviderGroup", "ServiceProviderGroup"));

            IReportBrowserM browserM = (IReportBrowserM)browser;
            SortedList<string, SortedList<Guid, IReportBase>> sections = browserM.GetMatchingReportSections("machine", new Guid(db), "key, info", "Priority > 1");
            Assert.Equal(new[] { "Fan 2", "Motor 3" }, sections["info"].Values.Select(r => (string)r["Machine"]).OrderBy(m => m));
            Assert.Equal(2, sections["key"].Count);

            // the COM versions stream each section from a worker to a ReportBrowserEvent the host made (AscentHost prints its events)
            string[] streamed = Stream(path, "OpenReportBrowser.GetMatchingReportSections", "machine", db, "info", "Priority > 1", "new:ReportBrowserEvent");
            Assert.Equal("StartList", streamed.First());
            Assert.Equal("EndList", streamed.Last());
            Assert.Equal(new[] { "{Location=Plant A, Machine=Fan 2}, ValidItem", "{Location=Plant A, Machine=Motor 3}, ValidItem" }, streamed.Skip(1).Take(streamed.Length - 2).OrderBy(s => s));
            Assert.Equal(new[] { "StartList", "{Location=Plant A, Machine=Pump 1}, ValidItem", "EndList" },
                Stream(path, "OpenReportBrowser.GetNamedSectionsOfReports", low, "machine", db, "info", "new:ReportBrowserEvent"));
        }

        static string[] Stream(string path, params string[] call)
        {
            string output = ProgramRunner.Host(ReportingFixture.Host(path, call.Concat(new[] { "--", "wait", "EndList" }).ToArray()));
            return output.Split('\n').Where(l => l.StartsWith("event CallbackEvent(")).Select(l => l.Substring(20, l.Length - 21).Replace("(null), ", "")).ToArray();
        }
    }
}
