/*
 * Builds the reporting entry point: the constructor loads report layouts from XML definition files
 * embedded as resources, keyed by lower-cased report type and then section name, and records each
 * type's individual and summary stylesheet resource names. Callers may add more definition files
 * and set or read the interface info. The manager, exporter, browser and style-manager calls all
 * return one lazily created controller built from these maps, while the editor is a separate
 * object. Backup writes all reports and styles, read through a fresh factory configured from a
 * connection string, into one XML file. Restore checks that file's version, empties the target
 * database and rebuilds reports and styles, remapping their new ids.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.IO.IsolatedStorage;
using System.Runtime.Remoting.Contexts;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Telveria.ReportingFramework
{
    /// <summary>
    /// ClassInterfaceType.None exposes no generated class interface, so COM clients reach the
    /// factory only through the interfaces it implements; the fixed Guid keeps its COM class id the
    /// same across builds.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("AEA814AE-4986-40c3-B672-686CF398E6BC")]
    [ComVisible(true)]
    public class ReportFactory : IReportFactory, IMantainenceManager
    {
        /// <summary>
        /// An explicit static constructor, even an empty one, stops C# from marking the type
        /// beforefieldinit, so static initialization happens at first use of the type.
        /// </summary>
        static ReportFactory()
        {
        }


        /// <summary>
        /// Instance of reports 
        /// </summary>
        SortedList<string, SortedList<string, ReportBase>> _reports;
        /// <summary>
        /// Maps a lower-cased report type name to its individual stylesheet entry; it is filled
        /// only for types whose constructor lookup found a path, and the first entry added for a
        /// type is kept.
        /// </summary>
        SortedList<string, StylesheetEntry> _reportSSI;
        /// <summary>
        /// Same as the individual map, but for the summary stylesheet found through the summary
        /// settings list and path.
        /// </summary>
        SortedList<string, StylesheetEntry> _reportSSS;
 
        /// <summary>
        /// Instance of controller used by factory to gather info from the outside world.
        /// </summary>
        IReportInterfaceInfo _interfaceInfo;

        /// <summary>
        /// Instance of the reporter engine (manager, exporter)
        /// </summary>
        ReportController _reportController;

        /// <summary>
        /// Report Editor instance (Advanced reporter)
        /// </summary>
        ReportEditorRevised _reportEditor;

        /// <summary>
        /// Most recently created factory.
        /// </summary>
        private static ReportFactory _instance;
        /// <summary>
        /// Not visible to COM. Returns whichever factory was constructed last, and BackupTo and
        /// RestoreFrom construct factories of their own, so calling them changes what this returns.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        public static IReportFactory Instance
        {
            get
            {
                // No lock and no lazy creation: this is null until the first factory is
                // constructed.
                return _instance;
            }
        }

        /// <summary>
        /// Creates the factory and loads the report definitions embedded in the assembly.
        /// </summary>
        public ReportFactory()
        {
            // Recorded first, so Instance refers to this factory even while its definitions are
            // still loading.
            _instance = this;
            // Creates the three empty maps (reports, individual stylesheets, summary stylesheets),
            // which LoadDescriptorFromStream assumes exist, so it must run before the resource
            // loop.
            LoadReportsFromIsolatedStorage();

            Assembly assembly = Assembly.GetExecutingAssembly();
            // Inserted between the assembly name and the file name to form a manifest resource
            // name, not a file-system path.
            string definitionPath = Properties.Settings.Default.PathReportDefinition;

            foreach (string definitionFile in Properties.Settings.Default.ReportDefinitionFiles)
            {
                string assemblyName = assembly.GetName().Name;
                // Example: assembly Asm, definition path Defs and file a.xml give the resource
                // name Asm.Defs.a.xml.
                string resourceName = string.Format("{0}.{1}.{2}", assemblyName, definitionPath, definitionFile);
                string individualPath = Properties.Settings.Default.PathReportStylesheetsIndividual;
                string summaryPath = Properties.Settings.Default.PathReportStylesheetsSummary;

                // Both entries start with an empty path; an empty fullPath means no stylesheet,
                // and LoadDescriptorFromStream then skips registering it.
                StylesheetEntry ssnIndividual = new StylesheetEntry();
                StylesheetEntry ssnSummary = new StylesheetEntry();
                ssnIndividual.fullPath = string.Empty;
                ssnIndividual.isResourceFile = true;
                ssnSummary.fullPath = string.Empty;
                ssnSummary.isResourceFile = true;

                //Find the individual stylesheet for this definition.
                foreach (string stylesheet in Properties.Settings.Default.ReportStylesheetsIndividiual)
                {
                    // Settings entries have the form definitionFile=stylesheet; StartsWith matches
                    // on the definition file name, so the first entry whose text begins with it
                    // wins, including one for a longer name with the same prefix.
                    if (stylesheet.StartsWith(definitionFile))
                    {
                        // Takes the second '='-separated piece, trimmed; example entry 'a.xml =
                        // a_ind.xslt' with path Ind gives Asm.Ind.a_ind.xslt. An entry with no '='
                        // makes the index 1 access throw IndexOutOfRangeException.
                        ssnIndividual.fullPath = string.Format("{0}.{1}.{2}", assemblyName, individualPath, stylesheet.Split('=')[1].Trim());
                        break;
                    }
                }

                //Find the summary stylesheet for this definition.
                foreach (string stylesheet in Properties.Settings.Default.ReportStylesheetsSummary)
                {
                    if (stylesheet.StartsWith(definitionFile))
                    {
                        // Same lookup as the individual one, using the summary list and summary
                        // path.
                        ssnSummary.fullPath = string.Format("{0}.{1}.{2}", assemblyName, summaryPath, stylesheet.Split('=')[1].Trim());
                        break;
                    }
                }

                // GetManifestResourceStream returns null for a name that is not in the assembly,
                // and XmlReader.Create then throws ArgumentNullException, so a misnamed settings
                // entry makes the constructor throw.
                using (Stream st = assembly.GetManifestResourceStream(resourceName))
                {
                    // overwrite true: a definition loaded later for the same report type replaces
                    // the earlier one in the report map.
                    LoadDescriptorFromStream(st, ssnIndividual, ssnSummary, true);
                }
            }
        }

        /// <summary>
        /// Returns a managed copy of the report editor instantiated based on current factory info.
        /// </summary>
        private ReportEditorRevised InstanceEditor
        {
            get
            {
                // Locks on the factory itself so two threads cannot each create an editor; the
                // editor is created with no arguments and reused for the life of the factory.
                lock (this)
                {
                    if (_reportEditor == null)
                    {
                        _reportEditor = new ReportEditorRevised();
                    }
                }
                return _reportEditor;
            }
        }

        /// <summary>
        /// Returns controller instance configured with current factory info.
        /// </summary>
        private ReportController InstanceController
        {
            get
            {
                lock (this)
                {
                    if (_reportController == null)
                    {
                        // Built on first use from whatever interface info is set at that moment,
                        // which is null if InterfaceInfo was never read or set; BackupTo and
                        // RestoreFrom read InterfaceInfo first so it exists before this runs.
                        _reportController = new ReportController(_interfaceInfo, _reports, _reportSSI, _reportSSS);
                    }
                    else if (_reportController.InstanceInterfaceInfo != _interfaceInfo)
                    {
                        // Reference comparison: if InterfaceInfo was replaced after the controller
                        // was built, the new object is pushed into it, and since manager,
                        // exporter, browser and style manager are this one controller, all of them
                        // see it.
                        _reportController.InstanceInterfaceInfo = _interfaceInfo;
                    }
                }
                return _reportController;
            }
        }

        /// <summary>
        /// Parses a stream of report elements, each holding section elements of param elements,
        /// into one ReportBase per section. Reports are keyed by lower-cased name attribute and
        /// sections by lower-cased name within them. When a report type already exists, overwrite
        /// true removes all of its sections before reloading, while false skips that report element
        /// entirely. Stylesheet entries are registered only if their path is non-empty and the type
        /// has none yet, so overwriting a type never replaces its stylesheets.
        /// </summary>
        private void LoadDescriptorFromStream(Stream reportStream, StylesheetEntry ssnIndividual, StylesheetEntry ssnSummary, bool overwrite)
        {
            XmlReaderSettings xrs = new XmlReaderSettings();
            // Whitespace nodes are dropped so ReadToFollowing and the attribute reads land
            // directly on elements.
            xrs.IgnoreWhitespace = true;
            using (XmlReader xrBackup = XmlReader.Create(reportStream, xrs))
            {
                // Positions on the first report element; if there is none the reader reaches EOF
                // and the loop body never runs.
                xrBackup.ReadToFollowing("report");
                while (!xrBackup.EOF)
                {
                    //load report type:
                    string reportType = xrBackup.GetAttribute("name").ToLower();
                    // reportType came from the name attribute above; a report element without it
                    // makes GetAttribute return null and ToLower throw NullReferenceException
                    // before this check.
                    if (_reports.ContainsKey(reportType))
                    {
                        if (overwrite)
                            _reports.Remove(reportType);
                        else
                        {
                            // Skipping: jump to the next report element and test EOF again.
                            xrBackup.ReadToFollowing("report");
                            continue;
                        }
                    }
                    // The subtree reader is confined to this report element, so the section scan
                    // below stops at its end tag instead of running into the next report's
                    // sections.
                    XmlReader xrReport = xrBackup.ReadSubtree();


                    xrReport.ReadToFollowing("section");
                    while (!xrReport.EOF)
                    {
                        // A fresh ReportBase per section; the fields built from its params are
                        // added to it.
                        ReportBase report = new ReportBase();
                        //Get Section Type Name
                        string sectionType = xrReport.GetAttribute("name").ToLower();


                        // Same confinement one level down, so params are read only from the
                        // current section.
                        XmlReader xrSection = xrReport.ReadSubtree();
                        xrSection.ReadToFollowing("param");
                        while (!xrSection.EOF)
                        {
                            //Read out Parameters
                            Dictionary<string, string> attribList = new Dictionary<string, string>(2);
                            // Copies every attribute of the param element into the dictionary by
                            // name; type and name are required below, and an absent one throws
                            // KeyNotFoundException.
                            while (xrSection.MoveToNextAttribute())
                                attribList.Add(xrSection.Name, xrSection.Value);

                            ReportBase.FieldContent fc = new ReportBase.FieldContent();
                            // Resolves the type name without throwing and ignoring case; an
                            // unknown name yields null, which leaves isImage false and makes the
                            // enum value conversion throw.
                            fc.dataType = Type.GetType(attribList["type"], false, true);
                            // Enum handling needs both the enum and values attributes; the enum
                            // attribute's own value is not read.
                            if ((attribList.ContainsKey("enum")) && (attribList.ContainsKey("values")))
                            {
                                fc.isEnum = true; //Deserialize enum list.
                                // values holds Label=value pairs separated by commas; example type
                                // System.Int32 with values 'Low=1, High=2' adds key 1 with
                                // description Low and key 2 with description High. A pair without
                                // '=' throws IndexOutOfRangeException.
                                string[] dataList = attribList["values"].Split(',');
                                foreach (string valueEntry in dataList)
                                {
                                    string[] _temp = valueEntry.Split('=');
                                    fc.dataDescription.Add(Convert.ChangeType(_temp[1].Trim(), fc.dataType), _temp[0].Trim());
                                }

                            }

                            if (attribList.ContainsKey("list"))
                            {
                                // Convert.ToBoolean accepts only true or false, ignoring case; any
                                // other text throws FormatException.
                                fc.isList = Convert.ToBoolean(attribList["list"]);
                            }

                            if (attribList.ContainsKey("imagewidth"))
                                fc.imageWidth = attribList["imagewidth"].ToInt32();
                            if (attribList.ContainsKey("imageheight"))
                                fc.imageHeight = attribList["imageheight"].ToInt32();
                            if (attribList.ContainsKey("extention"))
                                fc.defExtention = attribList["extention"];


                            // Image fields are exactly those whose type resolved to byte[], for
                            // example type System.Byte[].
                            fc.isImage = (fc.dataType == typeof(byte[]));

                            report._fields.Add(attribList["name"], fc);


                            //move to next parameter
                            xrSection.ReadToFollowing("param");
                        }

                        //Add Report type
                        if (!_reports.ContainsKey(reportType))
                            _reports.Add(reportType, new SortedList<string, ReportBase>());

                        // Registration sits inside the section loop, so a report element with no
                        // sections adds neither the type nor its stylesheets; only the first
                        // non-empty entry per type is kept.
                        if ((!string.IsNullOrEmpty(ssnIndividual.fullPath)) && (!(_reportSSI.ContainsKey(reportType))))
                            _reportSSI.Add(reportType, ssnIndividual);
                        
                        if ((!string.IsNullOrEmpty(ssnSummary.fullPath)) && (!(_reportSSS.ContainsKey(reportType))))
                            _reportSSS.Add(reportType, ssnSummary);

                        // SortedList.Add throws ArgumentException if the same section name appears
                        // twice within one report type.
                        _reports[reportType].Add(sectionType, report);

                        // Advances within the report subtree; reaching its end sets EOF and ends
                        // the section loop.
                        xrReport.ReadToFollowing("section");

                    }
                    //Move to reporttype
                    xrBackup.ReadToFollowing("report");
                }
            }
        }

        #region IReportFactory Members

        /// <summary>
        /// Add a report descriptor to the list, and index it for internal use.
        /// </summary>
        /// <param name="reportLocation"></param>
        /// <returns></returns>
        bool IReportFactory.AddReportDescriptor(string reportLocation, bool overwriteExisting)
        {

            //Open report definition file and copy its contents to internal list.
            using (Stream st = new FileStream(reportLocation, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                // Definitions added at run time carry empty stylesheet entries, so they never
                // register stylesheets, and a type that already has one keeps it.
                LoadDescriptorFromStream(st, new StylesheetEntry(), new StylesheetEntry(), overwriteExisting);
            } //End of using stream.

            // Returns true whenever it returns; a nonexistent file or malformed XML surfaces as an
            // exception from FileStream or the parser instead.
            return true;
        }

        /// <summary>
        /// Lazily creates a default ReportInterfaceInfo on first read; setting null makes the next
        /// read create a fresh one. The controller picks up a replaced object the next time it is
        /// opened.
        /// </summary>
        IReportInterfaceInfo IReportFactory.InterfaceInfo { get { if (_interfaceInfo == null)_interfaceInfo = new ReportInterfaceInfo(); return _interfaceInfo; } set { _interfaceInfo=value; } }

        /// <summary>
        /// Get Report Manager Instance configured with current information
        /// </summary>
        /// <returns></returns>
        IReportManager IReportFactory.OpenReportManager()
        {
            // Manager, exporter, browser and style manager are all the same controller object, so
            // configuration made through one is visible through the others.
            return this.InstanceController;
        }

        /// <summary>
        /// Get Report Editor Instance configured with current data
        /// </summary>
        /// <returns></returns>
        IReportEditor IReportFactory.OpenReportEditor()
        {
            return this.InstanceEditor;
        }

        /// <summary>
        /// Get Report Exporter instance configured with current data
        /// </summary>
        /// <returns></returns>
        IReportExporter IReportFactory.OpenReportExporter()
        {
            return this.InstanceController;
        }

        /// <summary>
        /// Get Report Browser instance configured with current data
        /// </summary>
        /// <returns></returns>
        IReportBrowser IReportFactory.OpenReportBrowser()
        {
            return this.InstanceController;
        }

        string IReportFactory.GenerateDatabaseGUID()
        {
            // Format N gives 32 hex digits with no hyphens or braces.
            return Guid.NewGuid().ToString("N");
        }

        #region IReportFactory Members


        IReportStyleManager IReportFactory.OpenStyleManager()
        {
            return this.InstanceController;
        }

        #endregion


        private void LoadReportsFromIsolatedStorage()
        {
            // Each list is built by copying an empty list, so a new factory starts with empty maps
            // and nothing is read from storage.
            _reports = new SortedList<string, SortedList<string, ReportBase>>(new SortedList<string, SortedList<string, ReportBase>>());

            _reportSSI = new SortedList<string, StylesheetEntry>(new SortedList<string, StylesheetEntry>());
            _reportSSS = new SortedList<string, StylesheetEntry>(new SortedList<string, StylesheetEntry>());
        }


        /// <summary>
        /// Assembly resolver, override default behavior to search in the current domain instead of using the 
        /// rarely implemented assembly location specified in the file.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            string assName = "ClassLibrary1";
            // Matches on a substring, so a requested name such as ClassLibrary1.Extra also
            // resolves to this assembly.
            if (args.Name.IndexOf(assName) != -1)
                return Assembly.GetExecutingAssembly();

            // Returning null tells the runtime this handler has no assembly for the name, so
            // resolution continues or fails as usual.
            return null;
        }

        #endregion

        #region IMantainenceManager Members

        int IMantainenceManager.DatabaseVersion
        {
            // The schema version the code works with; BackupTo stamps it into the file and
            // RestoreFrom accepts only a file with this exact number.
            get { return FirebirdDatabaseLayer.DB_VERSION; }
        }

        int[] IMantainenceManager.RestoreVersions
        {
            // Lists only the current version, matching the equality check in RestoreFrom.
            get { return new int[] { FirebirdDatabaseLayer.DB_VERSION }; }
        }

        /// <summary>
        /// Writes every report and style reachable through a fresh factory to one XML file. Layout:
        /// DatabaseBackup with a version attribute, then reports (count attribute; per report id
        /// and database attributes, then key, info and data elements, data ending in images) and
        /// styles (count attribute; one style element each). RestoreFrom reads most values back by
        /// position, not by name, so element and attribute order here must match its reads.
        /// </summary>
        bool IMantainenceManager.BackupTo(string fileName, string dbConnectionString, IProgressFeedback feedback)
        {
            if (feedback != null)
            {
                // Channel 0 tracks three overall stages; channel 1 is reset later for per-report
                // and then per-style progress.
                feedback.SetMax(0, 3);
                feedback.SetText(0, "Connecting to Database...");
                feedback.Reset(0);
            }
            // Constructing a factory also makes it the one Instance returns.
            IReportFactory irf = new ReportFactory(); //Create a new factory for use since we are entering a connection string.
            IReportInterfaceInfoM im = irf.InterfaceInfo as IReportInterfaceInfoM;
            im.DatabaseID = Guid.Empty;

            // Parses key=value pairs separated by ';'; empty pieces such as one after a trailing
            // ';' are dropped, and splitting into at most two parts keeps later '=' in the value.
            // Example: 'Database=x;Password=a=b' stores Database=x and Password=a=b. A piece
            // without '=' throws IndexOutOfRangeException.
            string[] connectionData = dbConnectionString.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string connectionString in connectionData)
            {
                string[] setting = connectionString.Split(new char[] { '=' }, 2);
                im.DatabaseSettings[setting[0].Trim()] = setting[1].Trim();
            }
            // InterfaceInfo was read and configured above, so the controller created here receives
            // those settings; the exporter call returns the same controller and its result is not
            // kept.
            IReportManagerM irmb = irf.OpenReportManager() as IReportManagerM; irf.OpenReportExporter();
            IReportStyleManager irsm = irf.OpenStyleManager(); IReportBrowserM irbb = irf.OpenReportBrowser() as IReportBrowserM;

            if (feedback != null)
            {
                feedback.SetText(0, "Extracting style overrides...");
                feedback.Increment(0);
            }
            
            
            // The report ids written below; their count becomes the count attribute and the
            // channel 1 maximum.
            List<Guid> reports = irbb.GetMatchingReportIDs(null, Guid.Empty, null, null);
            SortedList<Guid, Guid> styles = new SortedList<Guid,Guid>();
            // The override list holds styleId=reportId pairs separated by commas, keyed here by
            // style so each written style can carry its linked report. Example 'S1=R1,S2=R2' maps
            // S1 to R1 and S2 to R2.
            string styleIDlist = irsm.GetStyleOverrideList();
            
            //See if there's anything to do here, or just proceed without editing this list.
            if(!string.IsNullOrEmpty(styleIDlist)){
                foreach (string style in styleIDlist.Split(','))
                {
                    string[] styleInfo = style.Split('=');
                    // A malformed id makes new Guid throw FormatException, and the same style
                    // listed twice makes SortedList.Add throw ArgumentException.
                    styles.Add(new Guid(styleInfo[0].Trim()), new Guid(styleInfo[1].Trim()));
                }
            }
            

            if (feedback != null)
            {
                feedback.SetText(0, "Backing up database...");
                feedback.Increment(0);
            }

            // XmlWriter.Create with a file name creates the file or overwrites an existing one.
            using (XmlWriter sb = XmlWriter.Create(fileName))
            {
                try
                {
                    //write db version
                    sb.WriteStartDocument();
                    sb.WriteStartElement("DatabaseBackup");

                    sb.WriteStartAttribute("version");
                    sb.WriteValue(FirebirdDatabaseLayer.DB_VERSION);
                    sb.WriteEndAttribute();

                    

                    //Write out reports..
                    sb.WriteStartElement("reports");

                    //Add number of reports as attribute.
                    sb.WriteStartAttribute("count");
                    // RestoreFrom reads this count and skips report reading entirely when it is
                    // zero.
                    sb.WriteValue(reports.Count);
                    sb.WriteEndAttribute();

                    if (feedback != null)
                    {
                        feedback.SetMax(1, reports.Count);
                        feedback.Reset(1);
                    }

                    // Starts at 1 so the progress text reads 'Backing up Report 1 of N' for the
                    // first report.
                    int reportCounter = 1;
                    foreach (Guid report in reports)
                    {

                        if (feedback != null)
                        {
                            feedback.SetText(1, string.Format("Backing up Report {0} of {1}", reportCounter++, reports.Count));
                            feedback.Increment(1);
                        }

                        //write out report as backup info.
                        sb.WriteStartElement("report");

                        // id must be the first attribute and database the second, because
                        // RestoreFrom moves to them by position.
                        sb.WriteStartAttribute("id");
                        sb.WriteValue(report.ToString());
                        sb.WriteEndAttribute();

                        sb.WriteStartAttribute("database");
                        // The report's database id, which RestoreFrom uses to recreate the report
                        // in the same database.
                        sb.WriteValue(irmb.GetReportDatabaseID(report).ToString());
                        sb.WriteEndAttribute();


                        //Write key segment
                        sb.WriteStartElement("key");
                        // Each section is fetched separately, key, then info, then data, matching
                        // the element nesting written here.
                        IReportBaseM temp = irmb.RetrieveReport(report, "key");

                        //Work various key based properties in the document.
                        sb.WriteStartElement("SiteID");
                        // Key fields are written in this fixed order, which RestoreFrom reads back
                        // by position.
                        sb.WriteValue(((IReportBase)temp)["SiteID"].ToInt32());
                        sb.WriteEndElement();

                        sb.WriteStartElement("ProfileID");
                        sb.WriteValue(((IReportBase)temp)["ProfileID"].ToInt32());
                        sb.WriteEndElement();

                        sb.WriteStartElement("MachineID");
                        sb.WriteValue(((IReportBase)temp)["MachineID"].ToInt32());
                        sb.WriteEndElement();

                        sb.WriteStartElement("ServiceProviderGroup");
                        sb.WriteValue(Convert.ToString(((IReportBase)temp)["ServiceProviderGroup"]));
                        sb.WriteEndElement();


                        sb.WriteStartElement("SurveyDate");
                        // WriteValue on a DateTime writes the XML Schema date-time form, which
                        // ReadElementContentAsDateTime parses on restore.
                        sb.WriteValue(Convert.ToDateTime(((IReportBase)temp)["SurveyDate"]));
                        sb.WriteEndElement();

                        sb.WriteStartElement("Priority");
                        sb.WriteValue(((IReportBase)temp)["Priority"].ToInt32());
                        sb.WriteEndElement();
                        // The element is named Surveyed but holds the Status field; restore
                        // matches by position, so the value returns to Status.
                        sb.WriteStartElement("Surveyed");
                        sb.WriteValue(Convert.ToBoolean(((IReportBase)temp)["Status"]));
                        sb.WriteEndElement();
                        sb.WriteStartElement("Completed");
                        sb.WriteValue(Convert.ToBoolean(((IReportBase)temp)["Completed"]));
                        sb.WriteEndElement();
                        sb.WriteStartElement("Operational");
                        sb.WriteValue(Convert.ToBoolean(((IReportBase)temp)["Operational"]));
                        sb.WriteEndElement();
                        sb.WriteStartElement("Locked");
                        sb.WriteValue(Convert.ToBoolean(((IReportBase)temp)["Locked"]));
                        sb.WriteEndElement();
                        //End of key segment
                        sb.WriteEndElement();

                        // info holds Location and Machine, read back in this order into the Info
                        // section.
                        sb.WriteStartElement("info");

                        temp = irmb.RetrieveReport(report, "info");
                        sb.WriteStartElement("Location");
                        sb.WriteValue(Convert.ToString(((IReportBase)temp)["Location"]));
                        sb.WriteEndElement();
                        sb.WriteStartElement("Machine");
                        sb.WriteValue(Convert.ToString(((IReportBase)temp)["Machine"]));
                        sb.WriteEndElement();

                        sb.WriteEndElement();

                        sb.WriteStartElement("data");

                        // data holds six text fields in this order, followed by the images
                        // element.
                        temp = irmb.RetrieveReport(report, "data");
                        sb.WriteStartElement("Fault");
                        sb.WriteValue(Convert.ToString(((IReportBase)temp)["Fault"]));
                        sb.WriteEndElement();

                        sb.WriteStartElement("FaultLocation");
                        sb.WriteValue(Convert.ToString(((IReportBase)temp)["FaultLocation"]));
                        sb.WriteEndElement();

                        sb.WriteStartElement("PlotSummary");
                        sb.WriteValue(Convert.ToString(((IReportBase)temp)["PlotSummary"]));
                        sb.WriteEndElement();

                        sb.WriteStartElement("AnalystName");
                        sb.WriteValue(Convert.ToString(((IReportBase)temp)["AnalystName"]));
                        sb.WriteEndElement();

                        sb.WriteStartElement("Findings");
                        sb.WriteValue(Convert.ToString(((IReportBase)temp)["Findings"]));
                        sb.WriteEndElement();

                        sb.WriteStartElement("Recomendations");
                        sb.WriteValue(Convert.ToString(((IReportBase)temp)["Recomendations"]));
                        sb.WriteEndElement();


                        //Write out images
                        sb.WriteStartElement("images");
                        // One image element per list index; the index attribute lets restore put
                        // each image back at the same position.
                        foreach (int index in temp.GetListIndices("images"))
                        {
                            sb.WriteStartElement("image");
                            sb.WriteAttributeString("index", Convert.ToString(index));
                            // Base64 with inserted line breaks inside CDATA;
                            // Convert.FromBase64String ignores that whitespace when restoring.
                            sb.WriteCData(Convert.ToBase64String(((byte[])((IReportBase)temp)["images",index]), Base64FormattingOptions.InsertLineBreaks));
                            sb.WriteEndElement();
                        }

                        // With no images the writer emits a self-closing images element, which
                        // RestoreFrom detects with IsEmptyElement.
                        sb.WriteEndElement();

                        sb.WriteEndElement();
                        

                        // Closes the report element for this id; the line above closed data.
                        sb.WriteEndElement();


                    }
                    //Close report Container
                    sb.WriteEndElement();

                    //Write out style overrides.
                    sb.WriteStartElement("styles");


                    //we need to gather a unified list of styles
                    string styleIDsSingle = irsm.GetStyleIDList(true);
                    // Items from GetStyleIDList(true) are written as summary styles and the others
                    // as non-summary, both under this one styles element.
                    string styleIDsMulti = irsm.GetStyleIDList(false);

                    int stylecount = 0;

                    sb.WriteStartAttribute("count");
                    if (!string.IsNullOrEmpty(styleIDsSingle))
                    {
                        // Counts commas, then adds one for the last item: 'a,b,c' has two commas
                        // and counts three. The -1 test ends the loop when IndexOf finds no more
                        // commas.
                        for (int i = styleIDsSingle.IndexOf(',', 0); i < styleIDsSingle.Length && i != -1; i = styleIDsSingle.IndexOf(',', i + 1))
                            stylecount++;

                        stylecount++;
                    }

                    if (!string.IsNullOrEmpty(styleIDsMulti))
                    {
                        for (int i = styleIDsMulti.IndexOf(',', 0); i < styleIDsMulti.Length && i != -1; i = styleIDsMulti.IndexOf(',', i + 1))
                            stylecount++;

                        stylecount++;
                    }

                    // Attributes must be written before any child element, so the total is
                    // computed here before either list is written.
                    sb.WriteValue(stylecount);
                    sb.WriteEndAttribute();



                    if (feedback != null)
                    {
                        feedback.SetMax(1, stylecount);
                        feedback.Reset(1);
                    }
                    // Shared by both loops so progress runs through the combined count.
                    int styleCounter = 0;
                    //Write out Single styles...
                    foreach (string StyleID in styleIDsSingle.Split(','))
                    {
                        // An empty piece ends the list; for an empty list Split yields one empty
                        // string, so nothing is written and new Guid is never reached.
                        if (string.IsNullOrEmpty(StyleID))
                            break;
                        Guid StyleIDG = new Guid(StyleID.Trim());
                        // Styles with no override link get Guid.Empty, which WriteBackupStyle
                        // writes as an empty reportID.
                        Guid reportoverrideG = styles.ContainsKey(StyleIDG) ? styles[StyleIDG] : Guid.Empty;

                        if (feedback != null)
                        {
                            feedback.SetText(1, string.Format("Backing up Style {0} of {1}", styleCounter++, stylecount));
                            feedback.Increment(1);
                        }
                        // true marks styles from GetStyleIDList(true) as summary styles in the
                        // file.
                        WriteBackupStyle(irsm, sb, StyleIDG, reportoverrideG, true);
                    }

                    //Write out Multi styles...
                    foreach (string StyleID in styleIDsMulti.Split(','))
                    {
                        if (string.IsNullOrEmpty(StyleID))
                            break;
                        Guid StyleIDG = new Guid(StyleID.Trim());
                        Guid reportoverrideG = styles.ContainsKey(StyleIDG) ? styles[StyleIDG] : Guid.Empty;
                        if (feedback != null)
                        {
                            feedback.SetText(1, string.Format("Backing up Style {0} of {1}", styleCounter++, stylecount));
                            feedback.Increment(1);
                        }
                        // false marks these as non-summary styles.
                        WriteBackupStyle(irsm, sb, StyleIDG, reportoverrideG, false);
                    }

                    sb.WriteEndElement();


                    // Closes DatabaseBackup.
                    sb.WriteEndElement();
                    sb.WriteEndDocument();
                }
                finally
                {
                    sb.Close();
                }
                
            }
            // Returns true once every write completes; failures propagate as exceptions.
            return true;
        }

        /// <summary>
        /// Restores a file written by BackupTo into the database named by the connection string. It
        /// checks the version, deletes every style and report the fresh factory lists, recreates
        /// reports and styles under new ids, and finally relinks styles to reports through two id
        /// maps. Any failure after the version check is rethrown as RFCorruptedRestoreDatabase
        /// wrapping the cause, while a version mismatch throws RFIncorrectRestoreDatabaseVersion.
        /// </summary>
        bool IMantainenceManager.RestoreFrom(string fileName, string dbConnectionString, IProgressFeedback feedback)
        {
            
            //We already know the file exists due to the screen.
            using (FileStream fi = new FileStream(fileName, FileMode.Open))
            {
                try
                {
                    using (XmlReader xr = XmlReader.Create(fi))
                    {
                        try
                        {
                            //we need to see if the words match up on the versions.
                            int backupVersion = -1;
                            // Any failure locating DatabaseBackup or parsing its version attribute
                            // becomes RFCorruptedRestoreDatabase.
                            try
                            {
                                xr.ReadToFollowing("DatabaseBackup");
                                xr.MoveToAttribute("version");
                                backupVersion = xr.ReadContentAsInt();
                            }
                            catch
                            {
                                throw new RFCorruptedRestoreDatabase();
                            }
                            // Only an exact match is restored; the mismatch throw below sits
                            // outside the wrapping catch, so it reaches the caller unchanged.
                            if (backupVersion == FirebirdDatabaseLayer.DB_VERSION)
                            {

                                //Start Restoring Stage 1: Clear the Database
                                //Create a new instance of the factory, since we will be using a different db type
                                //than we are using to open the backup file. Note, this should be the last step in the
                                //process as there is no going back.
                                try
                                {


                                    if (feedback != null)
                                    {
                                        // Four stages on channel 0: connect, clear styles, clear
                                        // reports, restore.
                                        feedback.SetMax(0, 4);
                                        feedback.SetText(0, "Connecting to Database...");
                                        feedback.Reset(0);
                                    }
                                    // Same connection-string parsing as BackupTo; a piece without
                                    // '=' throws here and is wrapped by the catch below.
                                    IReportFactory irf = new ReportFactory(); //Create a new factory for use since we are entering a connection string.
                                    IReportInterfaceInfoM im = irf.InterfaceInfo as IReportInterfaceInfoM;
                                    im.DatabaseID = Guid.Empty;

                                    string[] connectionData = dbConnectionString.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                                    foreach (string connectionString in connectionData)
                                    {
                                        string[] setting = connectionString.Split(new char[] { '=' }, 2);
                                        im.DatabaseSettings[setting[0].Trim()] = setting[1].Trim();
                                    }

                                    // The controller is created after the settings are applied, so
                                    // it connects with them.
                                    IReportManagerM irmb = irf.OpenReportManager() as IReportManagerM; irf.OpenReportExporter();
                                    IReportStyleManager irsm = irf.OpenStyleManager(); IReportBrowserM irbb = irf.OpenReportBrowser() as IReportBrowserM;

                                    if (feedback != null)
                                    {
                                        feedback.SetText(0, "Clearing out Default Styles...");
                                        feedback.Increment(0);
                                    }
                                    //Destroying the Database

                                    //Delete Styles first:
                                    string styleIDs = irsm.GetStyleIDList(true);
                                    // Both style lists are cleared before reports; stage 2 later
                                    // recreates reports before styles so style links can point at
                                    // the new report ids.
                                    foreach (string StyleID in styleIDs.Split(','))
                                        irsm.RemoveStyle(StyleID.Trim());

                                    styleIDs = irsm.GetStyleIDList(false);
                                    foreach (string StyleID in styleIDs.Split(','))
                                        irsm.RemoveStyle(StyleID.Trim());

                                    if (feedback != null)
                                    {
                                        feedback.SetText(0, "Clearing out reports...");
                                        feedback.Increment(0);
                                    }
                                    //Delete reports:
                                    List<Guid> reports = irbb.GetMatchingReportIDs(null, Guid.Empty, null, null);
                                    if (feedback != null)
                                    {
                                        feedback.SetMax(1, reports.Count);
                                        feedback.Reset(1);
                                    }
                                    // Counts from 0, so the text shows 'Deleting report 0 of N'
                                    // first.
                                    int reportCounter = 0;
                                    foreach (Guid report in reports)
                                    {

                                        if (feedback != null)
                                        {
                                            feedback.SetText(1, string.Format("Deleting report {0} of {1}", reportCounter++, reports.Count));
                                            feedback.Increment(1);
                                        }
                                        irmb.DeleteReport(report);
                                    }
                                    //moving onto Stage 2
                                    if (feedback != null)
                                    {
                                        feedback.SetText(0, "Restoring Database...");
                                        feedback.Increment(0);
                                    }
                                    //Restore Reports
                                    SortedList<Guid, Guid> idmap = new SortedList<Guid, Guid>();

                                    
                                    // After the version read the reader still sits in
                                    // DatabaseBackup; this moves forward to the reports element.
                                    xr.ReadToFollowing("reports");
                                    int numReports = 0;
                                
                                    xr.MoveToAttribute("count");
                                    // A zero count skips the report loop, and the reader then
                                    // moves on to styles.
                                    numReports = xr.ReadContentAsInt();

                                    if (feedback != null)
                                    {
                                        feedback.SetMax(1, numReports);
                                        feedback.Reset(1);
                                        reportCounter = 0;
                                    }
                                    if (numReports != 0)
                                    {
                                        xr.ReadToFollowing("report");
                                        do
                                        {

                                            if (feedback != null)
                                            {
                                                feedback.SetText(1, string.Format("Restoring report {0} of {1}", reportCounter++, numReports));
                                                feedback.Increment(1);
                                            }
                                            //Get GUID + db guids
                                            xr.MoveToFirstAttribute();
                                            // Attributes are taken by position, first id, then
                                            // database, in the order BackupTo writes them.
                                            xr.ReadAttributeValue();

                                            Guid originalID = new Guid(xr.ReadContentAsString());
                                            xr.MoveToNextAttribute();
                                            xr.ReadAttributeValue();

                                            Guid dbid = new Guid(xr.ReadContentAsString());
                                            // Back to the report element so the descendant reads
                                            // below start inside it.
                                            xr.MoveToElement();

                                            // The interface info's database id is switched to each
                                            // report's own database before the report is created.
                                            im.DatabaseID = dbid;
                                            //Create the new Report ID
                                            Guid newFragment = irmb.CreateReport(dbid, "machine");
                                            // The restored report gets a new id; idmap records old
                                            // to new so style links can be remapped at the end. A
                                            // duplicate old id makes Add throw ArgumentException.
                                            idmap.Add(originalID, newFragment);

                                            //Work with key segment
                                            IReportBaseM report = irmb.RetrieveReport(newFragment, "key");

                                            //Work various properties in the document.
                                            xr.ReadToDescendant("SiteID");
                                            ((IReportBase)report)["SiteID"] = xr.ReadElementContentAsInt();
                                            ((IReportBase)report)["ProfileID"] = xr.ReadElementContentAsInt();
                                            ((IReportBase)report)["MachineID"] = xr.ReadElementContentAsInt();
                                            ((IReportBase)report)["ServiceProviderGroup"] = xr.ReadElementContentAsString();


                                            ((IReportBase)report)["SurveyDate"] = xr.ReadElementContentAsDateTime();
                                            ((IReportBase)report)["Priority"] = xr.ReadElementContentAsInt();
                                            ((IReportBase)report)["Status"] = xr.ReadElementContentAsBoolean();
                                            ((IReportBase)report)["Completed"] = xr.ReadElementContentAsBoolean();
                                            ((IReportBase)report)["Operational"] = xr.ReadElementContentAsBoolean();
                                            ((IReportBase)report)["Locked"] = xr.ReadElementContentAsBoolean();
                                            // Each ReadElementContentAs call consumes one element
                                            // and moves to the next node, so the key values above
                                            // are taken in file order whatever their element
                                            // names, leaving the reader on the closing key tag.
                                            irmb.UpdateReport(report);

                                            //Work with info segment
                                            //Need to manually move to next segment, because for some reason 
                                            //ReadToDescendant fails without this.
                                            xr.Read();
                    
                                            report = irmb.RetrieveReport(newFragment, "Info");
                                            // The Read above moved the reader from the key end tag
                                            // onto the info element; ReadToDescendant returns
                                            // false when not on an element, which is why that step
                                            // is needed.
                                            xr.ReadToDescendant("Location");
                                            ((IReportBase)report)["Location"] = xr.ReadElementContentAsString();
                                            ((IReportBase)report)["Machine"] = xr.ReadElementContentAsString();
                                            irmb.UpdateReport(report);

                                            //Work with data segment
                                            //Need to manually move to next segment, because for some reason 
                                            //ReadToDescendant fails without this.
                                            xr.Read();

                    
                                            report = irmb.RetrieveReport(newFragment, "Data");
                                            // Likewise the Read above moved from the info end tag
                                            // onto the data element.
                                            xr.ReadToDescendant("Fault");
                                            ((IReportBase)report)["Fault"] = xr.ReadElementContentAsString();
                                            ((IReportBase)report)["FaultLocation"] = xr.ReadElementContentAsString();
                                            ((IReportBase)report)["PlotSummary"] = xr.ReadElementContentAsString();
                                            ((IReportBase)report)["AnalystName"] = xr.ReadElementContentAsString();
                                            ((IReportBase)report)["Findings"] = xr.ReadElementContentAsString();
                                            ((IReportBase)report)["Recomendations"] = xr.ReadElementContentAsString();

                                            //Work with images
                                            if (!xr.IsEmptyElement)
                                            {
                                                // After the Recomendations read the reader is on the
                                                // images element, and a non-empty one has at least
                                                // one image child to descend into.
                                                xr.ReadToDescendant("image");
                                                int imageIndex;
                                                do
                                                {
                                                    // index restores each image to the list position it
                                                    // was backed up from.
                                                    imageIndex = xr.GetAttribute("index").ToInt32();
                                                    ((IReportBase)report)["images", imageIndex] = Convert.FromBase64String(xr.ReadElementContentAsString());
                                                } while (xr.IsStartElement("image")); // ReadElementContentAsString has moved on to the next image, or to </images>
                                                xr.Read(); // off </images>, as the empty branch below
                                            }
                                            else
                                            {
                                                //end of images.
                                                xr.Read();
                                            }

                                            // Data fields and images are saved in one update.
                                            irmb.UpdateReport(report);

                                            //This is the key here.
                                            //Movements from READ to descendant read element are all screwed up. Not sure what
                                            //level this is, but at this point end our activity with a READ to close
                                            //off the image segment.
                                            xr.Read();

                                        } while (xr.ReadToNextSibling("report"));

                                    }
                                    //Next Restoring Stage: Restore the Styles

                                    int numStyles = 0;
                                    // Reached whether or not any reports were read, since styles
                                    // follow reports in the file.
                                    xr.ReadToFollowing("styles");
                                    xr.MoveToAttribute("count");
                                    numStyles = xr.ReadContentAsInt();

                                    if (feedback != null)
                                    {
                                        feedback.SetMax(1, numStyles);
                                        feedback.Reset(1);
                                        reportCounter = 0;
                                    }
                                    // Maps each newly created style id to the original id of the
                                    // report it was linked to.
                                    SortedList<Guid, Guid> styleIDmap = new SortedList<Guid, Guid>();


                                    if (numStyles != 0)
                                    {
                                        xr.ReadToFollowing("style");
                                        do
                                        {

                                            if (feedback != null)
                                            {
                                                feedback.SetText(1, string.Format("Restoring style {0} of {1}", reportCounter++, numStyles));
                                                feedback.Increment(1);
                                            }
                                            xr.ReadToDescendant("styleID");

                                            // The old style id is read only to move past it;
                                            // AddStyle below assigns a new one.
                                            xr.ReadElementContentAsString();
                                            // Empty when the style had no override link, since
                                            // WriteBackupStyle writes Guid.Empty as empty text.
                                            string reportlinkID = xr.ReadElementContentAsString();

                                            bool isSummary = xr.ReadElementContentAsBoolean();

                                            string desc = xr.ReadElementContentAsString();
                                            string filter = xr.ReadElementContentAsString();
                                            int priority = xr.ReadElementContentAsInt();
                                            string data = xr.ReadElementContentAsString();


                                            //Take the descriptions, and add them to the database manually. No sense in having it generate the database
                                            //when we don't have a valid reportlocation to work with.
                                            string actualID = irsm.AddStyle(desc, "machine", priority, isSummary, filter, data);


                                            //If there is a report link here, just send it off in a batch to prevent it from opening and closing
                                            //repeatedly.
                                            if (!string.IsNullOrEmpty(reportlinkID))
                                                styleIDmap.Add(new Guid(actualID), new Guid(reportlinkID));


                                        } while (xr.ReadToNextSibling("style"));
                                    }


                                    // Relinks after all reports and styles exist. Example: backup
                                    // style S linked to report R; restore created R as R2 and S as
                                    // S2, so styleIDmap holds S2 to R and the call links R2 to S2.
                                    // A link to a report id absent from idmap throws
                                    // KeyNotFoundException, wrapped by the catch below.
                                    foreach (KeyValuePair<Guid, Guid> entry in styleIDmap)
                                    {
                                        irsm.SetReportStyleID(idmap[entry.Value].ToString(), entry.Key.ToString());
                                    }

                                }
                                catch (Exception e)
                                {
                                    throw new RFCorruptedRestoreDatabase(e);
                                }
                                return true;
                            }
                            else
                            {
                                throw new RFIncorrectRestoreDatabaseVersion(FirebirdDatabaseLayer.DB_VERSION, backupVersion);
                            }
                        }
                        finally
                        {
                            xr.Close();
                        }
                    }
                }
                finally
                {
                    fi.Close();
                }
            }
        }


        /// <summary>
        /// Writes one style element whose children are, in order, styleID, reportID, isSummary,
        /// description, filter, priority and data; RestoreFrom reads them in exactly this order.
        /// Empty Guids and null or empty description or filter become empty text, so restore reads
        /// them as empty strings, and an empty reportID means no link.
        /// </summary>
        private void WriteBackupStyle(IReportStyleManager irsm, XmlWriter xw, Guid styleID, Guid reportID, bool isSummary)
        {
            xw.WriteStartElement("style");
            xw.WriteStartElement("styleID");
            xw.WriteString(styleID == Guid.Empty ? string.Empty : styleID.ToString());
            xw.WriteEndElement();
            xw.WriteStartElement("reportID");
            xw.WriteString(reportID == Guid.Empty ? string.Empty : reportID.ToString());
            xw.WriteEndElement();
            xw.WriteStartElement("isSummary");
            // Written as XML boolean text and read back with ReadElementContentAsBoolean.
            xw.WriteValue(isSummary);
            xw.WriteEndElement();
            xw.WriteStartElement("description");
            string StyleDescription = irsm.GetStyleDescription(styleID.ToString());
            xw.WriteString(string.IsNullOrEmpty(StyleDescription) ? string.Empty : StyleDescription);
            xw.WriteEndElement();
            xw.WriteStartElement("filter");
            string StyleFilter = irsm.GetStyleFilter(styleID.ToString());
            xw.WriteString(string.IsNullOrEmpty(StyleFilter)? string.Empty : StyleFilter);
            xw.WriteEndElement();
            xw.WriteStartElement("priority");
            // Read back as an int by RestoreFrom.
            xw.WriteValue(irsm.GetStyleLevel(styleID.ToString()));
            xw.WriteEndElement();
            xw.WriteStartElement("data");
            string Data = irsm.GetStyleData(styleID.ToString());
            xw.WriteString(Data);
            xw.WriteEndElement();
            xw.WriteEndElement();
        }

        #endregion

    }
}
