/*
 * Stores report sections and display styles in a Firebird database as gzip-compressed
 * BinaryFormatter blobs, and keeps one side table per report type whose columns hold each report's
 * key values for filtering. The constructor opens the database, or creates it on one specific
 * error code, then creates or migrates DATABASE_INFO to DB_VERSION and makes sure STORAGE and
 * STYLES exist. All later methods share the single _connection. WriteReportSection serializes and
 * compresses a report and hands it to WriteReport, which for the "key" section rewrites the
 * side-table row before upserting the STORAGE row. Readers decompress through LoadReport, which
 * hooks AssemblyResolve only while it deserializes, and query methods assemble their WHERE text
 * either with FmtSQL strings or with the nested SqlCommand builder.
 */
using System;
using System.IO;
using System.Data;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using FirebirdSql.Data.FirebirdClient;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Telveria.ReportingFramework.GUI.SubUI;
using System.Text.RegularExpressions;
using System.Text;

namespace Telveria.ReportingFramework
{
	/// <summary>
	/// Database connection and functions for firebird.
	/// </summary>
	internal class FirebirdDatabaseLayer : DatabaseLayer, IDatabaseAccessLayer, IDisposable
	{
		/// <summary>
		/// Schema version that the constructor writes into a new DATABASE_INFO and migrates older
		/// databases up to; a stored version above it makes the constructor throw. It is a static
		/// field, not a const, so an assignment elsewhere changes what every later construction
		/// checks against.
		/// </summary>
		public static int DB_VERSION = 2;

		/// <summary>
		/// Binds the 2003 and 2005 class reference to the embedded assembly.
		/// </summary>
		class SB: SerializationBinder
		{
			/// <summary>
			/// Type and assembly names that BindToType compares against; the two plain names are
			/// matched exactly, and the four patterns below are regular expressions.
			/// </summary>
			const string SBaseReport = "Telveria.ReportingFramework.ReportBase";
			const string SBaseReportFieldContent = "Telveria.ReportingFramework.ReportBase+FieldContent";
			const string SReportingFramework = "Telveria.ReportingFramework";
			/// <summary>
			/// Anchored patterns match the whole closed generic type name while the ".*" after each
			/// type argument accepts any assembly qualification (version, culture, token) that
			/// follows it inside the brackets.
			/// </summary>
			const string SDictBaseReportFieldContent = @"^System\.Collections\.Generic\.Dictionary`2\[\[System\.String.*\],\[Telveria\.ReportingFramework\.ReportBase\+FieldContent.*\]\]$";
			const string SKVPBaseReportFieldContent = @"^System\.Collections\.Generic\.KeyValuePair`2\[\[System\.String.*\],\[Telveria\.ReportingFramework\.ReportBase\+FieldContent.*\]\]$";
			const string SSLObjectString = @"^System\.Collections\.Generic\.SortedList`2\[\[System\.Object.*\],\[System\.String.*\]\]$";
			const string SSLIntObject = @"^System\.Collections\.Generic\.SortedList`2\[\[System\.Int32.*\],\[System\.Object.*\]\]$";
			const string SMSCorb = "mscorlib";
			const string SSystem = "System";

			/// <summary>
			/// Maps a serialized (assembly, type) pair to a local Type: the report base and its
			/// nested field-content type go to the nested ReportBaseA mirrors, generic collections
			/// over them are matched by pattern, and every other name falls through to
			/// Type.GetType.
			/// </summary>
			public override Type BindToType(string assemblyName, string typeName)
			{
				// Parsing the display name keeps only the simple name for comparison, so a
				// different version or public key token in the stream still matches "mscorlib",
				// "System" or the framework name.
				AssemblyName a = new AssemblyName(assemblyName);

				if(a.Name == SReportingFramework && typeName == SBaseReport)
				{
					return typeof(ReportBaseA);
				}
				else if(a.Name == SReportingFramework && typeName == SBaseReportFieldContent)
				{
					return typeof(ReportBaseA.FieldContentA);
				}
				else if(a.Name == SMSCorb && Regex.IsMatch(typeName, SDictBaseReportFieldContent))
				{
					return typeof(Dictionary<string, ReportBaseA.FieldContentA>);
				}
				else if(a.Name == SMSCorb && Regex.IsMatch(typeName, SKVPBaseReportFieldContent))
				{
					return typeof(KeyValuePair<string, ReportBaseA.FieldContentA>);
				}
				else if(a.Name == SSystem && Regex.IsMatch(typeName, SSLObjectString))
				{
					return typeof(SortedList<object, string>);
				}
				else if(a.Name == SSystem && Regex.IsMatch(typeName, SSLIntObject))
				{
					return typeof(SortedList<int, object>);
				}
				else
				{
					// Type.GetType with an unqualified name searches only the calling assembly and
					// mscorlib and returns null when nothing matches, which BinaryFormatter then
					// treats as an unresolved type.
					Type t = Type.GetType(typeName);
					return t;
				}
			}
		}


		/// <summary>
		/// Reportbase stored in 2003 dll.
		/// </summary>
		[Serializable]
		class ReportBaseA
		{
			[Serializable]
			internal class FieldContentA
			{
				internal bool isEnum;
				internal bool isList;
				internal bool isImage;
				/// <summary>
				/// Nullable image size: null leaves the dimension unset, unlike zero.
				/// </summary>
				internal int? imageWidth;
				internal int? imageHeight;
				internal string defExtention;
				internal Type dataType;
				/// <summary>
				/// Value-to-text lookup kept beside the data; the binder maps serialized
				/// SortedList&lt;Object,String&gt; onto this member's type.
				/// </summary>
				internal SortedList<object, string> dataDescription;
				/// <summary>
				/// Field values keyed by integer position; SortedList keeps them ordered by that
				/// key.
				/// </summary>
				internal SortedList<int, object> data;
			}
			/// <summary>
			/// Field name to content; the binder redirects the serialized Dictionary type to this
			/// closed generic.
			/// </summary>
			internal Dictionary<string, FieldContentA> _fields;
			internal Guid _databaseID = Guid.Empty;
			internal Guid _reportID = Guid.Empty;
			internal string _reportType = string.Empty;
			internal string _reportSection = string.Empty;
		}

		/// <summary>
		/// The one connection used by every command here; Dispose sets it to null, after which any
		/// member that touches it throws.
		/// </summary>
		private FbConnection _connection = null;

		#region SQL structure strings

		/// <summary>
		/// Fills in table_name which is case sensitive with the string 'table_name', returns 0|1
		/// </summary>
		private const string SQL_CheckTableExists = "SELECT COUNT(*) FROM ( SELECT * FROM rdb$relations WHERE rdb$relation_name = @table_name )";
		/// <summary>
		/// Callers pass upper-case names because Firebird records unquoted identifiers in upper
		/// case in the rdb$ system tables.
		/// </summary>
		private const string SQL_CheckFieldExists = "SELECT COUNT(*) FROM ( SELECT * FROM rdb$relation_fields WHERE rdb$relation_name = @table_name AND rdb$field_name = @field_name)";

		/// <summary>
		/// One row per report section: the primary key is (report_id, report_section), GUIDs are
		/// stored as 16 raw bytes, data holds the compressed blob and styleID holds a per-report
		/// override style or NULL.
		/// </summary>
		private const string SQL_CreateMainTable = @"CREATE TABLE STORAGE (" +
			" report_id CHAR(16) CHARACTER SET OCTETS NOT NULL, " +
			"database_id CHAR(16) CHARACTER SET OCTETS NOT NULL, " +
			"report_type VARCHAR(32), " +
			"report_section VARCHAR(32), " +
			"styleID  CHAR(16) CHARACTER SET OCTETS, " +
			"data BLOB, " +
			"CONSTRAINT main_key PRIMARY KEY (report_id, report_section) )";

		/// <summary>
		/// Holds a single row; BACKUP_INTERVAL is a TIMESTAMP that encodes a duration as ticks
		/// counted from DateTime.MinValue, decoded by DatabaseBackupInterval.
		/// </summary>
		private const string SQL_CreateInfoTable = @"CREATE TABLE DATABASE_INFO ( version INTEGER , LAST_BACKUP TIMESTAMP, BACKUP_INTERVAL TIMESTAMP)";

		private const string SQL_DeleteDBVersion = @"DELETE * FROM DATABASE_INFO";
		private const string SQL_InsertDBVersion = @"INSERT INTO DATABASE_INFO ( version, LAST_BACKUP, BACKUP_INTERVAL ) VALUES (@db_version, @LAST_BACKUP, @BACKUP_INTERVAL )";
		private const string SQL_ExtractDBVersion = @"SELECT DISTINCT version FROM DATABASE_INFO";

		private const string SQL_RecordExists = @"SELECT COUNT(*) FROM ( SELECT report_id FROM STORAGE WHERE report_id = @report_id AND report_section = @report_section)";
		private const string SQL_RetrieveReport = @"SELECT data FROM STORAGE WHERE report_id = @report_id AND report_section = @report_section";
		private const string SQL_UpdateReport = @"UPDATE STORAGE SET data = @data WHERE report_id = @report_id AND report_section = @report_section";
		private const string SQL_InsertReport = @"INSERT INTO STORAGE (report_id, database_id, report_type, report_section, data) VALUES (@report_id, @database_id, @report_type, @report_section, @data)";
		/// <summary>
		/// Keyed on report_id only, so it removes every section of the report in one statement.
		/// </summary>
		private const string SQL_DeleteReport = @"DELETE FROM STORAGE WHERE report_id = @report_id";
		private const string SQL_RetrieveIDs = @"SELECT DISTINCT report_id FROM STORAGE WHERE report_type = @report_type ";

		private const string SQL_CreateBlankTable = "CREATE TABLE @table_name (report_id CHAR(16) CHARACTER SET OCTETS NOT NULL)";
		private const string SQL_RetrieveTableFields = "SELECT RDB$FIELD_NAME FROM RDB$RELATION_FIELDS WHERE RDB$RELATION_NAME=@table_name";

		private const string SQL_DeleteSubReport = @"DELETE FROM @table_name WHERE report_id = @report_id";
		private const string SQL_InsertSubReport = @"INSERT INTO @table_name (report_id @field_names) VALUES (@report_id @field_values)";

		/// <summary>
		/// "WHERE 1=1" lets every extra condition be appended with a leading AND.
		/// </summary>
		private const string SQL_RetrieveFilteredIDs = @"SELECT DISTINCT storage.report_id FROM storage INNER JOIN @table_name ON Storage.REPORT_ID=@table_name.report_id WHERE 1=1 ";
		/// <summary>
		/// Ends in WHERE, so the caller must append at least one condition for the statement to
		/// parse.
		/// </summary>
		private const string SQL_RetrieveFilteredSections = @"SELECT storage.report_id, storage.report_section, storage.data FROM storage INNER JOIN @table_name ON Storage.report_id=@table_name.report_id WHERE ";
		private const string SQL_RetrieveUnFilteredSections = @"SELECT storage.report_id, storage.report_section, storage.data FROM storage WHERE";

