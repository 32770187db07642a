/*
 * Checks the report browser's queries over three reports in one database and one report in
 * another. It then checks that the callback forms of the queries stream their results to a
 * ReportBrowserEvent. Stream turns each callback into text and waits for EndList, because the
 * callbacks arrive from another thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Telveria.ReportingFramework;
using Xunit;

namespace Telveria.Tests.Reporting
{
    public class ReportBrowserTests
    {
        [Fact]
        public void Browser_lists_ids_sections_and_the_group_index_and_streams_them_to_the_host()
        {
            IReportFactory factory = ReportingFixture.Factory(ReportingFixture.NewDatabasePath(true), Guid.Empty.ToString());
            IReportManager manager = factory.OpenReportManager();
            string db = factory.GenerateDatabaseGUID();
            string low = ReportingFixture.AddReport(manager, db, "North", "Pump 1", 1, "Looseness");
            string high = ReportingFixture.AddReport(manager, db, "North", "Fan 2", 4, "Bearing");
            ReportingFixture.AddReport(manager, db, "South", "Motor 3", 2, "Imbalance");
            // This report is in a second database, so it must never show up in any query on db.
            ReportingFixture.AddReport(manager, factory.GenerateDatabaseGUID(), "West", "Elsewhere", 2, "");

            IReportBrowser browser = factory.OpenReportBrowser();
            // IDs come back in N format, without dashes. Priority DESC puts the fan (4) before the
            // pump (1), and the South report is excluded by the group condition.
            Assert.Equal(new Guid(high).ToString("N") + "," + new Guid(low).ToString("N"),
                browser.GetMatchingReportIDs("machine", db, "ServiceProviderGroup='North'", "Priority DESC"));
            // The index lists distinct group values, quoted, so the two North reports give a
            // single entry.
            Assert.Equal("\"North\",\"South\"", browser.GetReportIndex("machine", db, null, "ServiceProviderGroup", "ServiceProviderGroup"));

            IReportBrowserM browserM = (IReportBrowserM)browser;
            // The result maps each requested section name to its reports, keyed by GUID; Priority
            // > 1 keeps the fan (4) and the motor (2) but not the pump (1).
            SortedList<string, SortedList<Guid, IReportBase>> sections = browserM.GetMatchingReportSections("machine", new Guid(db), "key, info", "Priority > 1");
            Assert.Equal(new[] { "Fan 2", "Motor 3" }, sections["info"].Values.Select(r => (string)r["Machine"]).OrderBy(m => m));
            Assert.Equal(2, sections["key"].Count);

            // the COM versions stream each section to the host's ReportBrowserEvent from a worker
            string[] streamed = Stream(e => browser.GetMatchingReportSections("machine", db, "info", "Priority > 1", e));
            Assert.Equal("StartList", streamed.First());
            Assert.Equal("EndList", streamed.Last());
            // Items may arrive in any order, so only the middle entries are sorted before
            // comparing; the first and last entries must be the list markers.
            Assert.Equal(new[] { "ValidItem Fan 2", "ValidItem Motor 3" }, streamed.Skip(1).Take(streamed.Length - 2).OrderBy(s => s));
            Assert.Equal(new[] { "StartList", "ValidItem Pump 1", "EndList" },
                Stream(e => browser.GetNamedSectionsOfReports(low, "machine", db, "info", e)));
        }

        /// <summary>
        /// Returns every callback in the order it arrived, each as the status name alone or as the
        /// status followed by the report's Machine value.
        /// </summary>
        static string[] Stream(Action<ReportBrowserEvent> call)
        {
            List<string> seen = new List<string>();
            ManualResetEvent ended = new ManualResetEvent(false);
            ReportBrowserEvent callback = new ReportBrowserEvent();
            callback.CallbackEvent += (report, status) =>
            {
                // The lock is needed because the callbacks run on a different thread from the one
                // that reads the list.
                lock (seen)
                    seen.Add(report == null ? status.ToString() : status + " " + report["Machine"]);
                if (status == eReportBrowserCallbackStatus.EndList)
                    ended.Set();
            };
            call(callback);
            // Waits at most 30 seconds, so a missing EndList fails the test with that message
            // instead of hanging it.
            Assert.True(ended.WaitOne(30000), "no EndList");
            lock (seen)
                return seen.ToArray();
        }
    }
}
