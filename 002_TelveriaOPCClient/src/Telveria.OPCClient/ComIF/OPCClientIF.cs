using System;
using System.Runtime.InteropServices;

using Telveria.OPCClient.UI;

namespace Telveria.OPCClient.ComIF
{
	/// <summary> OPCClientIF implements the IOPCClient interface. The primary use of this is to expose 
	/// OPCClient capabilities to programmatic clients.  It also provides the ability to mangage
	/// OPCClient schedule records in an Ascent database.
	/// <p>
	/// A ClassInterface of None is used rather than AutoDispatch because of serious 
	/// versioning problems that occur otherwise.
	/// </p>
	/// </summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.None), ProgId("OPCClient"), GuidAttribute("30FAA6C7-7E85-496e-A613-C78E6C7DBF03")]
	public class OPCClientIF : Telveria.Common.Error.ErrorCommands, IOPCClient
	{
		/// <summary>Default no-arg construction</summary>
		public OPCClientIF()
		{
		}


		/// <summary> Does nothing - place holder required by OpcClientDemo - Setup should be called instead.</summary>
		public void  setup()
		{
			;
		}

        /// <summary>
        /// Start the OPC subsystem and add the given OPC Server Prog ID's.
        /// </summary>
        /// <param name="OPCID">Array of OPC Server Prog ID's to connect to (i.e. Kepware.KEPServerEX.V4).</param>
        /// <param name="showCommLog">Not used.</param>
        public void Setup(string[] OPCID, bool showCommLog)
        {

            try
            {
                Telveria.OPCClient.OPCClient.OPCClientConsumer.Start();

                if (OPCID != null)
                {
                    foreach (string id in OPCID)
                    {
                        Telveria.OPCClient.OPCClient.OPCClientConsumer.Add(id);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
                this.LastError(ex);
            }
        }


		/// <summary> Closes down the subsystem referneced by this consumer, does not terminate the
		/// parent process.
		/// </summary>
		public void Shutdown()
		{
			try
			{
				Telveria.OPCClient.OPCClient.OPCClientConsumer.Shutdown();
			}
			catch (Exception ex)
			{
                System.Windows.Forms.MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
				this.LastError(ex);
			}
		}

		/// <summary> Returns the current build number of OPCclient.  The usual major/minor/build or 
		/// Major/Minor/Build:Revision is return.
		/// </summary>
		public string Version()
		{
			string versionString = null;

			System.Reflection.Assembly execAssembly = typeof(OPCClientIF).Assembly;
			System.Reflection.AssemblyName name = execAssembly.GetName();
			System.Version ver = name.Version;

            if (ver.Revision == 0)
                versionString = ver.Major + "." + ver.Minor + "." + ver.Build;
            else
                versionString = ver.Major + "." + ver.Minor + "." + ver.Build + " Rev" + ver.Revision;

			return versionString;
		}

        /// <summary>
        /// Pull back the last error text to the client
        /// </summary>
        public string LastError() { return LastErrorString(); }

		/// <summary> Adds an additional OPC Server Prog ID to the list referenced by OPCClient. The
		/// prog ID of a server is usually visible in the Component Services aka DCOM configuration
		/// within Windows.  Typical values are:
		/// <p>
		/// 'RSLinx OPC Server'<br />
		/// 'RSLinx Remote OPC Server'<br />
		/// 'NationalInstruments.OPCLabVIEWCOMServer'<br />
		/// 'AscentOPC.CustomExe.1'<br />
		/// 'Kepware.KEPServerEX.V4'<br />
		/// </p>
		/// </summary>
		public void  Add(string OPCID)
		{
			try
			{
				Telveria.OPCClient.OPCClient.OPCClientConsumer.Add(OPCID);
			}
			catch (System.Exception e)
			{
                System.Windows.Forms.MessageBox.Show(e.Message + "\r\n" + e.StackTrace);
				this.LastError(e);
			}
		}

		/// <summary> Removes the prog ID from the list referenced by OPCClient. If the prog ID is not
		/// part of the list the request is silently ignored.
		/// </summary>
		public void  Remove(string OPCID)
		{
			try
			{
				Telveria.OPCClient.OPCClient.OPCClientConsumer.Remove(OPCID);
			}
			catch (System.Exception e)
			{
                System.Windows.Forms.MessageBox.Show(e.Message + "\r\n" + e.StackTrace);
				this.LastError(e);
			}
		}

		/// <summary> Removes all OPC Server Prog ID referenced by OPCClient.
		/// </summary>
		public void  RemoveAll()
		{
			try
			{
				Telveria.OPCClient.OPCClient.OPCClientConsumer.RemoveAll();
			}
			catch (System.Exception e)
			{
                System.Windows.Forms.MessageBox.Show(e.Message + "\r\n" + e.StackTrace);
				this.LastError(e);
			}
		}

		/// <summary> Displays a dialog box allowing the user to add an OPC server schedule record
		/// to the Ascent database.  If the DBConnection is not able to be utilized, an error occurs
		/// and a null string is returned.  Database connections should avoid Windows NT authentication
		/// The OPCScheduleEntry dialog box currently includes informational messages that contain
		/// sensor mapping details.
		/// </summary>
		/// <param name="DBConnection">An ADO connection string to an Ascent database.
		/// </param>
		/// <param name="SiteID">SiteID for sensor mapping in DB and is appended to the OPCID retrieved from the OPC Server
		/// </param>
		/// <param name="LocID">LocID for sensor mapping in DB and is appended to the OPCID retrieved from the OPC Server
		/// </param>
		/// <returns> The OPCID created / modified in the DB or 'cancel'.
		///</returns>
		public string AddOPCScheduleEntry(string DBConnection, int SiteID, int LocID)
		{
			OPCScheduleEntry UI = null;

			try
			{
				UI = new OPCScheduleEntry(DBConnection, SiteID, LocID);
			}
			catch (Exception e)
			{
				base.LastError(Common.Error.ErrorType.KPlantError, e.Message + "\r\n" + e.StackTrace, null);
				return null;
			}

			try
			{
				System.Windows.Forms.DialogResult dr = UI.ShowDialog();
				if (dr == System.Windows.Forms.DialogResult.OK)
					return UI.OPCID;
				else
					return "cancel";
			}
			catch (Exception e)
			{
				base.LastError(e);
			}

			return null;
		}

		/// <summary> Displays a dialog box allowing the user to modify an OPC server schedule record
		/// of the Ascent database.  If the DBConnection is not able to be utilized, an error occurs
		/// and a null string is returned.  Database connections should avoid Windows NT authentication
		/// The OPCScheduleEntry dialog box currently includes informational messages that contain
		/// sensor mapping details.
		/// </summary>
		/// <param name="DBConnection">An ADO connection string to an Ascent database.
		/// </param>
		/// <param name="SiteID">SiteID for sensor mapping in DB and is appended to the OPCID retrieved from the OPC Server
		/// </param>
		/// <param name="LocID">LocID for sensor mapping in DB and is appended to the OPCID retrieved from the OPC Server
		/// </param>
		/// <param name="OrdSeq">OrdSeq for sensor mapping in DB</param>
		/// <returns> the OPCID modified in the DB or 'cancel'.
		///</returns>
		public string EditOPCScheduleEntry(string DBConnection, int SiteID, int LocID, int OrdSeq)
		{
			OPCScheduleEntry UI = null;

			try
			{
				UI = new OPCScheduleEntry(DBConnection, SiteID, LocID, OrdSeq);
			}
			catch (Exception e)
			{
				base.LastError(Common.Error.ErrorType.KPlantError, e.Message + "\r\n" + e.StackTrace, null);
				return null;
			}

			try
			{
				System.Windows.Forms.DialogResult dr = UI.ShowDialog();
				if (dr == System.Windows.Forms.DialogResult.OK)
					return UI.OPCID;
				else
					return "cancel";
			}
			catch (Exception e)
			{
				base.LastError(e);
			}

			return null;
		}


		/// <summary> Locates (or creates) the standard 'OPC No Unit' engineering unit in the DB
		/// and returns its type code, the default engineering unit for OPC schedule records.
		/// </summary>
		public int GetOPCSDefaultEngUnit(string DBConnection)
		{
			try
			{
				AscentDAL.AscentConnection Database = new AscentDAL.AscentConnection(DBConnection);
				AscentDAL.AscentDALEngUnitType DefaultUnit = OPCScheduleEntry.OPCDefaultEngUnit(Database);
				Database.Dispose();

				if( DefaultUnit == null )
				{
					this.LastError(Common.Error.ErrorType.KPlantError, "Failed to create/locate 'OPC No Unit' EngUnit", Database.LastError);
					return int.MinValue;
				}

				return DefaultUnit.EUTypeCode;
			}
			catch (Exception e)
			{
				base.LastError(e);
			}
            return int.MinValue;
		}



		/// <summary> Value returned by GetDouble when the OPC item has no value yet.</summary>
		public double OPC_VAL_NOT_READY()
		{
			return 1.7e+308;
		}

		/// <summary> Value returned by GetDouble when the OPC item is invalid or of an unsupported type.</summary>
		public System.Double INVALID_OPC_TYPE()
		{
			return System.Double.Epsilon;
		}

		/// <summary> Returns decimal value from the OPC Server of a given OPC item. This assumes the type of the
		/// item is supported and suitable for a VB6 double.
		/// <p>
		/// If an OPC operation is being made at the time of a GetDouble request the operation is retried
		/// up to 4 times every 500ms.
		/// </p>
		/// </summary>
		public System.Double GetDouble(string OPCID)
		{
			if( OPCID == null || OPCID.Length == 0 )
			{
				this.LastError(Common.Error.ErrorType.KPlantError, "Invalid OPCID: <null>", null);
				return INVALID_OPC_TYPE();
			}

            try
			{
				bool busy;
				object X = null;
				for(int trie = 4; trie >= 0; trie--)
				{
					X = Telveria.OPCClient.OPCClient.OPCClientConsumer.GetValue(OPCID, out busy);

					if( busy )
					{
						System.Threading.Thread.Sleep(500);
						continue;
					}

					break;
				}
		
				if( X == null )
					return OPC_VAL_NOT_READY();

				if (X is double)
					return (double) X;
				
				if (X is int)
					return (int) X;
				
				if (X is System.UInt32)
					return (System.UInt32) X;
				
                if (X is System.Int16)
                    return (System.Int16)X;

				if (X is System.UInt16)
					return (System.UInt16) X;

				if (X is System.Byte)
					return (System.Byte) X;
				
				if (X is System.SByte)
					return (System.SByte) X;
				
				if (X is System.Single)
					return (System.Single) X;
				
				if (X is System.Int64)
					return (System.Int64) X;

				if (X is System.UInt64)
					return (System.UInt64) X;
				
				if (X is System.Decimal)
					return System.Decimal.ToDouble((Decimal) X);
                
				if (X is System.Boolean)
                {
                    return ((System.Boolean)X) == true ? 1.0 : 0.0;
                }
            }
			catch (System.Exception e)
			{
                System.Windows.Forms.MessageBox.Show(e.Message + "\r\n" + e.StackTrace);
				this.LastError(e);
			}

			return INVALID_OPC_TYPE();
		}

		/// <summary>Data retrieval method that allows the client to request data.</summary>
		/// <param name="OPCID">The ID of the OPC item to read.
		/// </param>
		/// <returns> an object. 
		/// </returns>
		public object GetValue(string OPCID)
		{
			try
			{
				bool busy;
				return Telveria.OPCClient.OPCClient.OPCClientConsumer.GetValue(OPCID, out busy);
			}
			catch (System.Exception e)
			{
                System.Windows.Forms.MessageBox.Show(e.Message + "\r\n" + e.StackTrace);
				this.LastError(e);
			}

			return null;
		}
	}
}