		private const string SQL_RetrieveReportName = @"SELECT DISTINCT report_type FROM storage WHERE report_id=@report_id";
		private const string SQL_RetrieveReportSections = @"SELECT DISTINCT report_section FROM storage WHERE report_id=@report_id";
		private const string SQL_RetrieveReportDatabaseID = @"SELECT DISTINCT  database_id FROM storage WHERE report_id = @report_id";

		private const string SQL_CreateStylesTable = @"CREATE TABLE STYLES (styleID CHAR(16) CHARACTER SET OCTETS NOT NULL, priority INTEGER, condition VARCHAR(128), description VARCHAR(128), report_type VARCHAR(32), isSummary INTEGER, styleData BLOB, CONSTRAINT style_key PRIMARY KEY (styleID) )";
		private const string SQL_InsertStyle = @"INSERT INTO styles (styleID, priority, condition, description, report_type, isSummary, styleData) VALUES ( @styleID, @priority, @condition,  @description, @reportType, @isSummary, @styleData)";
		private const string SQL_RemoveReportStyle = @"UPDATE STORAGE SET StyleID = NULL WHERE styleID = @styleID ";
		private const string SQL_RemoveStyle = @"DELETE FROM styles WHERE styleID = @styleID";
		private const string SQL_SetStyle = @"UPDATE styles SET styleData = @styleData WHERE styleID = @styleID";
		private const string SQL_GetStyle = @"SELECT styleData FROM styles WHERE styleID = @styleID";
		private const string SQL_GetStyleList = @"SELECT * FROM STYLES WHERE isSummary = @isSummary";
		private const string SQL_SetReportStyle = @"UPDATE STORAGE SET styleID = @styleID WHERE report_id = @report_id";
		private const string SQL_GetStyleDescription = @"SELECT description FROM styles WHERE styleID = @styleID";
		private const string SQL_SetStyleDescription = @"UPDATE styles SET description = @description WHERE styleID = @styleID";
		private const string SQL_GetStyleFilter = @"SELECT condition FROM styles WHERE styleID = @styleID";
		private const string SQL_GetReportStyleID = @"SELECT FIRST 1 styleID, report_type FROM storage WHERE report_id = @report_id";
		private const string SQL_GetReportStylePart1 = @"SELECT styleID, priority, condition FROM styles WHERE report_type = @report_type AND isSummary = @isSummary";
		/// <summary>
		/// Format template filled by GetReportStyleID and GetStyleApplicableIDList: {0} is the
		/// style's index in the caller's id list, {1} its priority, {2} the side table and {3} the
		/// style's stored condition inserted verbatim, so a row comes back only when the condition
		/// holds for the report.
		/// </summary>
		private const string SQL_GetReportStylePart2 = @" SELECT {0} as StyleEntry, {1} as mPriority FROM {2} WHERE {3} AND report_id = @report_id ";
		private const string SQL_StyleConditionExists = @" SELECT COUNT (*) (SELECT 1 FROM styles WHERE condition=@condition)";
		/// <summary>
		/// Joins STORAGE to a per-type side table so filters can refer to its key columns.
		/// </summary>
		private const string SQL_InnerJoin = @" INNER JOIN @table_name ON Storage.REPORT_ID=@table_name.report_id ";
		private const string SQL_RetrieveIDCustom = @"SELECT DISTINCT STORAGE.report_id FROM STORAGE";
		private const string SQL_GetHardcodedReportStyleID = @"SELECT FIRST 1 styleID FROM storage WHERE report_id = @report_id";
		private const string SQL_ClearReportStyle = @"DELETE FROM STYLES WHERE StyleID = @StyleID";
		private const string SQL_GetStylePriority = @"SELECT priority FROM styles WHERE styleID = @styleID";
		/// <summary>
		/// Lists every report that carries an override style, read by GetStyleOverrideList.
		/// </summary>
		private const string SQL_GetStyleOverrideList = @"SELECT DISTINCT styleID, report_id  FROM STORAGE WHERE styleID IS NOT NULL";

		#endregion

		#region Structure Class

		/// <summary>
		/// Builds one parenthesised group of SQL conditions joined by a single operator, and
		/// collects the FbParameters those conditions need so they can be added to the final
		/// command in one call.
		/// </summary>
		class SqlCommand
		{
			/// <summary>
			/// Text placed before the group, such as "WHERE"; empty means a bare group that is
			/// nested inside another.
			/// </summary>
			private string _prefix = string.Empty;
			private string _condition = string.Empty;
			/// <summary>
			/// Condition fragments in the order added; GenerateSQL joins them with _condition.
			/// </summary>
			private List<string> _params = new List<string>();

			/// <summary>
			/// The parameters to pass to firebird sequentially.
			/// </summary>
			public List<FbParameter> Parameters = new List<FbParameter>();

			/// <summary>
			/// Initializes a new instance of the <see cref="FirebirdDatabaseLayer+SqlCommand"/> class.
			/// </summary>
			/// <param name="prefix">
			/// A <see cref="System.String"/>
			/// </param>
			/// <param name="conditionText">
			/// A <see cref="System.String"/> the filter type being applied.
			/// </param>
			public SqlCommand(string prefix, string conditionText)
			{
				_prefix = prefix;
				// A null or empty operator means AND; otherwise it is trimmed, upper-cased and
				// padded, so "or" becomes " OR ".
				_condition = string.IsNullOrEmpty(conditionText) ? " AND " : string.Format(" {0} ", conditionText.ToUpper().Trim());
			}

			/// <summary>
			/// Adds an SQL condition to the internal buffer.
			/// </summary>
			/// <param name="sObject">
			/// A <see cref="FirebirdDatabaseLayer+SqlCommand"/>
			/// </param>
			public void Add(SqlCommand sObject)
			{
				// Nests another builder's group as one fragment and takes over its parameters; a
				// group with no fragments yields an empty string and is skipped along with its
				// parameters.
				if(!string.IsNullOrEmpty(sObject.GenerateSQL()))
				{
					_params.Add(sObject.GenerateSQL());
					Parameters.AddRange(sObject.Parameters);
				}
			}

			/// <summary>
			/// Adds an SQL condition to the internal buffer.
			/// </summary>
			/// <param name="newText">
			/// A <see cref="System.String"/>
			/// </param>
			public void Add(string newText)
			{
				// Adds literal SQL with no parameters, such as a caller-supplied filter, exactly
				// as given.
				if(!string.IsNullOrEmpty(newText))
				{
					_params.Add(newText);
				}
			}

			/// <summary>
			/// Adds an SQL condition to the internal buffer.
			/// </summary>
			/// <param name="newText">
			/// A <see cref="System.String"/>
			/// </param>
			/// <param name="replaceText">
			/// A <see cref="System.String"/>
			/// </param>
			/// <param name="dType">
			/// A <see cref="FbDbType"/>
			/// </param>
			/// <param name="value">
			/// A <see cref="System.Object"/>
			/// </param>
			public void Add(string newText, string replaceText, FbDbType dType, object value)
			{
				if(!string.IsNullOrEmpty(newText))
				{
					// GetRandomFileName gives a random eight-character name plus extension, so
					// stripping the extension yields a fresh parameter name each time; this lets
					// the same placeholder, such as report_type for several report types, appear
					// many times with distinct bindings.
					string pName = "@" + Path.GetFileNameWithoutExtension(Path.GetRandomFileName());

					// Every "@"+replaceText in the fragment is renamed, so
					// "report_type=@report_type" might become "report_type=@k3x9q2ab", bound to a
					// parameter of that name with the given type and value.
					_params.Add(newText.Replace("@" + replaceText, pName));
					FbParameter fbp = new FbParameter(pName, dType);
					fbp.Value = value;
					Parameters.Add(fbp);
				}
			}

			/// <summary>
			/// Generates the SQL sequence.
			/// </summary>
			/// <returns>
			/// Returns the full text of the sequence, prefixed correctly.
			/// </returns>
			public string GenerateSQL()
			{
				// No fragments gives an empty string, which Add(SqlCommand) uses to drop the group
				// and LoadReportIDMultiFiltered uses to omit the WHERE clause entirely.
				if(_params.Count == 0)
				{
					return string.Empty;
				}

				if(string.IsNullOrEmpty(_prefix))
				{
					// Example: an OR group with two type fragments gives " ( report_type=@p1 OR
					// report_type=@p2 ) ", which then becomes a single fragment of the outer
					// group.
					return string.Format(" ( {0} ) ", string.Join(_condition, _params.ToArray()));
				}

				// Example: prefix WHERE with that group plus a filter x gives " WHERE (  (
				// report_type=@p1 OR report_type=@p2 )  AND x ) ".
				return string.Format(" {0} ( {1} ) ", _prefix, string.Join(_condition, _params.ToArray()));
			}

		}

		#endregion

		#region Public functions

