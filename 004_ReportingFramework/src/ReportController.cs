/*
 * Stores, exports, publishes, browses and styles reports through one database access layer opened
 * when the object is built. Reports are created by writing each template section of a report type
 * in turn. The string-based interface members parse GUID text and forward to the Guid-based ones.
 * Export loads every section of each report and builds a report-list XML document, with array data
 * written to binary files in a "data" folder. It then writes that XML as is or runs it through the
 * report's stored XSLT stylesheet. Publish gathers its options from a dialog, groups report IDs by
 * service provider group and exports each group through the shared _options, while browser
 * searches stream sections to a callback from one reused BackgroundWorker.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Xsl;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using System.Text;

using Telveria.ReportingFramework;
using Telveria.ReportingFramework.Database;

namespace Telveria.ReportingFramework
{
	/// <summary>
	/// One object backs all seven interfaces through explicit implementations, so each member is
	/// reachable only through its interface, and members reach their siblings by casting this to
	/// another interface.
	/// </summary>
	internal class ReportController :
		IReportManagerM,
		IReportManager,
		IReportExporterM,
		IReportExporter,
		IReportBrowserM,
		IReportBrowser,
		IReportStyleManager
	{
		/// <summary>
		/// Last output folder chosen in the publish dialog; while it is null or empty the next
		/// dialog starts in the user's Personal folder, and it is also the folder named in the
		/// publish result message.
		/// </summary>
		private string _outputPublishLocation = null;
		/// <summary>
		/// Created on first use by ProcessGetReportSections and reused for every later browser
		/// search; StopSendingReports and the finalizer cancel it and wait for it to finish.
		/// </summary>
		private BackgroundWorker _workerThread1 = null;
		/// <summary>
		/// Opened in the constructor from the cloned interface info, replaced by the
		/// InstanceInterfaceInfo setter only when its state is Closed, and disposed by
		/// DisconnectDB.
		/// </summary>
		private IDatabaseAccessLayer _dal;
		/// <summary>
		/// Created lazily by the ExportOptions getter; the exporter methods read it directly, so
		/// ExportOptions must have been read at least once before they run, and Publish changes
		/// FileName and SeperateRecords on this shared instance.
		/// </summary>
		private IReportExportOptions _options = null;
		private IReportInterfaceInfo _interfaceInfo = null;
		/// <summary>
		/// Maps report type to section name to the template ReportBase; CreateReport writes these
		/// section objects and CreateReportClone walks the same section names.
		/// </summary>
		private System.Collections.Generic.SortedList<string, System.Collections.Generic.SortedList<string, ReportBase>> _template;
		/// <summary>
		/// Non-summary stylesheet entries keyed by report type, whose fullPath names an embedded
		/// resource that the constructor seeds into the database.
		/// </summary>
		private System.Collections.Generic.SortedList<string, StylesheetEntry> _reportSSI;
		/// <summary>
		/// Summary stylesheet entries, seeded the same way but stored with the summary flag set.
		/// </summary>
		private System.Collections.Generic.SortedList<string, StylesheetEntry> _reportSSS;

		/// <summary>
		/// Both settings values are read from the caller's interface info before it is cloned.
		/// </summary>
		public IDALSettings AscentDatabaseSettings { get; set; }
		internal IDALSettings DatabaseSettings;
		internal IDatabaseAccessLayer Dal {
			get { return _dal; }
		}
		/// <summary>
		/// Carries one browser request as the BackgroundWorker argument; a null idList selects the
		/// filtered load, otherwise the listed IDs are loaded and reportFilter is ignored.
		/// </summary>
		struct SearchInfo {
			internal ReportBrowserEvent callback;
			internal string reportType;
			internal string reportSections;
			internal Guid databaseID;
			internal string reportFilter;
			internal System.Collections.Generic.List<Guid> idList;
			internal SearchInfo( string reportType, Guid databaseID, string reportSections, string reportFilter, System.Collections.Generic.List<Guid> idList, ReportBrowserEvent callback) {
				this.callback = callback;
				this.reportType = reportType;
				this.reportSections = reportSections;
				this.databaseID = databaseID;
				this.reportFilter = reportFilter;
				this.idList = idList;
			}
		}

		internal ReportController(
			IReportInterfaceInfo interfaceInfo,
			System.Collections.Generic.SortedList<string, System.Collections.Generic.SortedList<string, ReportBase>> templateList,
			System.Collections.Generic.SortedList<string, StylesheetEntry> reportSSI,
			System.Collections.Generic.SortedList<string, StylesheetEntry> reportSSS
			) {
			DatabaseSettings = interfaceInfo.DatabaseSettings;
			AscentDatabaseSettings = interfaceInfo.AscentDatabaseSettings;
			// Working on a clone keeps later changes to the caller's object from reaching this
			// controller, and the DAL is opened from the clone's settings.
			this._interfaceInfo = (IReportInterfaceInfo)interfaceInfo.Clone();
			this._dal = DALFactory.OpenDAL(this._interfaceInfo.DatabaseSettings);

			this._template = templateList;
			this._reportSSI = reportSSI;
			this._reportSSS = reportSSS;

			// Seeding runs only when the DAL returns no summary style IDs; every embedded
			// stylesheet is then added with description "[DEFAULT]", priority 0 and condition
			// "1=1".
			if (_dal.GetStyleIDList(true).Count == 0) {
				foreach (System.Collections.Generic.KeyValuePair<string, StylesheetEntry> kvp in reportSSI) {
					Assembly assembly = Assembly.GetExecutingAssembly();
					// The whole resource is read as text and stored as the style data.
					using (Stream stream = assembly.GetManifestResourceStream(kvp.Value.fullPath)) {
						using (StreamReader sr = new StreamReader(stream)) {
							_dal.AddStyle("[DEFAULT]", kvp.Key, 0, false, "1=1", sr.ReadToEnd());
						}
					}
				}
				foreach (System.Collections.Generic.KeyValuePair<string, StylesheetEntry> kvp in reportSSS) {
					Assembly assembly = Assembly.GetExecutingAssembly();
					using (Stream stream = assembly.GetManifestResourceStream(kvp.Value.fullPath)) {
						using (StreamReader sr = new StreamReader(stream)) {
							_dal.AddStyle("[DEFAULT]", kvp.Key, 0, true, "1=1", sr.ReadToEnd());
						}
					}
				}
			}
		}

		/// <summary>
		/// destructor is here to make sure any running report sending gets stopped
		/// </summary>
		~ReportController(){
			// Only a worker that was ever created needs stopping; StopSendingReports cancels it
			// and pumps messages until it is idle.
			if(_workerThread1 != null)
				((IReportBrowser)this).StopSendingReports();
		}

		/// <summary>
		/// can be used by the report factory to reset reporting interface parameters
		/// </summary>
		internal IReportInterfaceInfo InstanceInterfaceInfo {
			get{ return this._interfaceInfo; }
			set {
				// Locks the same object as ExportOptions and the browser methods, so a settings
				// change cannot interleave with them.
				lock(this){
					this._interfaceInfo = (IReportInterfaceInfo)value.Clone();
					// The DAL is reopened from the new settings only when the current one exists
					// and reports Closed; an open DAL keeps working with the earlier settings.
					if(_dal != null && _dal.GetDBState() == System.Data.ConnectionState.Closed)
						_dal = DALFactory.OpenDAL(value.DatabaseSettings);
				}}
		}
		#region IReportManagerM Members

		/// <summary>
		/// Returns true whenever the DAL call returns normally.
		/// </summary>
		bool IReportManagerM.DeleteReport(Guid reportID) {
			_dal.DeleteReport(reportID);
			return true;
		}

		Guid IReportManagerM.GetReportDatabaseID(Guid reportID) {
			return _dal.GetReportDatabaseID(reportID);
		}

		Guid IReportManagerM.CreateReport(Guid databaseID, string reportType) {
			// Starts at Guid.Empty, and each WriteReportSection result becomes the ReportID of the
			// next section, so every section after the first carries the ID the DAL returned. An
			// empty template returns Guid.Empty, and an unknown reportType throws from the
			// SortedList indexer.
			Guid reportID = Guid.Empty;
			foreach (System.Collections.Generic.KeyValuePair<string, ReportBase> kvp in _template[reportType]) {
				// These are the stored template objects themselves, so their type, database,
				// section and ID properties are overwritten on every call.
				IReportBaseInternal report = (IReportBaseInternal)kvp.Value;
				report.ReportType = reportType;
				report.DatabaseID = databaseID;
				report.ReportSection = kvp.Key;
				report.ReportID = reportID;
				reportID = _dal.WriteReportSection(report);
			}
			return reportID;
		}
		Guid IReportManagerM.CreateReportClone(Guid databaseID, string reportType, Guid originalReportID) {
			// A fresh report is created from the template first, and the original's values are
			// then copied over it one section at a time.
			Guid newReportID = ((IReportManagerM)this).CreateReport(databaseID, reportType);
			foreach (System.Collections.Generic.KeyValuePair<string, ReportBase> kvp in _template[reportType]) {
				IReportBaseInternal report = _dal.LoadReportSection(newReportID, kvp.Key) as IReportBaseInternal;
				IReportBaseInternal origReport = _dal.LoadReportSection(originalReportID, kvp.Key) as IReportBaseInternal;
				// A section the original lacks keeps the template values it was created with.
				if (origReport != null) {
					// Only keys in the new section's key list that the original also contains are
					// copied, at every list index the original holds.
					foreach (string k in report.GetKeys().Split(','))
						if (origReport.Contains(k)) {
							System.Collections.Generic.List<int> i = origReport.GetListIndices(k);
							foreach(int index in i)
								((IReportBase)report)[k, index] = ((IReportBase)origReport)[k, index];
						}
					// The loaded section already carries the new report's ID, so this write
					// updates the clone and not the original.
					_dal.WriteReportSection(report);
				}
			}
			return newReportID;
		}

		string IReportManagerM.GetReportTypeName(Guid reportID) {
			return _dal.GetReportTypeName(reportID);
		}

		string IReportManagerM.GetReportSectionNames(Guid reportID) {
			return _dal.GetReportSectionNames(reportID);
		}

		IReportBaseM IReportManagerM.RetrieveReport(Guid reportID, string reportSection) {
			// Hands back a Clone of the loaded section rather than the loaded object itself.
			return _dal.LoadReportSection(reportID, reportSection).Clone() as IReportBaseM;
		}

		#endregion

		#region private utilities
		/// <summary>
		/// Null or empty is rejected without constructing; any other text counts as valid exactly
		/// when the Guid constructor accepts it.
		/// </summary>
		private bool isValidGuid(string value) {
			if(String.IsNullOrEmpty(value))
				return false;
			try{
				Guid tempValue = new Guid(value);
				return true;
			}catch{
				return false;
			}
		}
		#endregion

		#region bridge functions for IReportManager
		bool IReportManager.UpdateReport(Telveria.ReportingFramework.IReportBase reportData) {
			// The cast yields null for IReportBase implementations that are not ReportBase;
			// success means the DAL returned a non-empty ID.
			return _dal.WriteReportSection(reportData as ReportBase) != Guid.Empty;
		}

		bool IReportManager.DeleteReport(string reportID)
		{
			// Each string bridge parses its ID with new Guid, so malformed text throws
			// FormatException instead of returning false.
			return ((IReportManagerM)this).DeleteReport(new Guid(reportID));
		}

		string IReportManager.CreateReport(string databaseID, string reportType)
		{
			// New IDs are returned in "B" format, the braced and hyphenated form.
			return ((IReportManagerM)this).CreateReport(new Guid(databaseID), reportType).ToString("B");
		}
		string IReportManager.CreateReportClone(string databaseID, string reportType, string originalReportID)
		{
			return ((IReportManagerM)this).CreateReportClone(new Guid(databaseID), reportType, new Guid(originalReportID)).ToString("B");
		}

		string IReportManager.GetReportTypeName(string reportID)
		{
			return ((IReportManagerM)this).GetReportTypeName(new Guid(reportID));
		}

		string IReportManager.GetReportSectionNames(string reportID)
		{
			return ((IReportManagerM)this).GetReportSectionNames(new Guid(reportID));
		}

		string IReportManager.GetReportDatabaseID(string reportID)
		{
			return ((IReportManagerM)this).GetReportDatabaseID(new Guid(reportID)).ToString("B");
		}

		Telveria.ReportingFramework.IReportBase IReportManager.RetrieveReport(string reportID, string reportSection)
		{
			return ((IReportManagerM)this).RetrieveReport(new Guid(reportID), reportSection);
		}
		#endregion

		/// <summary>
		/// Disconnects before disposing; the field keeps pointing at the disposed DAL until
		/// InstanceInterfaceInfo replaces it.
		/// </summary>
		public void DisconnectDB()
		{
			_dal.DisconnectDB();
			_dal.Dispose();
		}

		#region Report Exporter
		/// <summary>
		/// Appends one report element under the document's first child, which is the report-list
		/// root that PerformExport creates.
		/// </summary>
		void ExportReportXml(Guid report_id, IReportExportOptions options, ref XmlDocument doc)
		{
			IReportManagerM managerM = (IReportManagerM)this;

			// The capacity is the number of report types and serves only as a sizing hint.
			System.Collections.Generic.SortedList<string, ReportBase> reportSections = new System.Collections.Generic.SortedList< string, ReportBase>(_template.Count);
			string[] sections = managerM.GetReportSectionNames(report_id).Split(new char [] {','});
			foreach (string section in sections) {
				// Keys are trimmed, while RetrieveReport gets the name as split; two names that
				// trim to the same text make Add throw.
				reportSections.Add(section.Trim(), managerM.RetrieveReport(report_id, section) as ReportBase);
				// The export runs on the UI thread, so messages are pumped between steps to keep
				// the window responsive.
				Application.DoEvents();
			}

			XmlElement reportNode = doc.CreateElement("report");
			reportNode.SetAttribute("name", managerM.GetReportTypeName(report_id));
			reportNode.SetAttribute("id", report_id.ToString("D"));
			reportNode.SetAttribute("database_id", managerM.GetReportDatabaseID(report_id).ToString("D"));
			doc.FirstChild.AppendChild(reportNode as XmlNode);

			// Naming pattern for array data files, e.g. section "Info", field "Chart" and index 2
			// give the report ID as 32 hex digits followed by "_Info_Chart_2" and then the field's
			// defExtention.
			string baseName = report_id.ToString("N") + "_<SECTION>_<FIELD>_<INDEX><EXTENTION>";
			// Array files go into a "data" directory beside options.FileName, and item text refers
			// to them by the matching relative path.
			string dataPath = Path.GetDirectoryName(options.FileName) + Path.DirectorySeparatorChar + "data";

			if (!Directory.Exists(dataPath)) Directory.CreateDirectory(dataPath);
			else {
				// Files left by an earlier export of the same report share its ID prefix and are
				// removed; delete failures are swallowed and the export goes on.
				string mask = report_id.ToString("N") + "*";
				foreach(string fname in Directory.GetFiles(dataPath, mask))
					try{
						File.Delete(fname);
						Application.DoEvents();
					}catch{}
			}

			foreach (System.Collections.Generic.KeyValuePair<string, ReportBase> section in reportSections) {
				foreach (System.Collections.Generic.KeyValuePair<string, ReportBase.FieldContent > field in section.Value._fields) {
					XmlElement fieldNode = doc.CreateElement("field");
					fieldNode.SetAttribute("name", field.Key);
					fieldNode.SetAttribute("section", section.Key);
					// Flags are written as "True" or "False" through Convert.ToString.
					fieldNode.SetAttribute("isList", Convert.ToString(field.Value.isList));
					fieldNode.SetAttribute("isEnum", Convert.ToString(field.Value.isEnum));
					fieldNode.SetAttribute("isImage", Convert.ToString(field.Value.isImage));
					if(field.Value.isImage){
						fieldNode.SetAttribute("imagewidth", Convert.ToString(field.Value.imageWidth));
						fieldNode.SetAttribute("imageheight", Convert.ToString(field.Value.imageHeight));
					}

					// Data is keyed by list index, and null values are skipped so they produce no
					// item element.
					foreach (System.Collections.Generic.KeyValuePair<int, object > data in field.Value.data) {
						if (data.Value == null) continue;

						// The enum-list is appended once for each non-null value, so a list field
						// with three values carries three identical enum-list elements.
						if (field.Value.isEnum) {
							//serialize enum description list
							XmlElement enum_list = doc.CreateElement("enum-list");
							foreach (System.Collections.Generic.KeyValuePair<object, string > pair in field.Value.dataDescription) {
								XmlElement ele = doc.CreateElement("enum");
								ele.SetAttribute("value", Convert.ToString(pair.Key));
								ele.InnerText = pair.Value;
								enum_list.AppendChild(ele);
							}
							fieldNode.AppendChild(enum_list);
						}
						XmlElement itemNode = doc.CreateElement("item");
						itemNode.SetAttribute("index", data.Key.ToString("D"));
						itemNode.SetAttribute("isArray", Convert.ToString(data.Value.GetType().IsArray));

						// Scalar values go inline in the item text; arrays are written to their
						// own file and the item holds that file's relative path.
						if (!data.Value.GetType().IsArray) {
							if (data.Value is DateTime) {
								DateTime t = (DateTime)data.Value;
								// Dates use a fixed year/month/day-hour:minute:second layout,
								// independent of culture.
								itemNode.InnerText = String.Format("{0:0000}/{1:00}/{2:00}-{3:00}:{4:00}:{5:00}", t.Year, t.Month, t.Day, t.Hour, t.Minute, t.Second);
							} else
								itemNode.InnerText = Convert.ToString(data.Value);
						} else {
							string fileName = baseName.Replace("<SECTION>", section.Key).Replace("<FIELD>", field.Key).Replace("<INDEX>", data.Key.ToString("D")).Replace("<EXTENTION>", field.Value.defExtention);
							itemNode.InnerText = "data" + Path.DirectorySeparatorChar + fileName ;
							// FileMode.Create overwrites any file that survived the cleanup above.
							using (FileStream fs = new FileStream(dataPath + Path.DirectorySeparatorChar + fileName, FileMode.Create)) {
								using (BinaryWriter bw = new BinaryWriter(fs)) {
									foreach (object value in data.Value as Array) {
										// Each element is written as raw binary according to its
										// runtime type code; type codes missing from the switch,
										// such as DateTime or Object, write nothing.
										TypeCode tc = Type.GetTypeCode(value.GetType());
										switch (tc) {
											case TypeCode.Boolean:
												bw.Write((bool)value);
												break;
											case TypeCode.Byte:
												bw.Write((byte)value);
												break;
											case TypeCode.Char:
												bw.Write((char)value);
												break;
											case TypeCode.Decimal:
												bw.Write((decimal)value);
												break;
											case TypeCode.Double:
												bw.Write((double)value);
												break;
											case TypeCode.Int16:
												bw.Write((short)value);
												break;
											case TypeCode.Int32:
												bw.Write((int)value);
												break;
											case TypeCode.Int64:
												bw.Write((long)value);
												break;
											case TypeCode.SByte:
												bw.Write((sbyte)value);
												break;
											case TypeCode.Single:
												bw.Write((float)value);
												break;
											case TypeCode.UInt16:
												bw.Write((ushort)value);
												break;
											case TypeCode.UInt32:
												bw.Write((uint)value);
												break;
											case TypeCode.UInt64:
												bw.Write((ulong)value);
												break;
											case TypeCode.String:
												// Strings are written as bare characters with no
												// length prefix, so consecutive strings run together
												// in the file.
												bw.Write(((string)value).ToCharArray());
												break;
										}
									}
								}
							}
						}
						fieldNode.AppendChild(itemNode);
					}
					// isEmpty is True when nothing was appended, for example when every value of
					// the field is null.
					fieldNode.SetAttribute("isEmpty", Convert.ToString(!fieldNode.HasChildNodes));
					reportNode.AppendChild(fieldNode);
					Application.DoEvents();
				}
				Application.DoEvents();
			}
		}

		/// <summary>
		/// Builds one XML document from all the given reports; the progress bar advances per report
		/// only while Publish has set _ipf and the dialog supports more than one level.
		/// </summary>
		bool PerformExport(System.Collections.Generic.List<Guid> report_id, IReportExportOptions options, bool isSummary)
		{
			XmlDocument docReport = new XmlDocument();
			docReport.AppendChild(docReport.CreateElement("report-list"));

			foreach (Guid id in report_id) {
				ExportReportXml(id, options, ref docReport);
				if (_ipf != null && _ipf.SupportedLevels() > 1) _ipf.Increment(1);
			}

			Application.DoEvents();

			// RawXML writes the untransformed document and forces the extension to .xml.
			if (options.OutputType == eReportOutputType.RawXML) {
				string fileName = Path.ChangeExtension(options.FileName, ".xml");
				using (XmlWriter tw = XmlWriter.Create(fileName)){
					docReport.WriteContentTo(tw);
				}
			} else {
				// The style assigned to the first report in the list is applied to the whole
				// document, so the list must not be empty.
				string styleID = ((IReportStyleManager)this).GetReportStyleID(report_id[0].ToString("N"), isSummary);
				string styleData = ((IReportStyleManager)this).GetStyleData(styleID);

				XslCompiledTransform xslt = new XslCompiledTransform();
				StringReader reader = new StringReader(styleData);
				XmlTextReader styleReader = new XmlTextReader(reader);
				// With no resolver, loading the stylesheet does not fetch external resources.
				styleReader.XmlResolver = null;
				xslt.Load(styleReader);
				
				string ext;
				// Output types not listed here, including Html, get an .html extension.
				switch(options.OutputType){
					case eReportOutputType.Text: ext = ".txt"; break;
					case eReportOutputType.Xml: ext = ".xml"; break;
					case eReportOutputType.XmlFo: ext = ".xml"; break;
					default: ext = ".html"; break;
				}

				string fileName = Path.ChangeExtension(options.FileName, ext);
				// The built document is serialized and reparsed as the transform's input, and the
				// output is written as UTF-8.
				using(XmlTextWriter tw = new XmlTextWriter(fileName, System.Text.Encoding.UTF8))
					xslt.Transform(new XmlTextReader(new StringReader(docReport.InnerXml)),null,tw);
			}

			Application.DoEvents();
			// Returns true whenever no exception was thrown.
			return true;
		}

		bool IReportExporterM.ExportReport(System.Collections.Generic.List<Guid> report_id)
		{
			// With SeperateRecords, each report gets its own file with a 1-based index before the
			// extension, e.g. "out/report.html" with three IDs gives report1.html, report2.html
			// and report3.html, and "out/report" gives out/report1; the result is the AND of all
			// exports.
			if (_options.SeperateRecords) {
				// The clone carries the numbered names, so _options.FileName is left unchanged.
				IReportExportOptions op = _options.Clone() as IReportExportOptions;
				string originalFileName = _options.FileName;
				int index = 1;
				bool retval = true;
				foreach(Guid id in report_id){
					if(Path.HasExtension(originalFileName))
						op.FileName = Path.Combine(Path.GetDirectoryName(originalFileName), Path.GetFileNameWithoutExtension(originalFileName) + Convert.ToString(index) + Path.GetExtension(originalFileName));
					else
						op.FileName = originalFileName + Convert.ToString(index);
					retval &= PerformExport(new System.Collections.Generic.List<Guid>(new Guid[] { id }), op, false);
					index++;
				}
				return retval;
			} else
				return PerformExport(report_id, _options, false);
		}
		bool IReportExporterM.ExportReportSummary(System.Collections.Generic.List<Guid> report_id)
		{
			// Works on a clone so _options is untouched; all IDs go into one document, and the
			// true flag selects the summary style.
			IReportExportOptions op = _options.Clone() as IReportExportOptions;
			op.SeperateRecords = false;

			return PerformExport(report_id, op, true);
		}
		/// <summary>
		/// Set only around Publish's combined export so PerformExport can advance level 1 per
		/// report; null at all other times.
		/// </summary>
		IProgressFeedback _ipf = null;
		void IReportExporterM.Publish(System.Collections.Generic.List<string> sprList, System.Collections.Generic.List<Guid> reportIDList) {
			// Maps service provider group name to report IDs; being sorted, the groups are
			// exported in name order.
			System.Collections.Generic.SortedList<string, System.Collections.Generic.List<Guid>> publishList = new System.Collections.Generic.SortedList<string, System.Collections.Generic.List<Guid>>();

			string outputFolder = string.Empty;
			bool singlePage = true;
			bool individualStyle = false;
			bool lockAfter = false;
			bool includeIncomplete = true;
			bool useSelection = false;
			bool top20 = false;
			bool sortPriority = false;
			int priority = -1;
			// fileType stays Html when the format combo selection is neither 0 nor 1.
			eReportOutputType fileType = eReportOutputType.Html;

			// The editor serves only as owner window for the dialogs, and is null when there is no
			// factory instance.
			IReportEditorM reportEditor = ReportFactory.Instance != null ? ReportFactory.Instance.OpenReportEditor() as IReportEditorM : null;

			using (ReportEditor_Publish publishDlg = new ReportEditor_Publish()) {
				//check if levels of priority avaialble
				System.Collections.Generic.SortedList<int, string> levels = new System.Collections.Generic.SortedList<int, string>();
				IReportBase template = null;
				// Priority levels for the dialog come from the "machine" type's "key" section
				// template, if the template has one.
				if (_template.ContainsKey("machine")) {
					if (_template["machine"].ContainsKey("key")) {
						template = _template["machine"]["key"];
					}
				}
				if (template != null && template.Contains("Priority") && !template.IsList("Priority")) {
					// The value is a comma list of name=number pairs, e.g. "Low=1" splits into the
					// name "Low" and the number text "1"; entries without exactly one '=' are
					// skipped, and a repeated number makes Add throw.
					string[] priorities = System.Convert.ToString(template["Priority?"]).Split(',');
					if (priorities.Length > 0) {
						foreach (string level in priorities) {
							string[] components = level.Split('=');
							if (components.Length == 2)
								levels.Add(System.ConvertExtend.ToInt32(components[1]), components[0]);
						}
					}
				}

				// The dialog opens at the remembered folder or the Personal folder; the second
				// argument is true when no groups were passed in.
				if (string.IsNullOrEmpty(_outputPublishLocation))
					publishDlg.Init(5, sprList == null || sprList.Count == 0,
						levels, Environment.GetFolderPath(System.Environment.SpecialFolder.Personal));
				else
					publishDlg.Init(5, sprList == null || sprList.Count == 0,
						levels, _outputPublishLocation);

				DialogResult result;
				// The editor becomes the owner only while it is showing.
				if (reportEditor != null && reportEditor.Showing) {
					result = publishDlg.ShowDialog((IWin32Window)reportEditor);
				} else {
					result = publishDlg.ShowDialog();
				}

				// Any result other than OK returns before anything is exported or locked.
				if (result == DialogResult.OK) {
					var selection = publishDlg.cmbFormat.SelectedIndex;
					switch (selection) {
						case 0: fileType = eReportOutputType.Html; break;
						case 1: fileType = eReportOutputType.RawXML; break;
					}
					useSelection = publishDlg.rbtnSelection.Checked;
					sortPriority = publishDlg.rbtnPriority.Checked;
					top20 = publishDlg.rbtnTop20.Checked;

					priority = publishDlg.Priority;

					((IReportExporter)this).ExportOptions.OutputType = fileType;
					individualStyle = publishDlg.chkIndividualStyles.Checked;
					singlePage = publishDlg.chkIncludeSummary.Checked;
					outputFolder = publishDlg.txtOutputLocation.Text;
					lockAfter = publishDlg.chkLock.Checked;
					includeIncomplete = publishDlg.chkIncomplete.Checked;
					// Remembered for the next dialog and for the result message.
					_outputPublishLocation = publishDlg.OutputLocation;
				} else {
					return;
				}
			}

			// Explicitly selected reports are grouped by the ServiceProviderGroup in their key
			// section, and incomplete ones are left out unless includeIncomplete is set.
			if (useSelection) {
				if (reportIDList != null) {
					foreach (Guid guid in reportIDList){
						IReportBaseM rptm = ((IReportManagerM)this).RetrieveReport(guid, "key");
						string spg = System.Convert.ToString(((IReportBase)rptm)["ServiceProviderGroup"]);
						var spgIsCompleted = System.Convert.ToBoolean(((IReportBase)rptm)["Completed"]);
						if (includeIncomplete || spgIsCompleted) { // publish incomplete?
							if (!publishList.ContainsKey(spg))
								publishList.Add(spg, new System.Collections.Generic.List<Guid>());
							publishList[spg].Add(guid);
						}
					}
				}

				// Each named group is also queried by filter; a non-empty result for a group not
				// yet present is added, and otherwise the entry is set to the query result, which
				// replaces IDs gathered above and can store an empty list.
				if (sprList != null) {
					foreach (string spr in sprList){
						System.Collections.Generic.List<Guid> g = ((IReportBrowserM)this).GetMatchingReportIDs("machine", new Guid(_interfaceInfo.DatabaseID), BuildPublishFilter(new System.Collections.Generic.List<string>(new string[] { spr }), includeIncomplete, priority), null);
						if (g.Count > 0 && !publishList.ContainsKey(spr)) {
							publishList.Add(spr, g);
						} else {
							publishList[spr] = g;
						}
					}
				}
			} else {
				// sprList is iterated without a null check here; the string overload of Publish
				// always passes a list. Results are ordered by Priority DESC when top20 or a
				// priority level is chosen.
				foreach (string spr in sprList){
					System.Collections.Generic.List<Guid> g = ((IReportBrowserM)this).GetMatchingReportIDs("machine", new Guid(_interfaceInfo.DatabaseID), BuildPublishFilter(new System.Collections.Generic.List<string>(new string[] { spr }), includeIncomplete, priority), BuildPublishOrder(top20, priority));
					if (g.Count > 0) {
						// Priority sorting drops reports below the chosen level; otherwise top20
						// keeps the first 20, e.g. 35 results lose the last 15.
						if (sortPriority) {
							FilterOutDuplicateMachines(ref g, priority);
						}else if (g.Count > 20) { // not sort and count greater than 20
							if (top20) g.RemoveRange(20, g.Count - 20);
						}
						// Only groups with results are added, and a group named twice in sprList
						// makes Add throw.
						publishList.Add(spr, g);
					}
				}
			}

			// Each export call from here combines its records into one document; individual-style
			// publishing gets one file per report by passing single-ID lists.
			_options.SeperateRecords = false;

			// Level 0 counts groups and level 1 counts reports within the current group.
			using (ProgressDialog_Level2 dlg = new ProgressDialog_Level2())
			{
				IProgressFeedback ipf = dlg;
				ipf.SetMax(0, publishList.Count);
				ipf.Reset(0);

				if (reportEditor != null) {
					dlg.Show((IWin32Window)reportEditor);
				}else{
					dlg.Show();
				}
				foreach (System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.List<Guid>> kvp in publishList) {
					ipf.SetText(0, String.Format("Publishing {0}", kvp.Key));
					ipf.SetMax(1, kvp.Value.Count);
					ipf.Reset(1);
					ipf.SetText(1, "Publishing Machine Assessment Reports...");

					// Individual-style publishing exports each report alone under a "MAR - group -
					// machine - survey time" name, with the time written using hyphens because
					// colons are not allowed in file names.
					if (individualStyle) {
						foreach (Guid id in kvp.Value) {
							System.Collections.Generic.List<Guid> tempMachineIDs = new System.Collections.Generic.List<Guid> { id };
							IReportBase report_key = ((IReportManagerM)this).RetrieveReport(id, "Key");
							IReportBase report_info = ((IReportManagerM)this).RetrieveReport(id, "Info");

							string surveyDateTime = Convert.ToDateTime(report_key["SurveyDate"]).ToString("yyyy-MM-dd HH-mm-ss-fffffff");
							string machine = Convert.ToString(report_info["Machine"]);
							string dataFileName = String.Format("MAR - {0} - {1} - {2}", kvp.Key, machine, surveyDateTime);
							// Here a report is locked before its export, and only when Locked is
							// currently 0.
							if (lockAfter) {
								if (System.ConvertExtend.ToInt32(report_key["Locked"]) == 0) {
									report_key["Locked"] = 1;
									((IReportManager)this).UpdateReport(report_key);
								}
							}
							_options.FileName = Path.Combine(outputFolder, dataFileName);
							((IReportExporterM)this).ExportReport(tempMachineIDs);
							ipf.Increment(1);
						}
					} else {
						// Combined export names the file after the group and hands the progress
						// dialog to PerformExport for the duration of the call.
						_ipf = ipf;
						_options.FileName = Path.Combine(outputFolder, "MAS - " + kvp.Key);
						((IReportExporterM)this).ExportReport(kvp.Value);
						_ipf = null;

						// In combined mode the reports are locked after the group has been
						// exported.
						if (lockAfter) {
							foreach (Guid id in kvp.Value) {
								if (lockAfter) {
									IReportBase report_key = ((IReportManagerM)this).RetrieveReport(id, "key");
									if (System.ConvertExtend.ToInt32(report_key["Locked"]) == 0) {
										report_key["Locked"] = System.ConvertExtend.ToInt32(true);
										((IReportManager)this).UpdateReport(report_key);
									}
								}
							}
						}
					}

					ipf.Increment(0);

					// The summary checkbox adds one "MSR - group" summary document per group.
					if (singlePage) {
						ipf.SetText(1, "Publishing Machine Assesment Summary");
						ipf.SetMax(1, 1);
						ipf.Reset(1);
						_options.FileName = Path.Combine(outputFolder, "MSR - " + kvp.Key);
						((IReportExporterM)this).ExportReportSummary(kvp.Value);
						ipf.Increment(1);
					}
				}
				ipf = null;
				dlg.Close();

				// Counts the IDs gathered in publishList, not export results, so groups with empty
				// lists add nothing.
				int successfulExports = 0;
				foreach (System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.List<Guid>> kvp in publishList) {
					successfulExports += kvp.Value.Count;
				}
				if (successfulExports == 0) {
					// The failure text depends on whether incomplete reports were excluded.
					if (includeIncomplete) {
						MessageBox.Show("Unable to publish reports: Please modify the publishing criteria.", "Publish Results", MessageBoxButtons.OK, MessageBoxIcon.Error);
					} else {
						MessageBox.Show("Unable to publish reports: Some reports may be marked as incomplete.\r\n\r\nYou can publish incomplete records by modifing the publishing criteria.", "Publish Results", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}						
				} else {
					if (includeIncomplete)
						MessageBox.Show(String.Format("Published {0} reports to {1}", successfulExports, _outputPublishLocation), "Publish Results", MessageBoxButtons.OK, MessageBoxIcon.Information);
					else
						MessageBox.Show(String.Format("Published {0} reports to {1}\r\n\r\nHowever, some reports may be marked as incomplete.\r\n\r\nYou can publish incomplete records by modifing the publishing criteria", successfulExports, _outputPublishLocation), "Publish Results", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		/// <summary>
		/// Joins conditions with AND, e.g. ["North's"], false, 2 gives "ServiceProviderGroup =
		/// 'North''s' AND Completed = 1 AND Priority &gt; 2". Single quotes are doubled, a null
		/// name becomes an empty literal, -1 adds no priority condition, and the result is empty
		/// when there are no conditions.
		/// </summary>
		private string BuildPublishFilter(System.Collections.Generic.List<string> spNames, bool includeIncomplete, int priorityLevel)
		{
			StringBuilder filterString = new StringBuilder();

			foreach (string sp in spNames) {
				if (filterString.Length > 0) {
					filterString.Append(" AND ");
				}
				filterString.AppendFormat("ServiceProviderGroup = '{0}'", (sp ?? string.Empty).Replace("'", "''"));
			}

			if(!includeIncomplete) {
				if (filterString.Length > 0) {
					filterString.Append(" AND ");
				}
				filterString.Append("Completed = 1");
			}

			if (priorityLevel > -1) {
				if (filterString.Length > 0) {
					filterString.Append(" AND ");
				}
				filterString.AppendFormat("Priority > {0}", priorityLevel.ToString());
			}

			return filterString.ToString();
		}

		/// <summary>
		/// Highest priority first when top20 or a level is chosen; null leaves the order to the
		/// DAL.
		/// </summary>
		private string BuildPublishOrder(bool top20, int priorityLevel){
			if(top20 || priorityLevel > -1){
				return "Priority DESC";
			}else{
				return null;
			}
		}
		/// <summary>
		/// Removes IDs whose key-section Priority is below the level, e.g. with level 2 a report at
		/// 1 is dropped and reports at 2 and 3 stay. Matches are collected first because a List
		/// cannot change during its own foreach.
		/// </summary>
		private void FilterOutDuplicateMachines(ref System.Collections.Generic.List<Guid> reportIDList, int priority){
			System.Collections.Generic.List<Guid> g2 = new System.Collections.Generic.List<Guid>();
			foreach (Guid g in reportIDList){
				if(System.ConvertExtend.ToInt32(((IReportBase)((IReportManagerM)this).RetrieveReport(g, "Key"))["Priority"]) < priority)
					g2.Add(g);
			}
			foreach(Guid g in g2){
				reportIDList.Remove(g);
			}
		}
		#endregion

		/// <summary>
		/// Null or empty input yields an empty list, and entries that fail isValidGuid are dropped
		/// without error.
		/// </summary>
		private System.Collections.Generic.List<Guid> ExtractGuidList(string reportIDList)
		{
			System.Collections.Generic.List<Guid > reportIDs = new System.Collections.Generic.List<Guid>();
			if (String.IsNullOrEmpty(reportIDList)) return reportIDs;
			foreach (string id in reportIDList.Split(new char [] {','})) {
				if (isValidGuid(id))
					reportIDs.Add(new Guid(id));
			}
			return reportIDs;
		}

		#region IReportExporter Members
		/// <summary>
		/// Creates the options under lock on first access and always returns that same instance, so
		/// changes made by callers affect every later export and Publish.
		/// </summary>
		IReportExportOptions IReportExporter.ExportOptions {
			get {
				lock (this) {
					if (_options == null) {
						_options = new ReportExportOptions();
					}
					return _options;
				}
			}
		}

		bool IReportExporter.ExportReport(string reportIDList)
		{
			return ((IReportExporterM)this).ExportReport(ExtractGuidList(reportIDList));
		}

		bool IReportExporter.ExportReportSummary(string reportIDList)
		{
			return ((IReportExporterM)this).ExportReportSummary(ExtractGuidList(reportIDList));
		}

		/// <summary>
		/// Empty strings give empty lists rather than null, but unlike ExtractGuidList a malformed
		/// report ID throws FormatException here.
		/// </summary>
		void IReportExporter.Publish(string sprList, string reportIDList) {
			System.Collections.Generic.List<Guid> reportIDs = new System.Collections.Generic.List<Guid>();
			System.Collections.Generic.List<string> sprs = new System.Collections.Generic.List<string>();
			if (!string.IsNullOrEmpty(sprList))
				sprs.AddRange(sprList.Split(new char[] { ',' }));
			if (!string.IsNullOrEmpty(reportIDList))
				foreach (string id in reportIDList.Split(new char[] { ',' }))
					reportIDs.Add(new Guid(id));

			((IReportExporterM)this).Publish(sprs, reportIDs);
		}
		#endregion

		#region IReportBrowserM Members

		/// <summary>
		/// Splits the DAL's comma-separated index and trims spaces and double quotes from each
		/// entry, e.g. ` "A", "B"` becomes A and B; a comma inside a quoted value splits it as
		/// well.
		/// </summary>
		System.Collections.Generic.List<String> IReportBrowserM.GetReportIndex(string reportType, Guid databaseID, string filter, string index, string orderBy)
		{
			System.Collections.Generic.List<String> retVal = new System.Collections.Generic.List<string>();
			string reportIndex = string.Empty;

			// Get it from the DAL
			reportIndex = _dal.GetReportIndex(reportType, databaseID, filter, index, orderBy);

			// Process
			if (!String.IsNullOrEmpty(reportIndex)) {
				string[] _up = reportIndex.Split(new char[] { ',' });
				foreach (string tempStr in _up) {
					retVal.Add(tempStr.Trim(new char[] { ' ', '"' }));
				}
			}
			// Return the results
			return retVal;
		}

		System.Collections.Generic.List< Guid > IReportBrowserM.GetMatchingReportIDs(string reportType, Guid databaseID, string reportFilter, string reportOrder)
		{
			return _dal.LoadReportIDMultiFiltered(reportType, databaseID, reportFilter, reportOrder);
		}

		System.Collections.Generic.SortedList<string, System.Collections.Generic.SortedList<Guid, IReportBase>> IReportBrowserM.GetMatchingReportSections(string report_type, Guid databaseID, string reportSections, string reportFilter)
		{
			return _dal.LoadReportSectionMultiFiltered(report_type, databaseID, reportSections, reportFilter);
		}

		/// <summary>
		/// Loads synchronously each named section of each report, with names trimmed; a repeated ID
		/// or section name makes SortedList.Add throw.
		/// </summary>
		System.Collections.Generic.SortedList< Guid, System.Collections.Generic.SortedList< string, IReportBase > > IReportBrowserM.GetNamedSectionsOfReports(System.Collections.Generic.List< Guid > reportIDList, string reportType, Guid databaseID, string reportSections)
		{
			System.Collections.Generic.SortedList<Guid, System.Collections.Generic.SortedList<string, IReportBase>> tempRetVal = new System.Collections.Generic.SortedList<Guid, System.Collections.Generic.SortedList<string, IReportBase>>(reportIDList.Count);
			// Start all the data being retrieved
			foreach (Guid tempId in reportIDList) {
				tempRetVal.Add(tempId, new System.Collections.Generic.SortedList<string, IReportBase>());
				foreach (string tempString in reportSections.Split(new char[] { ',' })) {
					tempRetVal[tempId].Add(tempString.Trim(), _dal.LoadReportSection(tempId, tempString.Trim()));
				}
			}

			return tempRetVal;
		}

		#region Sending Reports back to the Browser
		/// <summary>
		/// The DoWork handler is attached only when the worker is created, so it reads every
		/// request from ex.Argument rather than from the captured info.
		/// </summary>
		private void ProcessGetReportSections(SearchInfo info)
		{
			if(_workerThread1 == null){
				_workerThread1 = new BackgroundWorker();
				_workerThread1.WorkerSupportsCancellation = true;
				_workerThread1.DoWork += new DoWorkEventHandler((object sender, DoWorkEventArgs ex) => {
					SearchInfo si = (SearchInfo)ex.Argument;
					System.Collections.Generic.SortedList<string, System.Collections.Generic.SortedList<Guid, IReportBase>> reports = null;
					if (si.idList == null) {
						// A null idList runs the filtered search; otherwise the listed IDs are
						// loaded and the filter is ignored.
						reports = _dal.LoadReportSectionMultiFiltered(si.reportType, si.databaseID, si.reportSections, si.reportFilter);
					} else {
						reports = _dal.LoadReportSectionMulti(si.idList, si.reportType, si.databaseID, si.reportSections);
					}

					// A search cancelled before StartList sends nothing; after StartList, the
					// finally block sends EndList even on cancellation or when a callback throws.
					if (_workerThread1.CancellationPending) return;
					si.callback.OnCallbackEvent(null, eReportBrowserCallbackStatus.StartList);
					try {
						foreach (System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.SortedList<Guid, IReportBase>> kvp in reports) {
							if (_workerThread1.CancellationPending) return;
							foreach (System.Collections.Generic.KeyValuePair<Guid, IReportBase> report in kvp.Value) {
								// Callbacks run on the worker thread, not on the UI thread.
								si.callback.OnCallbackEvent(report.Value, eReportBrowserCallbackStatus.ValidItem);
								if (_workerThread1.CancellationPending) return;
							}
						}
					} finally {
						si.callback.OnCallbackEvent(null, eReportBrowserCallbackStatus.EndList);
						GC.Collect();
					}
				});
			}

			// RunWorkerAsync throws while the worker is busy, so the previous search is cancelled
			// first. IsBusy clears only after completion is delivered through the UI message loop,
			// which is why the wait pumps messages instead of blocking.
			if(_workerThread1.IsBusy){
				_workerThread1.CancelAsync();
				while(_workerThread1.IsBusy)
					Application.DoEvents();
			}

			_workerThread1.RunWorkerAsync(info);
		}
		#endregion
		#endregion

		#region IReportBrowser Members

		string IReportBrowser.GetReportIndex(string reportType, string databaseID, string filter, string index, string orderBy)
		{
			// An empty databaseID means Guid.Empty; other text must parse or it throws.
			return _dal.GetReportIndex(reportType, String.IsNullOrEmpty(databaseID) ? Guid.Empty : new Guid(databaseID), filter, index, orderBy);
		}

		string IReportBrowser.GetMatchingReportIDs(string reportType, string databaseID, string reportFilter, string reportOrder)
		{
			Guid dbID = Guid.Empty;
			// An empty or malformed databaseID falls back to Guid.Empty instead of throwing.
			if (isValidGuid(databaseID)) dbID = new Guid(databaseID);
			System.Collections.Generic.List<Guid> list = ((IReportBrowserM)this).GetMatchingReportIDs(reportType, dbID, reportFilter, reportOrder);
			if (list.Count == 0) return string.Empty;
			// Each ID in "N" format is 32 characters plus a separating comma, e.g. two IDs give 65
			// characters.
			StringBuilder sb = new StringBuilder(list.Count * 32 + list.Count - 1);
			foreach (Guid id in list) {
				if (sb.Length > 0) sb.Append(',');
				sb.Append(id.ToString("N"));
			}
			return sb.ToString();
		}

		void IReportBrowser.GetNamedSectionsOfReports(string reportIDList, string reportType, string databaseID, string reportSections, ReportBrowserEvent filterCallback)
		{
			lock (this) {
				System.Collections.Generic.List<Guid> reportIDs = new System.Collections.Generic.List<Guid>();
				// IDs are trimmed before parsing; a malformed ID or databaseID throws before any
				// search starts.
				foreach (string id in reportIDList.Split(new char [] {','}))
					reportIDs.Add(new Guid(id.Trim()));

				ProcessGetReportSections(new SearchInfo(reportType, new Guid(databaseID), reportSections, string.Empty, reportIDs, filterCallback));
			}
		}

		void IReportBrowser.GetMatchingReportSections(string reportType, string databaseID, string reportSections, string reportFilter, ReportBrowserEvent filterCallback)
		{
			lock (this) {
				ProcessGetReportSections(new SearchInfo(reportType, new Guid(databaseID), reportSections, reportFilter, null, filterCallback));
			}
		}

		void IReportBrowser.StopSendingReports()
		{
			// Holding the lock while waiting keeps a new search from starting until the old one
			// has stopped.
			lock(this){
				if(_workerThread1 != null && _workerThread1.IsBusy){
					_workerThread1.CancelAsync();
					while(_workerThread1.IsBusy)
						Application.DoEvents();
				}
			}
		}

		#endregion

		#region IStylesheetManager Members

		int IReportStyleManager.GetStyleLevel(string styleID) {
			// Every style member parses styleID with new Guid, so malformed text throws
			// FormatException.
			return this._dal.GetStyleLevel(new Guid(styleID));
		}

		void IReportStyleManager.RemoveStyle(string styleID) {
			this._dal.RemoveStyle(new Guid(styleID));
		}

		void IReportStyleManager.SetStyleData(string styleID, string styleData) {
			this._dal.SetStyleData(new Guid(styleID), styleData);
		}

		void IReportStyleManager.SetStyleDescription(string styleID, string description) {
			this._dal.SetStyleDescription(new Guid(styleID), description);
		}

		void IReportStyleManager.SetReportStyleID(string reportID, string styleID) {
			// An empty styleID stores Guid.Empty, which clears the report's assignment.
			if(String.IsNullOrEmpty(styleID))
				this._dal.SetReportStyleID(new Guid(reportID), Guid.Empty);
			else
				this._dal.SetReportStyleID(new Guid(reportID), new Guid(styleID));
		}

		string IReportStyleManager.AddStyle(string description, string reportType, int priority, bool isSummary, string condition, string styleData) {
			// Returns the new style's ID in "N" format, the form the other members accept.
			return this._dal.AddStyle(description, reportType, priority, isSummary, condition, styleData).ToString("N");
		}

		string IReportStyleManager.GetStyleIDList(bool isSummary) {
			System.Collections.Generic.List<Guid> list = this._dal.GetStyleIDList(isSummary);
			StringBuilder sb = new StringBuilder(list.Count * 32 + list.Count - 1);
			foreach(Guid id in list){
				if(sb.Length > 0) sb.Append(',');
				sb.Append(id.ToString("N"));
			}
			return sb.ToString();
		}

		string IReportStyleManager.GetStyleData(string styleID) {
			return this._dal.GetStyleData(new Guid(styleID));
		}

		string IReportStyleManager.GetStyleDescription(string styleID) {
			return this._dal.GetStyleDescription(new Guid(styleID));
		}

		string IReportStyleManager.GetReportStyleID(string reportID, bool isSummary) {
			Guid styleID = this._dal.GetReportStyleID(new Guid(reportID), isSummary);
			// An unassigned style comes back as an empty string, not as an all-zero ID.
			return styleID == Guid.Empty ? string.Empty : styleID.ToString("N");
		}

		string IReportStyleManager.GetStyleApplicableIDList(string reportID, bool isSummary) {
			System.Collections.Generic.List<Guid> list = this._dal.GetStyleApplicableIDList(new Guid(reportID), isSummary);
			StringBuilder sb = new StringBuilder(list.Count * 32 + list.Count - 1);
			foreach (Guid id in list) {
				if (sb.Length > 0) sb.Append(',');
				sb.Append(id.ToString("N"));
			}
			return sb.ToString();
		}

		string IReportStyleManager.GetStyleFilter(string styleID) {
			return this._dal.GetStyleFilter(new Guid(styleID));
		}

		string IReportStyleManager.GetStyleOverrideList() {
			System.Collections.Generic.SortedList<Guid, Guid> list = this._dal.GetStyleOverrideList();
			if (list.Count == 0) return string.Empty;
			// Each pair is written as "key=value" in "N" format, 65 characters plus a comma, e.g.
			// two pairs give 131 characters.
			StringBuilder sb = new StringBuilder(list.Count * 65 + list.Count - 1);
			foreach (System.Collections.Generic.KeyValuePair<Guid, Guid> kvp in list) {
				if (sb.Length > 0) sb.Append(',');
				sb.AppendFormat("{0:N}={1:N}", kvp.Key, kvp.Value);
			}
			return sb.ToString();
		}

		string IReportStyleManager.GetReportOverrideStyle(string reportID) {
			Guid styleID = this._dal.GetReportOverrideStyle(new Guid(reportID));
			// Guid.Empty from the DAL becomes an empty string, so callers test for emptiness
			// instead of comparing IDs.
			return styleID == Guid.Empty ? string.Empty : styleID.ToString("N");
		}

		#endregion
	}
}