		/// <summary>
		/// Initializes a new instance of the <see cref="Telveria.ReportingFramework.FirebirdDatabaseLayer"/> class.
		/// </summary>
		/// <param name='settings'>
		/// A list of connection parameters.
		/// </param>
		/// <exception cref='FbException'>
		/// Thrown when there is an internal databse connection error.
		/// </exception>
		internal FirebirdDatabaseLayer(IDALSettings settings)
			: base()
		{
			// Every key enumerated from settings is copied into the connection string builder with
			// its value, so the settings decide the server, file and credentials.
			FbConnectionStringBuilder sb = new FbConnectionStringBuilder();
			foreach(string s in settings)
			{
				sb.Add(s, settings[s]);
			}

			_connection = new FbConnection(sb.ToString());

			try
			{
				// Opening here makes a missing database surface as an FbException that the catch
				// below can act on.
				_connection.Open();
			}
			catch(FbException e)
			{
				int errC = e.ErrorCode;
				// Only error code 335544344 is handled: the database is created from the same
				// connection string, a dialog showing the database path is shown, and the
				// connection is opened again; every other FbException is rethrown.
				switch(errC)
				{
				case 335544344:
					//Create Database
					FbConnection.CreateDatabase(sb.ToString());
					#region grafic
					frmWarnCreateDb frm = new frmWarnCreateDb();
					frm.TopLevel = true;
					frm.TopMost = true;

					frm.setPath(sb.Database);
					// ShowDialog blocks, so construction does not finish until the user closes the
					// dialog.
					frm.ShowDialog();
					#endregion
					_connection.Open();
					break;
				default:
					throw e;
				}
			}

			#region Verify DB Tables Exist
			// DATABASE_INFO is checked first so that a new database gets version DB_VERSION and an
			// older one is migrated before the other tables are looked at.
			using(FbCommand checkTableExists = new FbCommand(SQL_CheckTableExists, _connection))
			{
				checkTableExists.Parameters.Add("@table_name", FbDbType.VarChar).Value = "DATABASE_INFO";
				// A missing table is created with one row: version DB_VERSION, LAST_BACKUP from
				// DateTime.MinValue, and BACKUP_INTERVAL as a DateTime seven days past
				// DateTime.MinValue, which the interval getter reads back as seven days.
				if(Convert.ToInt32(checkTableExists.ExecuteScalar()) == 0)
				{
					using(FbCommand createTable = new FbCommand(SQL_CreateInfoTable, _connection))
					{
						createTable.ExecuteNonQuery();
					}

					using(FbCommand addTableVersion = new FbCommand(SQL_InsertDBVersion, _connection))
					{
						addTableVersion.Parameters.Add("@db_version", FbDbType.Integer).Value = DB_VERSION;
						addTableVersion.Parameters.Add("@LAST_BACKUP", FbDbType.TimeStamp).Value = DateTime.MinValue.ToUniversalTime();
						addTableVersion.Parameters.Add("@BACKUP_INTERVAL", FbDbType.TimeStamp).Value = new DateTime(TimeSpan.FromDays(7).Ticks);
						addTableVersion.ExecuteNonQuery();
					}
				}
				else
				{
					using(FbCommand getTableVersion = new FbCommand(SQL_ExtractDBVersion, _connection))
					{
						// Stays -1 when DATABASE_INFO has no rows; -1 is below DB_VERSION and
						// matches no case below, so an empty table ends in the
						// NotImplementedException.
						int currentVersion = -1;
						using(FbDataReader fbr = getTableVersion.ExecuteReader())
						{
							if(fbr.HasRows)
							{
								fbr.Read();
								currentVersion = fbr.GetInt32(0);
							}
						}

						// A database written by a newer schema is refused rather than opened.
						if(currentVersion > DB_VERSION)
						{
							throw new Exception(string.Format("The database is of a new version {0} instead of {1}, Please update your software", currentVersion, DB_VERSION));
						}
						else if(currentVersion < DB_VERSION)
						{
							// Defaults written during migration when the old columns are missing
							// or NULL: MinValue meaning no backup yet, and a seven-day interval.
							DateTime lastBackup = DateTime.MinValue;
							TimeSpan interval = TimeSpan.FromDays(7);
							switch(currentVersion)
							{
							// Version 0 has neither backup column, so both are added as TIMESTAMP,
							// filled with the defaults and the version raised to 2.
							case 0: // Migrate to version 2
								using(FbCommand execTable = new FbCommand(string.Empty, _connection))
								{
									execTable.CommandText = "ALTER TABLE DATABASE_INFO ADD LAST_BACKUP TIMESTAMP";
									execTable.ExecuteNonQuery();
									execTable.CommandText = "ALTER TABLE DATABASE_INFO ADD BACKUP_INTERVAL TIMESTAMP";
									execTable.ExecuteNonQuery();

									// Update the values
									execTable.CommandText = "UPDATE DATABASE_INFO SET LAST_BACKUP = @LAST_BACKUP";
									execTable.Parameters.Add(execTable.CreateParameter());
									execTable.Parameters[0].ParameterName = "@LAST_BACKUP";
									execTable.Parameters[0].DbType = DbType.DateTime;
									execTable.Parameters[0].Value = lastBackup.ToUniversalTime();
									execTable.ExecuteNonQuery();

									execTable.CommandText = "UPDATE DATABASE_INFO SET BACKUP_INTERVAL = @BACKUP_INTERVAL";
									execTable.Parameters.Add(execTable.CreateParameter());
									execTable.Parameters[0].ParameterName = "@BACKUP_INTERVAL";
									execTable.Parameters[0].DbType = DbType.DateTime;
									execTable.Parameters[0].Value = new DateTime(interval.Ticks);
									execTable.ExecuteNonQuery();

									execTable.CommandText = "UPDATE DATABASE_INFO SET version = 2";
									execTable.ExecuteNonQuery();
								}
								break;
							// Version 1 kept both values as integers: LAST_BACKUP as a Windows
							// file time and BACKUP_INTERVAL as ticks. They are read, the columns
							// are dropped and re-created as TIMESTAMP, and the converted values
							// are written back.
							case 1: // Migrate to version 2
								using(FbCommand execTable = new FbCommand(string.Empty, _connection))
								{
									if(FieldExists("DATABASE_INFO", "LAST_BACKUP "))
									{
										execTable.CommandText = "SELECT LAST_BACKUP FROM DATABASE_INFO";
										using(FbDataReader fbr = execTable.ExecuteReader())
										{
											if(fbr.HasRows)
											{
												fbr.Read();
												if(!fbr.IsDBNull(0))
												{
													// FromFileTimeUtc reads the integer as
													// 100-nanosecond intervals since 1601 UTC.
													lastBackup = DateTime.FromFileTimeUtc(fbr.GetInt64(0));
												}
											}
										}
									}
									if(FieldExists("DATABASE_INFO", "BACKUP_INTERVAL "))
									{
										execTable.CommandText = "SELECT BACKUP_INTERVAL FROM DATABASE_INFO";
										using(FbDataReader fbr = execTable.ExecuteReader())
										{
											if(fbr.HasRows)
											{
												fbr.Read();
												if(!fbr.IsDBNull(0))
												{
													// The integer is read as TimeSpan ticks; for example
													// 6,048,000,000,000 ticks is seven days.
													interval = TimeSpan.FromTicks(fbr.GetInt64(0));
												}
											}
										}
									}

									// Remove incorrect fields
									execTable.CommandText = "ALTER TABLE DATABASE_INFO DROP LAST_BACKUP";
									// Both columns are dropped and added back so that the values
									// read above can be stored as TIMESTAMP.
									execTable.ExecuteNonQuery();
									execTable.CommandText = "ALTER TABLE DATABASE_INFO DROP BACKUP_INTERVAL";
									execTable.ExecuteNonQuery();

									// Now Add tables which are correct
									execTable.CommandText = "ALTER TABLE DATABASE_INFO ADD LAST_BACKUP TIMESTAMP";
									execTable.ExecuteNonQuery();
									execTable.CommandText = "ALTER TABLE DATABASE_INFO ADD BACKUP_INTERVAL TIMESTAMP";
									execTable.ExecuteNonQuery();

									// Update the values
									execTable.CommandText = "UPDATE DATABASE_INFO SET LAST_BACKUP = @LAST_BACKUP";
									execTable.Parameters.Add(execTable.CreateParameter());
									execTable.Parameters[0].ParameterName = "@LAST_BACKUP";
									execTable.Parameters[0].DbType = DbType.DateTime;
									execTable.Parameters[0].Value = lastBackup.ToUniversalTime();
									execTable.ExecuteNonQuery();

									execTable.CommandText = "UPDATE DATABASE_INFO SET BACKUP_INTERVAL = @BACKUP_INTERVAL";
									execTable.Parameters.Add(execTable.CreateParameter());
									execTable.Parameters[0].ParameterName = "@BACKUP_INTERVAL";
									execTable.Parameters[0].DbType = DbType.DateTime;
									execTable.Parameters[0].Value = new DateTime(interval.Ticks);
									execTable.ExecuteNonQuery();

									execTable.CommandText = "UPDATE DATABASE_INFO SET version = 2";
									execTable.ExecuteNonQuery();
								}
								break;

							default:
								// Reached by any version below DB_VERSION other than 0 and 1,
								// including the -1 from an empty table.
								throw new NotImplementedException(string.Format("No conversion from database {0} to {1} exists", currentVersion, DB_VERSION));
							}
						}
					}
				}
			}
			#endregion

			#region ensure tables exist
			// Checked after the version step, so both new and migrated databases end up with
			// STORAGE and STYLES.
			using(FbCommand checkTableExists = new FbCommand(SQL_CheckTableExists, _connection))
			{
				checkTableExists.Parameters.Add("@table_name", FbDbType.VarChar).Value = "STORAGE";
				if(Convert.ToInt32(checkTableExists.ExecuteScalar()) == 0)
				{
					using(FbCommand createTable = new FbCommand(SQL_CreateMainTable, _connection))
					{
						createTable.ExecuteNonQuery();
					}
				}
			}
			#endregion

			#region ensure table info tables exist
			using(FbCommand checkTableExists = new FbCommand(SQL_CheckTableExists, _connection))
			{
				checkTableExists.Parameters.Add("@table_name", FbDbType.VarChar).Value = "STYLES";
				if(Convert.ToInt32(checkTableExists.ExecuteScalar()) == 0)
				{
					using(FbCommand createTable = new FbCommand(SQL_CreateStylesTable, _connection))
					{
						createTable.ExecuteNonQuery();
					}
				}
			}
			#endregion
		}

		/// <summary>
		/// Destructor.
		/// </summary>
		~FirebirdDatabaseLayer()
		{
			// Closes and disposes the connection when the object is collected without an explicit
			// Dispose.
			if(_connection != null)
			{
				_connection.Close();
				_connection.Dispose();
			}
			((IDisposable)this).Dispose();
		}

		/// <summary>
		/// Releases the database.
		/// </summary>
		void IDisposable.Dispose()
		{
			// Explicit interface implementation, so callers reach it only through IDisposable or a
			// using block; the null check makes a second call do nothing.
			if(_connection != null)
			{
				_connection.Close();
				_connection = null;
			}
		}
		
		/// <summary>
		/// Generates a unqiue id.
		/// </summary>
		/// <param name='report_section'>
		/// The report section.
		/// </param>
		/// <returns>
		/// The unique id.
		/// </returns>
		private Guid GenerateNewID(string report_section)
		{
			// Draws GUIDs until no STORAGE row has that id with this section; uniqueness is
			// checked for this section only, not across all sections.
			Guid id = Guid.Empty;
			do
			{
				id = Guid.NewGuid();
			} while(ReportExistsInDB(id, report_section));
			return id;
		}


		/// <summary>
		/// Verifies a report exists in the database.
		/// </summary>
		/// <param name='report_id'>
		/// An id.
		/// </param>
		/// <param name='report_section'>
		/// The name of the section of a report to test for.
		/// </param>
		/// <returns>
		/// True if the id and section given is present.
		/// </returns>
		private bool ReportExistsInDB(Guid report_id, string report_section)
		{
			// Reopens the connection if it was closed, for example by DisconnectDB.
			if(_connection.State != ConnectionState.Open)
			{
				_connection.Open();
			}
			using(FbCommand sqlRecordExists = new FbCommand(SQL_RecordExists, _connection))
			{
				sqlRecordExists.Parameters.Add("@report_id", FbDbType.Guid).Value = report_id;
				sqlRecordExists.Parameters.Add("@report_section", FbDbType.VarChar).Value = report_section;
				// The COUNT(*) result is converted to an int; any nonzero count means the (id,
				// section) pair exists.
				return Convert.ToInt32(sqlRecordExists.ExecuteScalar()) != 0;
			}
		}
		/// <summary>
		/// Redirects calls to 2003 assembly.
		/// </summary>
		/// <param name='sender'>
		/// Who sends the request.
		/// </param>
		/// <param name='args'>
		/// The event args sent.
		/// </param>
		/// <returns>
		/// Returns the correct assembly.
		/// </returns>
		static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
		{
			const string SAssemblyName = "Telveria.ReportingFramework";

			// Any requested assembly whose name contains the framework name, whatever its version,
			// resolves to the running assembly; other names get null, so this handler supplies
			// nothing for them.
			if(args.Name.IndexOf(SAssemblyName) != -1)
			{
				return Assembly.GetExecutingAssembly();
			}

			return null;
		}
		
		/// <summary>
		/// Ensures a table exists in the database.
		/// The table is created if required.
		/// </summary>
		/// <param name='tableName'>
		/// Table name.
		/// </param>
		private void EnsureTableExists(string tableName)
		{
			using(FbCommand checkTableExists = new FbCommand(SQL_CheckTableExists, _connection))
			{
				// The lookup uses the upper-case name, while CREATE TABLE below uses the name
				// unquoted, which Firebird folds to upper case, so the check and the created table
				// agree.
				checkTableExists.Parameters.Add("@table_name", FbDbType.VarChar).Value = tableName.ToUpper();
				if(Convert.ToInt32(checkTableExists.ExecuteScalar()) == 0)
				{
					string sql = SQL_CreateBlankTable.Replace("@table_name", tableName);
					using(FbCommand createTable = new FbCommand(sql, _connection))
					{
						createTable.ExecuteNonQuery();
					}
				}
			}
		}
		
		/// <summary>
		/// Writes a report to the database.
		/// </summary>
		/// <param name='storageContent'>
		/// The storage content.
		/// </param>
		/// <param name='reportData'>
		/// The report data.
		/// </param>
		private void WriteReport(object storageContent, IReportBaseInternal reportData)
		{
			// Type and section are lower-cased before they are stored, so anything that looks them
			// up by text must lower-case too, as LoadReportSection does.
			Guid databaseID = reportData.DatabaseID;
			Guid reportID = reportData.ReportID;
			string reportType = reportData.ReportType.ToLower();
			string reportSection = reportData.ReportSection.ToLower();

			// Only the "key" section maintains the per-type side table; other sections go straight
			// to the STORAGE upsert below.
			if(reportSection.ToLower() == "key")
			{
				EnsureTableExists(reportType);

				#region update the table with changed columns
				// Reads the side table's current columns so that only missing key columns are
				// added; columns are never dropped or retyped.
				using(FbCommand retrieveFields = new FbCommand(SQL_RetrieveTableFields, _connection))
				{
					retrieveFields.Parameters.Add("@table_name", FbDbType.VarChar).Value = reportType.ToUpper();

					List<string> fields = new List<string>();
					string sql = string.Empty;
					using(FbDataReader fbr = retrieveFields.ExecuteReader())
					{
						if(fbr.HasRows)
						{
							while(fbr.Read())
							{
								// Names are lower-cased and trimmed so they compare equal to the
								// lower-cased key names.
								fields.Add(Convert.ToString(fbr.GetString(0)).ToLower().Trim());
							}
						}
					}
					// GetKeys returns key names separated by commas; they are not trimmed, so
					// spaces around a name become part of it.
					string[] keyNames = reportData.GetKeys().Split(new char[] { ',' });
					foreach(string key in keyNames)
					{
						if(!fields.Contains(key.ToLower()))
						{
							string typeName = string.Empty;
							object value = ((IReportBase)reportData)[key];
							// Type lookup is case-insensitive and returns null instead of
							// throwing; GetTypeCode(null) is TypeCode.Empty, which falls into the
							// INTEGER branch.
							Type cType = Type.GetType(((IReportBase)reportData).GetType(key), false, true);
							TypeCode tc = Type.GetTypeCode(cType);
							// Column type by type code: String becomes VARCHAR(32), DateTime
							// becomes TIMESTAMP, Single and Double become DOUBLE PRECISION, and
							// every other code becomes INTEGER.
							if(tc == TypeCode.String)
							{
								typeName = "VARCHAR(32)";
							}
							else if(tc == TypeCode.DateTime)
							{
								typeName = "TIMESTAMP";
							}
							else if(tc == TypeCode.Single || tc == TypeCode.Double)
							{
								typeName = "DOUBLE PRECISION";
							}
							else
							{
								typeName = "INTEGER";
							}
							// Joins the clauses with commas. For example, missing keys a (string)
							// and b (double) give " ADD a VARCHAR(32) , ADD b DOUBLE PRECISION ",
							// which becomes one ALTER TABLE statement.
							sql += string.Format("{2} ADD {0} {1} ", key, typeName, sql == string.Empty ? "" : ",");
						}
					}
					if(sql != string.Empty)
					{
						// Reuses the lookup command by replacing its text.
						retrieveFields.CommandText = string.Format("ALTER TABLE {0} {1}", reportType, sql);
						retrieveFields.ExecuteNonQuery();
					}
				}
				#endregion

				#region Delete the old entry from the subtable
				// The report's old side-table row is deleted before the new one is inserted, so
				// each report has at most one row per type table.
				using(FbCommand deleteSubReport = new FbCommand(SQL_DeleteSubReport.Replace("@table_name", reportType), _connection))
				{
					deleteSubReport.Parameters.Add("@report_id", FbDbType.Guid).Value = reportID;

					deleteSubReport.ExecuteNonQuery();
				}
				#endregion

				#region Insert new values to the subtable
				string fieldNames = string.Empty;
				string fieldValues = string.Empty;
				string fieldNamesValues = string.Empty;

				string[] keys = reportData.GetKeys().Split(new char[] { ',' });
				foreach(string key in keys)
				{
					// For keys "name,size" this builds ",name,size" and ", @name, @size", giving
					// INSERT INTO type (report_id ,name,size) VALUES (@report_id , @name, @size).
					fieldNames += "," + key;
					fieldValues += ", @" + key;
				}
				fieldNamesValues = SQL_InsertSubReport
					.Replace("@field_names", fieldNames)
						.Replace("@field_values", fieldValues);

				using(FbCommand sqlInsertSubReport = new FbCommand(fieldNamesValues.Replace("@table_name", reportType), _connection))
				{
					sqlInsertSubReport.Parameters.Add("@report_id", FbDbType.Guid).Value = reportID;

					// Each parameter's FbDbType follows the same type-code mapping used for the
					// column types above, so values line up with the columns created for them.
					keys = reportData.GetKeys().Split(new char[] { ',' });
					foreach(string key in keys)
					{
						object value = ((IReportBase)reportData)[key];
						Type cType = Type.GetType(((IReportBase)reportData).GetType(key), false, true);

						TypeCode tc = Type.GetTypeCode(cType);

						if(tc == TypeCode.String)
						{
							sqlInsertSubReport.Parameters.Add("@" + key, FbDbType.VarChar).Value = Convert.ToString(value);
						}
						else if(tc == TypeCode.DateTime)
						{
							sqlInsertSubReport.Parameters.Add("@" + key, FbDbType.TimeStamp).Value = Convert.ToDateTime(value);
						}
						else if(tc == TypeCode.Single || tc == TypeCode.Double)
						{
							sqlInsertSubReport.Parameters.Add("@" + key, FbDbType.Double).Value = Convert.ToDouble(value);
						}
						else
						{
							sqlInsertSubReport.Parameters.Add("@" + key, FbDbType.Integer).Value = ConvertExtend.ToInt32(value);
						}

					}
					sqlInsertSubReport.ExecuteNonQuery();
				}
				#endregion
			}

			#region store into database
			// Updates when the (id, section) row already exists and inserts otherwise; the update
			// changes only data, so database_id and report_type keep the values from the first
			// insert.
			using(FbCommand sqlExecuteStore =
				new FbCommand(ReportExistsInDB(reportID, reportSection) ? SQL_UpdateReport : SQL_InsertReport, _connection))
			{
				sqlExecuteStore.Parameters.Add("@report_id", FbDbType.Guid).Value = reportID;
				sqlExecuteStore.Parameters.Add("@database_id", FbDbType.Guid).Value = databaseID;
				sqlExecuteStore.Parameters.Add("@report_type", FbDbType.VarChar).Value = reportType;
				sqlExecuteStore.Parameters.Add("@report_section", FbDbType.VarChar).Value = reportSection;
				sqlExecuteStore.Parameters.Add("@data", FbDbType.Binary).Value = storageContent;
				sqlExecuteStore.ExecuteNonQuery();
			}
			#endregion

		}
		
		/// <summary>
		/// Deletes a report from the database.
		/// </summary>
		/// <param name='reportID'>
		/// The unqiue id of the report
		/// </param>
		void IDatabaseAccessLayer.DeleteReport(Guid reportID)
		{
			if(_connection.State != ConnectionState.Open)
			{
				_connection.Open();
			}
			// The report type is looked up before anything is deleted, because it comes from the
			// STORAGE rows that the final delete removes.
			string reportType = ((IDatabaseAccessLayer)this).GetReportTypeName(reportID);

			using(FbCommand checkTableExists = new FbCommand(SQL_CheckTableExists, _connection))
			{
				checkTableExists.Parameters.Add("@table_name", FbDbType.VarChar).Value = reportType.ToUpper();
				// The side-table delete runs only when a table for that type exists, since reports
				// that never had a "key" section may have none.
				if(Convert.ToInt32(checkTableExists.ExecuteScalar()) != 0)
				{
					using(FbCommand sqlExecuteDelete = new FbCommand(SQL_DeleteSubReport.Replace("@table_name", reportType),
						_connection))
					{
						sqlExecuteDelete.Parameters.Add("@report_id", FbDbType.Guid).Value = reportID;
						sqlExecuteDelete.ExecuteNonQuery();
					}
				}
			}

			// Removes every section of the report from STORAGE.
			using(FbCommand sqlExecuteDelete =
				new FbCommand(SQL_DeleteReport, _connection))
			{
				sqlExecuteDelete.Parameters.Add("@report_id", FbDbType.Guid).Value = reportID;
				sqlExecuteDelete.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Loads a reportID list of a report nominal.
		/// </summary>
		/// <param name='report_type'>
		/// Report type.
		/// </param>
		/// <param name='database_guid'>
		/// Database guid to query.
		/// </param>
		List<Guid> IDatabaseAccessLayer.LoadReportIDMulti(string report_type, Guid database_guid)
		{
			// The unfiltered, unordered case of LoadReportIDMultiFiltered.
			return ((IDatabaseAccessLayer)this).LoadReportIDMultiFiltered(report_type, database_guid, null, null);
		}
		
		/// <summary>
		/// Gets a report section list from the specified parameters.
		/// </summary>
		/// <param name='reportIDList'>
		/// List of ids to query from.
		/// </param>
		/// <param name='reportSections'>
		/// Section to query.
		/// </param>
		/// <returns>
		/// A list of reports of the specified sections and id list.
		/// </returns>
		SortedList<String, SortedList<Guid, IReportBase>> IDatabaseAccessLayer.LoadReportSectionMulti(List<Guid> reportIDList, string reportType, Guid databaseID, string reportSections)
		{
			SortedList<string, SortedList<Guid, IReportBase>> result = new SortedList<string, SortedList<Guid, IReportBase>>();

			if(_connection.State != ConnectionState.Open)
			{
				_connection.Open();
			}

			// Conditions are chained with FmtSQL; each call wraps its new text in parentheses and
			// joins it with the given operator.
			string sqlFilter = string.Empty;
			if(databaseID != Guid.Empty)
			{
				sqlFilter = FmtSQL(sqlFilter, "database_id = @database_id", "and");
			}
			if(!string.IsNullOrEmpty(reportType))
			{
				sqlFilter = FmtSQL(sqlFilter, "report_type = @report_type", "and");
			}

			string criteria = string.Empty;
			// One numbered parameter per id. For two ids: " ( report_id=@report_id0 )  OR (
			// report_id=@report_id1 ) ", which is then ANDed in as a single parenthesised group.
			for(int i = 0; i < reportIDList.Count; i++)
			{
				criteria = FmtSQL(criteria, string.Format("report_id=@report_id{0}", i), "or");
			}
			if(criteria != string.Empty)
			{
				sqlFilter = FmtSQL(sqlFilter, criteria, "and");
			}

			criteria = string.Empty;
			List<string> sectionNames = new List<string>();
			// Section names are trimmed and lower-cased to match stored names, and each gets an
			// empty entry up front so requested sections with no rows still appear in the result.
			foreach(string a in reportSections.Split(new Char[] { ',' }))
			{
				if(!result.ContainsKey(a.Trim().ToLower()))
				{
					result.Add(a.Trim().ToLower(), new SortedList<Guid, IReportBase>());
				}

				// Numbering uses the running count, so a repeated name gets its own parameter
				// number and the numbers stay aligned with sectionNames.
				criteria = FmtSQL(criteria, string.Format("report_section=@report_section{0}", sectionNames.Count), "or");
				sectionNames.Add(a.Trim().ToLower());
			}
			if(criteria != string.Empty)
			{
				sqlFilter = FmtSQL(sqlFilter, criteria, "and");
			}

			// An empty id list returns the empty per-section lists without querying.
			if(reportIDList.Count == 0)
			{
				return result;
			}

			// SQL_RetrieveUnFilteredSections ends in WHERE; sqlFilter is never empty here, because
			// Split always yields at least one section condition.
			using(FbCommand sqlRecordSections = new FbCommand(SQL_RetrieveUnFilteredSections + sqlFilter, _connection))
			{
				if(databaseID != Guid.Empty)
				{
					sqlRecordSections.Parameters.Add("@database_id", FbDbType.Guid).Value = databaseID;
				}
				if(!string.IsNullOrEmpty(reportType))
				{
					sqlRecordSections.Parameters.Add("@report_type", FbDbType.VarChar).Value = reportType.ToLower();
				}
				for(int i = 0; i < reportIDList.Count; i++)
				{
					sqlRecordSections.Parameters.Add("@report_id" + i, FbDbType.Guid).Value = reportIDList[i];
				}
				for(int i = 0; i < sectionNames.Count; i++)
				{
					sqlRecordSections.Parameters.Add("@report_section" + i, FbDbType.VarChar).Value = sectionNames[i];
				}

				using(FbDataReader reader = sqlRecordSections.ExecuteReader())
				{
					while(reader.Read())
					{
						Guid report_guid = reader.GetGuid(0);
						string section_name = reader.GetString(1);
						// Rows are grouped under their stored, lower-cased section name, which is
						// among the keys created above; a blob that fails to load, or that is not
						// a ReportBase, is stored as null.
						result[section_name].Add(report_guid, LoadReport(reader.GetValue(2) as byte[]) as ReportBase);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Load a report section of a specified report.
		/// </summary>
		/// <param name='reportID'>
		/// A report ID for the report to load.
		/// </param>
		/// <param name='reportSection'>
		/// A report section.
		/// </param>
		IReportBase IDatabaseAccessLayer.LoadReportSection(Guid reportID, string reportSection)
		{
			if(_connection.State != ConnectionState.Open)
			{
				_connection.Open();
			}
			using(FbCommand ReportLoad = new FbCommand(SQL_RetrieveReport, _connection))
			{
				ReportLoad.Parameters.Add("@report_id", FbDbType.Guid).Value = reportID;
				// Lower-cased to match how WriteReport stored the section.
				ReportLoad.Parameters.Add("@report_section", FbDbType.VarChar).Value = reportSection.ToLower();

				// Any failure, including no matching row (a null blob makes the MemoryStream
				// constructor throw), returns null instead of throwing.
				try
				{
					return LoadReport(ReportLoad.ExecuteScalar() as byte[]) as ReportBase;
				}
				catch
				{
					return null;
				}
			}
		}
		
		/// <summary>
		/// Sets a report section of a report.
		/// </summary>
		/// <param name='reportData'>
		/// Report data.
		/// </param>
		Guid IDatabaseAccessLayer.WriteReportSection(IReportBaseInternal reportData)
		{
			//check whether report id exists, if not generate one
			if(reportData.ReportID == Guid.Empty)
			{
				// A new id is assigned before serialization, so the stored blob carries the same
				// id as the STORAGE row and the caller receives it as the return value.
				reportData.ReportID = GenerateNewID(reportData.ReportSection.ToLower());
			}
			//compress the report
			using(MemoryStream data_stream = new MemoryStream())
			{
				// The GZipStream is disposed before ToArray so the compressed data is fully
				// flushed; MemoryStream.ToArray still works after the gzip stream has closed it.
				using(System.IO.Compression.GZipStream data_compressed = new System.IO.Compression.GZipStream(data_stream, System.IO.Compression.CompressionMode.Compress))
				{
					new BinaryFormatter().Serialize(data_compressed, reportData);
				}
				//store the report
				WriteReport(data_stream.ToArray(), reportData);
			}
			return reportData.ReportID;
		}

		/// <summary>
		/// Loads a reportID list of a report nominal with the filter and sort.
		/// </summary>
		/// <param name='reportType'>
		/// Source data.
		/// </param>
		/// <param name='databaseID'>
		/// Database guid to query.
		/// </param>
		List<Guid> IDatabaseAccessLayer.LoadReportIDMultiFiltered(string reportType, Guid databaseID, string reportFilter, string reportOrder)
		{
			List<Guid> result = new List<Guid>();

			// Outer group prefixed with WHERE and joined by AND; if nothing is added it produces
			// no text and the query returns every report id.
			SqlCommand sqlFilter = new SqlCommand("WHERE", null);
			string tableJoins = string.Empty;
			// reportOrder is inserted verbatim after ORDER BY.
			string sqlOrder = string.IsNullOrEmpty(reportOrder) ?
					string.Empty
						: string.Format(" ORDER BY {0} ", reportOrder);
			if(_connection.State != ConnectionState.Open)
			{
				_connection.Open();
			}

			if(!string.IsNullOrEmpty(reportType))
			{
				SqlCommand reportTypeCommand = new SqlCommand(null, "OR");

				string[] reportTypes = reportType.Split(new Char[] { ',' });
				// For each type the side table is created if missing so the join can run, then
				// inner-joined; with several types a report id comes back only when it has a row
				// in every listed table.
				foreach(string rt in reportTypes)
				{
					EnsureTableExists(rt);
					tableJoins += string.Format(" {0} ", SQL_InnerJoin.Replace("@table_name", rt.ToLower().Trim()));
					// Each type condition gets its own random parameter name, and the conditions
					// are ORed inside one group.
					reportTypeCommand.Add("report_type=@report_type", "report_type", FbDbType.VarChar, rt.ToLower().Trim());
				}
				sqlFilter.Add(reportTypeCommand);
			}

			if(!string.IsNullOrEmpty(reportFilter))
			{
				// The filter is inserted verbatim, so it can refer to columns of any joined side
				// table.
				sqlFilter.Add(reportFilter);
			}

			if(databaseID != Guid.Empty)
			{
				SqlCommand dbFilter = new SqlCommand(null, "OR");
				dbFilter.Add("database_id=@database_id", "database_id", FbDbType.Guid, databaseID);
				sqlFilter.Add(dbFilter);
			}

			// For example, type "sales" with no filter or database id gives: SELECT DISTINCT
			// STORAGE.report_id FROM STORAGE INNER JOIN sales ON ... WHERE (  ( report_type=@p1 )
			// ).
			string fullSql = SQL_RetrieveIDCustom + tableJoins + sqlFilter.GenerateSQL() + sqlOrder;
			using(FbCommand sqlRecordIDsOrderFilter = new FbCommand(fullSql, _connection))
			{
				sqlRecordIDsOrderFilter.Parameters.AddRange(sqlFilter.Parameters.ToArray());
				// Any failure while querying is swallowed, and the ids read so far are returned.
				try
				{
					using(FbDataReader fbr = sqlRecordIDsOrderFilter.ExecuteReader())
					{
						if(fbr.HasRows)
						{
							while(fbr.Read())
							{
								result.Add(fbr.GetGuid(0));
							}
						}
					}

				}
				catch   {}
			}

			return result;
		}

		/// <summary>
		/// Appends a condition to an SQL fragment.
		/// </summary>
		/// <param name='sqlText'>
		/// The existing SQL fragment.
		/// </param>
		/// <param name='newText'>
		/// The condition to append.
		/// </param>
		/// <param name='conditionText'>
		/// The operator joining the conditions.
		/// </param>
		private string FmtSQL(string sqlText, string newText, string conditionText)
		{
			// Example: FmtSQL("", "a", "and") gives " ( a ) ", and FmtSQL of that with "b" and
			// "or" gives " ( a )  OR ( b ) ". The whole chain is not wrapped, so callers combine
			// an OR list by passing it as one newText.
			if(sqlText != string.Empty)
			{
				return string.Format("{0} {2} ( {1} ) ", sqlText, newText, conditionText.ToUpper());
			}
			return string.Format(" ( {0} ) ", newText);
		}

		/// <summary>
		/// Loads a report section list from the specified parameters with filter.
		/// </summary>
		/// <param name='reportType'>
		/// Source data.
		/// </param>
		/// <param name='databaseID'>
		/// Database guid to query.
		/// </param>
		/// <param name='reportSections'>
		/// section names, comma delimited
		/// </param>
		/// <returns>
		/// A list of reports of the specified sections and id list.
		/// </returns>
		SortedList<string, SortedList<Guid, IReportBase>> IDatabaseAccessLayer.LoadReportSectionMultiFiltered(string reportType, Guid databaseID, string reportSections, string reportFilter)
		{
			SortedList<string, SortedList<Guid, IReportBase>> result = new SortedList<string, SortedList<Guid, IReportBase>>();

			if(_connection.State != ConnectionState.Open)
			{
				_connection.Open();
			}
			// Null filter and type are treated as empty so the comparisons below need no null
			// checks.
			if(reportFilter == null)
			{
				reportFilter = string.Empty;
			}
			if(reportType == null)
			{
				reportType = string.Empty;
			}

			string sql = string.Empty;
			string sqlFilter = string.Empty;
			// With a filter, STORAGE is joined to the side table named by reportType, which is
			// created first if missing; without one, only STORAGE is queried.
			if(reportFilter != string.Empty)
			{
				sql = SQL_RetrieveFilteredSections.Replace("@table_name", reportType);

				sqlFilter = FmtSQL(sqlFilter, reportFilter, "and");

				EnsureTableExists(reportType);
			}
			else
			{
				sql = SQL_RetrieveUnFilteredSections;
				sqlFilter = sqlFilter ?? "";
			}
			if(databaseID != Guid.Empty)
			{
				sqlFilter = FmtSQL(sqlFilter, "database_id = @database_id", "and");
			}
			if(reportType != string.Empty)
			{
				sqlFilter = FmtSQL(sqlFilter, "report_type = @report_type", "and");
			}

			string criteria = string.Empty;
			List<string> sectionNames = new List<string>();
			// Names are trimmed but not lower-cased, so they match stored sections only when given
			// in lower case; a returned section that is not a key makes the indexer below throw,
			// and the catch ends the read there.
			string[] criterias = reportSections.Split(new Char[] { ',' });
			foreach(string a in criterias)
			{
				if(!result.ContainsKey(a.Trim()))
				{
					result.Add(a.Trim(), new SortedList<Guid, IReportBase>());
				}

				criteria = FmtSQL(criteria, string.Format("report_section=@report_section{0}", sectionNames.Count), "or");
				sectionNames.Add(a.Trim());
			}
			if(criteria != string.Empty)
			{
				sqlFilter = FmtSQL(sqlFilter, criteria, "and");
			}

			sql += sqlFilter;

			using(FbCommand sqlRecordIDsOrderFilter = new FbCommand(sql, _connection))
			{
				try
				{
					// @report_type and @database_id are added even when their conditions were left
					// out of the SQL.
					sqlRecordIDsOrderFilter.Parameters.Add("@report_type", FbDbType.VarChar).Value = reportType;
					sqlRecordIDsOrderFilter.Parameters.Add("@database_id", FbDbType.Guid).Value = databaseID;
					for(int i = 0; i < sectionNames.Count; i++)
					{
						sqlRecordIDsOrderFilter.Parameters.Add("@report_section" + i, FbDbType.VarChar).Value = sectionNames[i];
					}

					using(FbDataReader reader = sqlRecordIDsOrderFilter.ExecuteReader())
					{
						if(reader.HasRows)
						{
							while(reader.Read())
							{
								Guid report_guid = reader.GetGuid(0);
								string section_name = reader.GetString(1);
								ReportBase data = LoadReport(reader.GetValue(2) as byte[]) as ReportBase;
								result[section_name].Add(report_guid, data);
							}
						}
					}
				}
				catch   {}
			}
			return result;
		}

		/// <summary>
		/// Gets a combined report type name with the report id.
		/// </summary>
		/// <param name='reportID'>
		/// The report ids of the reports to query
		/// </param>
		string IDatabaseAccessLayer.GetReportTypeName(Guid reportID)
		{
			// An empty id, or a report with no STORAGE rows, gives an empty string.
			if(reportID == Guid.Empty)
			{
				return string.Empty;
			}
			using(FbCommand sqlRecordReportType = new FbCommand(SQL_RetrieveReportName, _connection))
			{
				sqlRecordReportType.Parameters.Add("@report_id", FbDbType.Guid).Value = reportID;

				using(FbDataReader fbr = sqlRecordReportType.ExecuteReader())
				{
					if(fbr.HasRows)
					{
						fbr.Read();
						// Every row of a report carries the same type, so the first DISTINCT row
						// is the answer.
						return fbr.GetString(0);
					}
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// Gets as a comma sepereated list the section names of the specified report id.
		/// </summary>
		/// <param name='reportID'>
		/// The report ids of the reports to query
		/// </param>
		string IDatabaseAccessLayer.GetReportSectionNames(Guid reportID)
		{
			if(reportID == Guid.Empty)
			{
				return string.Empty;
			}
			using(FbCommand sqlRecordSectionNames = new FbCommand(SQL_RetrieveReportSections, _connection))
			{
				sqlRecordSectionNames.Parameters.Add("@report_id", FbDbType.Guid).Value = reportID;

				using(FbDataReader fbr = sqlRecordSectionNames.ExecuteReader())
				{
					List<string> list = new List<string>();
					if(fbr.HasRows)
					{
						while(fbr.Read())
						{
							list.Add(fbr.GetString(0));
						}
						// For example, sections key and detail give "key,detail"; the order is
						// whatever the DISTINCT query returns.
						return string.Join(",", list.ToArray());
					}
				}
			}
			return string.Empty;
		}
	
		/// <summary>
		/// Gets the database id of the specified report.
		/// </summary>
		/// <param name='reportID'>
		/// The report ids of the reports to query
		/// </param>
		Guid IDatabaseAccessLayer.GetReportDatabaseID(Guid reportID)
		{
			if(reportID == Guid.Empty)
			{
				return Guid.Empty;
			}

			if(_connection.State != ConnectionState.Open)
			{
				_connection.Open();
			}

			// Returns the database id of the first row read; rows of one report are written with
			// the same database_id.
			string sql = "SELECT DISTINCT storage.database_id FROM storage WHERE storage.report_id=@report_id";
			using(FbCommand sqlRecordDatabaseID = new FbCommand(sql, _connection))
			{
				sqlRecordDatabaseID.Parameters.Add("@report_id", FbDbType.Guid).Value = reportID;

				using(FbDataReader fbr = sqlRecordDatabaseID.ExecuteReader())
				{
					if(fbr.HasRows)
					{
						if(fbr.Read())
						{
							Guid o = fbr.GetGuid(0);
							return o;
						}
					}
				}
			}

			return Guid.Empty;
		}

		/// <summary>
		///Add a style.
		/// </summary>
		/// <param name="description">
		/// any plain text
		/// </param>
		/// <param name="reportType">
		///any report nomenclature
		/// </param>
		/// <param name="priority">
		/// 0 to 255, 255 highest priority. Default 128
		/// </param> 
		/// <param name="isSummary">
		/// applyeds to element or summary
		/// </param> 
		/// <param name="condition">
		/// sql where logic = (Example:  Element=elementNameA AND VALUE=valueB)
		/// </param> 
		/// <param name="styleData">
		/// style properties in ini contents
		/// </param> 
		Guid IDatabaseAccessLayer.AddStyle(string description, string reportType, int priority, bool isSummary, string condition, string styleData)
		{
			// A fresh GUID is used without checking existing styles; STYLES' primary key rejects a
			// duplicate.
			Guid styleID = Guid.NewGuid();

			using(FbCommand sqlInsertStyle = new FbCommand(SQL_InsertStyle, _connection))
			{
				sqlInsertStyle.Parameters.Add("@styleID", FbDbType.Guid).Value = styleID;
				sqlInsertStyle.Parameters.Add("@priority", FbDbType.Integer).Value = priority;
				sqlInsertStyle.Parameters.Add("@condition", FbDbType.VarChar).Value = condition;
				sqlInsertStyle.Parameters.Add("@description", FbDbType.VarChar).Value = description;
				sqlInsertStyle.Parameters.Add("@reportType", FbDbType.VarChar).Value = reportType;
				sqlInsertStyle.Parameters.Add("@isSummary", FbDbType.Integer).Value = ConvertExtend.ToInt32(isSummary);
				// The row is inserted with no data, then SetStyleData compresses and stores the
				// text, so style data uses the same gzip plus BinaryFormatter format as reports.
				sqlInsertStyle.Parameters.Add("@styleData", FbDbType.Binary).Value = null;
				sqlInsertStyle.ExecuteNonQuery();
			}
			((IDatabaseAccessLayer)this).SetStyleData(styleID, styleData);
			
			return styleID;
		}

		/// <summary>
		///Remove a style.
		/// </summary>
		/// <param name="styleID">
		/// any 16 byte id
		/// </param>
		void IDatabaseAccessLayer.RemoveStyle(Guid styleID)
		{
			if(styleID == Guid.Empty)
			{
				return;
			}
			// Override references in STORAGE are cleared first so no report keeps pointing at the
			// deleted style.
			using(FbCommand sqlRemoveReportStyle = new FbCommand(SQL_RemoveReportStyle, _connection))
			{
				sqlRemoveReportStyle.Parameters.Add("@styleID", FbDbType.Guid).Value = styleID;

				sqlRemoveReportStyle.ExecuteNonQuery();
			}

			using(FbCommand sqlRemoveStyle = new FbCommand(SQL_RemoveStyle, _connection))
			{
				sqlRemoveStyle.Parameters.Add("@styleID", FbDbType.Guid).Value = styleID;

				sqlRemoveStyle.ExecuteNonQuery();
			}
		}

		string IDatabaseAccessLayer.GetStyleData(Guid styleID)
		{
			if(styleID == Guid.Empty)
			{
				return string.Empty;
			}

			if(_connection.State != ConnectionState.Open)
			{
				_connection.Open();
			}

			using(FbCommand sqlGetStyleData = new FbCommand(SQL_GetStyle, _connection))
			{
				sqlGetStyleData.Parameters.Add("@styleID", FbDbType.Guid).Value = styleID;
				// Reverses SetStyleData: decompresses the blob and deserializes a string, giving
				// an empty string if deserialization fails or the result is not a string.
				using(System.IO.MemoryStream ms_deb = new System.IO.MemoryStream(sqlGetStyleData.ExecuteScalar() as byte[]))
				{
					using(System.IO.Compression.GZipStream sr_deb = new System.IO.Compression.GZipStream(ms_deb, System.IO.Compression.CompressionMode.Decompress))
					{
						try
						{

							//Attach to assembly resolve.
							AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);

							//Attempt to load report.
							return new BinaryFormatter().Deserialize(sr_deb) as string;
						}
						catch
						{
							return string.Empty;
						}
						finally
						{
							//Dettach assembly resolve
							AppDomain.CurrentDomain.AssemblyResolve -= new ResolveEventHandler(CurrentDomain_AssemblyResolve);
						}
					}
				}
			}
		}

		void IDatabaseAccessLayer.SetStyleData(Guid styleID, string styleData)
		{
			if(styleID == Guid.Empty)
			{
				return;
			}
			if(styleData == null)
			{
				// Null is stored as an empty string, so GetStyleData returns "" for it.
				styleData = string.Empty;
			}
			using (MemoryStream ms = new MemoryStream())
			{
				using (System.IO.Compression.GZipStream gzs = new System.IO.Compression.GZipStream(ms, System.IO.Compression.CompressionMode.Compress))
				{
					// Disposing the gzip stream flushes the compressed bytes before ms.ToArray
					// reads them.
					new BinaryFormatter().Serialize(gzs, styleData);
				}

				using(FbCommand sqlSetStyle = new FbCommand(SQL_SetStyle, _connection))
				{
					sqlSetStyle.Parameters.Add("@styleID", FbDbType.Guid).Value =	styleID;
					sqlSetStyle.Parameters.Add("@styleData", FbDbType.Binary).Value = ms.ToArray();
					sqlSetStyle.ExecuteNonQuery();
				}
			}
		}

		string IDatabaseAccessLayer.GetStyleDescription(Guid styleID)
		{
			if(styleID == Guid.Empty)
			{
				return string.Empty;
			}

			using(FbCommand sqlGetStyleData = new FbCommand(SQL_GetStyleDescription, _connection))
			{
				sqlGetStyleData.Parameters.Add("@styleID", FbDbType.Guid).Value = styleID;
				// Null when no style has that id or its description is NULL.
				return sqlGetStyleData.ExecuteScalar() as string;
			}
		}

		void IDatabaseAccessLayer.SetStyleDescription(Guid styleID, string description)
		{
			if(styleID == Guid.Empty)
			{
				return;
			}
			if(description == null)
			{
				description = string.Empty;
			}
			using(FbCommand sqlSetStyle = new FbCommand(SQL_SetStyleDescription, _connection))
			{
				sqlSetStyle.Parameters.Add("@styleID", FbDbType.Guid).Value = styleID;
				sqlSetStyle.Parameters.Add("@description", FbDbType.VarChar).Value = description;
				sqlSetStyle.ExecuteNonQuery();
			}
		}

		Guid IDatabaseAccessLayer.GetReportStyleID(Guid reportID, bool isSummary)
		{
			if(reportID == Guid.Empty)
			{
				return Guid.Empty;
			}
			string reportType = string.Empty;
			string sql = string.Empty;
			List<Guid> idList = new List<Guid>();

			// For an element style, a per-report override in STORAGE.styleID wins over any
			// conditional style; for a summary style no override is consulted.
			if(!isSummary)			//if this is an element - we want the overriden style (if any)
			{
				using(FbCommand sqlGetReportStyleID = new FbCommand(SQL_GetReportStyleID, _connection))
				{
					sqlGetReportStyleID.Parameters.Add("@isSummary", FbDbType.Integer).Value = ConvertExtend.ToInt32(isSummary);
					sqlGetReportStyleID.Parameters.Add("@report_id", FbDbType.Guid).Value = reportID;

					FbDataReader fbdr = sqlGetReportStyleID.ExecuteReader();
					fbdr.Read();
					// The report type comes from the same row and is used below when no override
					// is set.
					reportType = fbdr.GetString(1);

					if(!fbdr.IsDBNull(0))
					{
						return fbdr.GetGuid(0);
					}
				}
			}
			else reportType = ((IDatabaseAccessLayer)this).GetReportTypeName(reportID);

			// Loads every style of this type and kind, then builds one query that tests all their
			// conditions against this report.
			using(FbCommand sqlAllStyleData = new FbCommand(SQL_GetReportStylePart1, _connection))
			{
				sqlAllStyleData.Parameters.Add("@report_type", FbDbType.VarChar).Value = reportType;
				sqlAllStyleData.Parameters.Add("@isSummary", FbDbType.Integer).Value = ConvertExtend.ToInt32(isSummary);
				using(FbDataReader fbr = sqlAllStyleData.ExecuteReader())
				{
					if(fbr.HasRows)
					{
						int counter = 0;
						while(fbr.Read())
						{
							counter++;
							if(!string.IsNullOrEmpty(sql))
							{
								sql += " UNION ";
							}
							// Example: styles with priorities 10 and 200 give "SELECT 0 as
							// StyleEntry, 10 as mPriority FROM t WHERE c0 AND report_id =
							// @report_id UNION SELECT 1 as StyleEntry, 200 as mPriority ...",
							// followed by ORDER BY 2 DESC, so the highest-priority matching style
							// is read first.
							sql += string.Format(SQL_GetReportStylePart2, idList.Count, fbr.GetInt32(1), reportType, fbr.GetString(2));
							idList.Add(fbr.GetGuid(0));
						}
						if(counter == 0)
						{
							return Guid.Empty;
						}
						sql += " ORDER BY 2 DESC";
					}
				}
			}

			// No candidate styles for the type means no conditional style applies.
			if(string.IsNullOrEmpty(sql))	//if there are no styles requested - i.e. no conditions and only a default style
			{
				return Guid.Empty;
			}
			using(FbCommand sqlReportStyle = new FbCommand(sql, _connection))
			{
				sqlReportStyle.Parameters.Add("@report_id", FbDbType.Guid).Value = reportID;
				using(FbDataReader fbr = sqlReportStyle.ExecuteReader())
				{
					if(fbr.HasRows)
					{
						if(fbr.Read())
						{
							// StyleEntry is the position in idList recorded while building the
							// query, which maps the winning row back to its GUID.
							return idList[fbr.GetInt32(0)];
						}
						return Guid.Empty;
					}
				}
				return Guid.Empty;
			}
		}

		/// <summary>
		/// Reads the override style stored on the report's first STORAGE row, giving empty when it
		/// is NULL.
		/// </summary>
		private Guid GetHardcodedReportStyle(Guid reportID)
		{
			if(reportID == Guid.Empty)
			{
				return Guid.Empty;
			}

			using(FbCommand sqlGetReportStyleID = new FbCommand(SQL_GetHardcodedReportStyleID, _connection))
			{
				sqlGetReportStyleID.Parameters.Add("@report_id", FbDbType.Guid).Value = reportID;

				FbDataReader fbdr = sqlGetReportStyleID.ExecuteReader();
				fbdr.Read();
				if(fbdr.IsDBNull(0))
				{
					return Guid.Empty;
				}
				else
				{
					return fbdr.GetGuid(0);
				}
			}
		}

		void IDatabaseAccessLayer.SetReportStyleID(Guid reportID, Guid styleID)
		{
			if(reportID == Guid.Empty)
			{
				return;
			}

			// A new override first clears the old one through the empty-style branch, which
			// deletes the old style row before the new id is written.
			if(styleID != Guid.Empty)
			{
				((IDatabaseAccessLayer)this).SetReportStyleID(reportID, Guid.Empty);
			}

			using(FbCommand sqlSetReportStyle = new FbCommand(SQL_SetReportStyle, _connection))
			{
				if(styleID == Guid.Empty)
				{
					// Clearing deletes the current override style from STYLES altogether, so an
					// override style belongs to a single report.
					Guid hardcodedStyle = GetHardcodedReportStyle(reportID);
					if(hardcodedStyle != Guid.Empty)			//if the report had an overriden report
					{
						using(FbCommand clearReportStyle = new FbCommand(SQL_ClearReportStyle, _connection))
						{
							clearReportStyle.Parameters.Add("@StyleID", FbDbType.Guid).Value = hardcodedStyle;		//delete the parent (hardcoded) style
							clearReportStyle.ExecuteNonQuery();
						}
					}
					sqlSetReportStyle.Parameters.Add("@styleID", FbDbType.Guid).Value = null;
				}
				else
				{
					sqlSetReportStyle.Parameters.Add("@styleID", FbDbType.Guid).Value = styleID;
				}
				// Updates every section row of the report, so all sections share one override.
				sqlSetReportStyle.Parameters.Add("@report_id", FbDbType.Guid).Value = reportID;
				sqlSetReportStyle.ExecuteNonQuery();
			}
		}

		List<Guid> IDatabaseAccessLayer.GetStyleIDList(bool isSummary)
		{
			List<Guid> list = new List<Guid>();

			using(FbCommand sqlStyles = new FbCommand(SQL_GetStyleList, _connection))
			{
				sqlStyles.Parameters.Add("@isSummary", FbDbType.Integer).Value = ConvertExtend.ToInt32(isSummary);
				using(FbDataReader fbr = sqlStyles.ExecuteReader())
				{
					if(fbr.HasRows)
					{
						while(fbr.Read())
						{
							// Column 0 of SELECT * is styleID, because it is the first column in
							// the STYLES definition.
							list.Add(fbr.GetGuid(0));
						}
					}
				}
			}
			return list;
		}

		List<Guid> IDatabaseAccessLayer.GetStyleApplicableIDList(Guid reportID, bool isSummary)
		{
			if(reportID == Guid.Empty)
			{
				return new List<Guid>();
			}
			// Same query building as GetReportStyleID, but every matching style is returned rather
			// than only the highest-priority one.
			string reportType = ((IDatabaseAccessLayer)this).GetReportTypeName(reportID);

			string sql = string.Empty;
			List<Guid> idList = new List<Guid>();
			List<Guid> realIDList = new List<Guid>();

			using(FbCommand sqlAllStyleData = new FbCommand(SQL_GetReportStylePart1, _connection))
			{
				sqlAllStyleData.Parameters.Add("@report_type", FbDbType.VarChar).Value = reportType;
				sqlAllStyleData.Parameters.Add("@isSummary", FbDbType.Integer).Value = ConvertExtend.ToInt32(isSummary);
				using(FbDataReader fbr = sqlAllStyleData.ExecuteReader())
				{
					if(fbr.HasRows)
					{
						int counter = 0;
						while(fbr.Read())
						{
							if(!string.IsNullOrEmpty(sql))
							{
								sql += " UNION ";
							}
							sql += string.Format(SQL_GetReportStylePart2, realIDList.Count, fbr.GetInt32(1), reportType, fbr.GetString(2));
							realIDList.Add(fbr.GetGuid(0));
						}
						if(counter > 0)
						{
							sql += " ORDER BY 1 ";
						}
					}
				}
			}

			if(!string.IsNullOrEmpty(sql))	//if there are applicable styles
			{
				using(FbCommand sqlReportStyle = new FbCommand(sql, _connection))
				{
					sqlReportStyle.Parameters.Add("@report_id", FbDbType.Guid).Value = reportID;
					using(FbDataReader fbr = sqlReportStyle.ExecuteReader())
					{
						if(fbr.HasRows)
						{
							while(fbr.Read())
							{
								// Each row's StyleEntry value indexes realIDList, which turns the
								// matches back into style GUIDs.
								idList.Add(realIDList[fbr.GetInt32(0)]);
							}
						}
					}
				}
			}

			return idList;
		}

		string IDatabaseAccessLayer.GetStyleFilter(Guid styleID)
		{
			if(styleID == Guid.Empty)
			{
				return string.Empty;
			}
			using(FbCommand sqlRecordRetrieveStyleFilter = new FbCommand(SQL_GetStyleFilter, _connection))
			{
				sqlRecordRetrieveStyleFilter.Parameters.Add("@styleID", FbDbType.Guid).Value = styleID;
				// The stored condition text, or null when no style has that id.
				return sqlRecordRetrieveStyleFilter.ExecuteScalar() as string;
			}
		}

		int IDatabaseAccessLayer.GetStyleLevel(Guid styleID)
		{
			if(styleID == Guid.Empty)
			{
				// -1 marks "no style"; an id with no STYLES row makes ExecuteScalar return null,
				// and the unboxing cast then throws.
				return -1;
			}
			using(FbCommand sqlRecordRetrieveStyleFilter = new FbCommand(SQL_GetStylePriority, _connection))
			{
				sqlRecordRetrieveStyleFilter.Parameters.Add("@styleID", FbDbType.Guid).Value = styleID;
				return (int)sqlRecordRetrieveStyleFilter.ExecuteScalar();
			}
		}

		SortedList<Guid, Guid> IDatabaseAccessLayer.GetStyleOverrideList()
		{
			SortedList<Guid, Guid> list = new SortedList<Guid, Guid>();

			using(FbCommand sqlStyleReports = new FbCommand(SQL_GetStyleOverrideList, _connection))
			{
				using(FbDataReader fbr = sqlStyleReports.ExecuteReader())
				{
					while(fbr.Read())
					{
						// Keyed by style id with the report id as value; SortedList.Add throws
						// ArgumentException if one style id appears with two reports.
						list.Add(fbr.GetGuid(0), fbr.GetGuid(1));
					}
				}
			}
			return list;
		}

		Guid IDatabaseAccessLayer.GetReportOverrideStyle(Guid reportID)
		{
			if(reportID == Guid.Empty)
			{
				return Guid.Empty;
			}

			using(FbCommand getOverrideStyle = new FbCommand(SQL_GetHardcodedReportStyleID, _connection))
			{
				getOverrideStyle.Parameters.Add("@report_id", FbDbType.Guid).Value = reportID;

				FbDataReader fbdr = getOverrideStyle.ExecuteReader();
				fbdr.Read();
				// Empty id or NULL override gives Guid.Empty, as in GetHardcodedReportStyle.
				if(!fbdr.IsDBNull(0))
				{
					return fbdr.GetGuid(0);
				}
			}
			return Guid.Empty;
		}

		/// <summary>
		/// Determines whether a table exists.
		/// </summary>
		/// <returns>
		/// <c>true</c> if table exists otherwise, <c>false</c>.
		/// </returns>
		/// <param name='tableName'>
		/// Table name.
		/// </param>
		private bool TableExists(string tableName)
		{
			// Uses the generic DbCommand API and upper-cases the name to match the system table.
			using(System.Data.Common.DbCommand chkTable = _connection.CreateCommand())
			{
				chkTable.CommandText = SQL_CheckTableExists;
				chkTable.Parameters.Add(chkTable.CreateParameter());
				chkTable.Parameters[0].ParameterName = "@table_name";
				chkTable.Parameters[0].DbType = System.Data.DbType.String;
				chkTable.Parameters[0].Value = tableName.ToUpper();
				int result = Convert.ToInt32(chkTable.ExecuteScalar());
				return result != 0;
			}
		}

		/// <summary>
		/// Gets a combined list of a specified index in the filter.
		/// </summary>
		/// <param name='reportType'>
		/// Report type (table) to query.
		/// </param>
		string IDatabaseAccessLayer.GetReportIndex(string reportType, Guid databaseID, string filter, string index, string orderBy)
		{
			// A type with no side table has no indexes, so an empty string is returned without
			// querying.
			if(!TableExists(reportType))
			{
				//table does not exist - return empty string
				return string.Empty;
			}
			StringBuilder data = new StringBuilder();
			StringBuilder strSQL = new StringBuilder();
			// index, reportType, filter and orderBy are inserted verbatim into the statement; only
			// the database id is bound as a parameter.
			strSQL.AppendFormat("Select DISTINCT {0} FROM {1} INNER JOIN STORAGE ON {1}.REPORT_ID = STORAGE.REPORT_ID", index, reportType);

			if(!string.IsNullOrEmpty(filter))
			{
				strSQL.AppendFormat(" WHERE {0} ", filter);
			}
			if(databaseID != Guid.Empty)
			{
				if(!string.IsNullOrEmpty(filter))
				{
					strSQL.Append(" AND ");
				}
				else
				{
					strSQL.Append(" WHERE ");
				}
				strSQL.Append(" database_id = @database_id ");
			}
			if(!string.IsNullOrEmpty(orderBy))
			{
				strSQL.AppendFormat(" ORDER BY {0} ASC", orderBy);
			}
			using(FbCommand getIndexes = new FbCommand(strSQL.ToString(), _connection))
			{
				if(databaseID != Guid.Empty)
				{
					getIndexes.Parameters.Add("@database_id", FbDbType.Guid).Value = databaseID;
				}
				FbDataReader returnReader = null;
				// A failing query, such as one naming an unknown column, yields an empty string.
				try
				{
					returnReader = getIndexes.ExecuteReader();
				}
				catch
				{
					//report index doesnt exist - return empty string
					return string.Empty;
				}

				while(returnReader.Read())
				{
					if(data.Length > 0)
					{
						data.Append(",");
					}
					// Values are quoted and comma-joined, for example "\"north\",\"south\"".
					data.Append("\"" + Convert.ToString(returnReader.GetValue(0)) + "\"");
				}
			}
			return data.ToString();
		}

		/// <summary>
		/// Determines whether a field is present in a table
		/// </summary>
		/// <returns>
		/// <c>true</c> if table contains the field otherwise, <c>false</c>.
		/// </returns>
		/// <param name='tableName'>
		/// Table name.
		/// </param>
		/// <param name='fieldName'>
		/// Field name.
		/// </param>
		public bool FieldExists(string tableName, string fieldName)
		{
			// Both names are upper-cased to match how Firebird records unquoted identifiers.
			using(System.Data.Common.DbCommand chkField = _connection.CreateCommand())
			{
				chkField.CommandText = SQL_CheckFieldExists;
				chkField.Parameters.Add(chkField.CreateParameter());
				chkField.Parameters[0].ParameterName = "@table_name";
				chkField.Parameters[0].DbType = System.Data.DbType.String;
				chkField.Parameters[0].Value = tableName.ToUpper();
				chkField.Parameters.Add(chkField.CreateParameter());
				chkField.Parameters[1].ParameterName = "@field_name";
				chkField.Parameters[1].DbType = System.Data.DbType.String;
				chkField.Parameters[1].Value = fieldName.ToUpper();
				int result = Convert.ToInt32(chkField.ExecuteScalar());
				return result != 0;
			}
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Gets the database version.
		/// </summary>
		public int DatabaseVersion
		{
			get { return DB_VERSION; }
		}

		/// <summary>
		/// Gets or sets the database last backup time.
		/// </summary>
		public DateTime DatabaseLastBackupTime
		{
			get
			{
				if(FieldExists("DATABASE_INFO", "LAST_BACKUP"))
				{
					using(System.Data.Common.DbCommand chkField = _connection.CreateCommand())
					{
						chkField.CommandText = "SELECT LAST_BACKUP FROM DATABASE_INFO";
						object data = chkField.ExecuteScalar();
						// Stored as UTC and returned in local time; DateTime.MinValue is returned
						// unchanged because it marks that no backup has been recorded.
						if(data != null && data.GetType() == typeof(System.DateTime))
						{
							if((DateTime)data == DateTime.MinValue)
							{
								return DateTime.MinValue;
							}
							return DateTime.SpecifyKind((DateTime)data, DateTimeKind.Utc).ToLocalTime();
						}
					}
				}

				return DateTime.MinValue;
			}
			set
			{
				if(FieldExists("DATABASE_INFO", "LAST_BACKUP"))
				{
					using(System.Data.Common.DbCommand chkField = _connection.CreateCommand())
					{
						chkField.CommandText = "UPDATE DATABASE_INFO SET LAST_BACKUP = @LAST_BACKUP";
						chkField.Parameters.Add(chkField.CreateParameter());
						chkField.Parameters[0].ParameterName = "@LAST_BACKUP";
						chkField.Parameters[0].DbType = DbType.DateTime;
						// Converted to UTC before storing, matching the conversion in the getter.
						chkField.Parameters[0].Value = value.ToUniversalTime();
						chkField.ExecuteNonQuery();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the database backup interval.
		/// </summary>
		public TimeSpan DatabaseBackupInterval
		{
			get
			{
				if(FieldExists("DATABASE_INFO", "BACKUP_INTERVAL"))
				{
					using(System.Data.Common.DbCommand chkField = _connection.CreateCommand())
					{
						chkField.CommandText = "SELECT BACKUP_INTERVAL FROM DATABASE_INFO";
						object data = chkField.ExecuteScalar();
						if(data != null && data.GetType() == typeof(System.DateTime))
						{
							// The duration is the stored DateTime minus DateTime.MinValue; for
							// example, MinValue plus seven days reads back as seven days.
							TimeSpan sTmp = TimeSpan.FromTicks(((DateTime)data).Subtract(DateTime.MinValue).Ticks);
							return sTmp;
						}
					}
				}

				// Seven days when the column is missing or holds no DateTime, matching the default
				// written at creation.
				return new TimeSpan(7, 0, 0, 0);
			}
			set
			{
				if(FieldExists("DATABASE_INFO", "BACKUP_INTERVAL"))
				{
					using(System.Data.Common.DbCommand chkField = _connection.CreateCommand())
					{
						chkField.CommandText = "UPDATE DATABASE_INFO SET BACKUP_INTERVAL = @BACKUP_INTERVAL";
						chkField.Parameters.Add(chkField.CreateParameter());
						chkField.Parameters[0].ParameterName = "@BACKUP_INTERVAL";
						chkField.Parameters[0].DbType = DbType.DateTime;
						// The interval's ticks become a DateTime counted from MinValue; a negative
						// TimeSpan makes the DateTime constructor throw
						// ArgumentOutOfRangeException.
						chkField.Parameters[0].Value = new DateTime(value.Ticks);
						chkField.ExecuteNonQuery();
					}
				}
			}
		}
		#endregion

		#region Public static members
		/// <summary>
		/// Gets the db state.
		/// </summary>
		/// <returns>
		/// Returns the database state.
		/// </returns>
		public ConnectionState GetDBState()
		{
			return _connection.State;
		}

		/// <summary>
		/// Disconnects the DB.
		/// </summary>
		public void DisconnectDB()
		{
			// Closes the connection and clears its pool; only members that test State reopen it
			// afterwards, and the others expect it open.
			_connection.Close();
			FbConnection.ClearPool(_connection);
		}

		/// <summary>
		/// Loads the report byte array from the database.
		/// </summary>
		/// <returns>
		/// The report.
		/// </returns>
		/// <param name='data_stream'>
		/// Data byte array of the report.
		/// </param>
		public static Object LoadReport(byte[] data_stream)
		{
			//open a stream to the database
			using(MemoryStream ms_deb = new MemoryStream(data_stream))
			{
				//decompress stream
				using(System.IO.Compression.GZipStream sr_deb = new System.IO.Compression.GZipStream(ms_deb, System.IO.Compression.CompressionMode.Decompress))
				{
					// The resolve handler is attached only while deserializing, so that type
					// references naming the framework assembly under any version resolve to the
					// running assembly. Removing a new delegate built from the same static method
					// detaches the one added, because delegate equality compares method and
					// target. Any deserialization failure returns null.
					try
					{
						//Attach to assembly resolve.
						AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);

						//Attempt to load report.
						return new BinaryFormatter().Deserialize(sr_deb);
					}
					catch
					{
						return null;
					}
					finally
					{
						//Dettach assembly resolve
						AppDomain.CurrentDomain.AssemblyResolve -= new ResolveEventHandler(CurrentDomain_AssemblyResolve);
					}
				}
			}
		}
		#endregion

	}
}
