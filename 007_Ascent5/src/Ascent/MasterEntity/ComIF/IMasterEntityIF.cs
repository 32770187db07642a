/*
 * Gives a COM caller five template operations: mark a machine as a template, export a machine's
 * template to a file, import a template file onto a site, folder or machine, and clear a machine's
 * template status. Each public method first finds the target row through AscentDALIF using the
 * caller's connection string. It then hands the work to MasterEntityAPI and reports back through
 * ContinuousProgress messages, message boxes and the error dialog in Show. Exceptions are caught
 * inside every public method and shown to the user instead of reaching the COM caller. The
 * constructor registers a log file with LLog before any method can run.
 */
using System;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Telveria.Common.UI;
using Telveria.Common.Registry;
using Telveria.Common.Log;
using Telveria.Common.Utilities;
using Telveria.Common.SQL;
using Telveria.Common.AscentSetting;
using Telveria.Ascent.DAL;
using Telveria.MasterEntity.UI;

namespace Telveria.MasterEntity.ComIF
{
	/// <summary>
	/// COM clients reach the members only through IAscentMasterEntity, because
	/// ClassInterfaceType.None exposes no class interface. The Guid and ProgId are what registered
	/// clients bind to, so changing them breaks those clients.
	/// </summary>
	[Guid("98309ACE-33AD-4c78-B689-D22B25BAC620")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	[ProgId("MasterEntity")]
	public class AscentMasterEntityIF : IAscentMasterEntity
	{
		/// <summary>
		/// Kept after being handed to LLog in the constructor; nothing else in the class reads it.
		/// </summary>
		private LLogFile _LogFile = null;

		public AscentMasterEntityIF()
		{
			// The log file sits in the working directory read from the registry, so every instance
			// writes to the same path.
			string File = System.IO.Path.Combine(WinRegistry.AscentWorkingDirectory, "MasterTemplate.log");
			// All six listed levels are enabled; the size argument is 1024 * 1024 * 10 =
			// 10,485,760 bytes.
			_LogFile = new Telveria.Common.Log.LLogFile(LLogLevel.Exit | LLogLevel.Error | LLogLevel.Warning | LLogLevel.Info | LLogLevel.Debug | LLogLevel.FullDebug, File, true, 1024 * 1024 * 10, 1);
			// Every construction calls AddLog again with a new LLogFile for the same path.
			LLog.AddLog(_LogFile);
		}

		/// <summary>
		/// show error records if any
		/// </summary>
		private void Show(MEErrorInformation[] errors)
		{
			// The progress message is closed even when the list is empty, so callers use Show to
			// end the progress display. The errors argument must not be null, since Length is read
			// unguarded.
			ContinuousProgress.MessageClose();
			if (errors.Length > 0)
			{
				FormMasterError ufrm = new FormMasterError(errors);
				ufrm.ShowDialog();
				ufrm.Dispose();
			}
		}

		/// <summary>
		/// Get Dll Version
		/// </summary>
		public string Version()
		{
			Assembly executing = typeof(AscentMasterEntityIF).Assembly;
			AssemblyName name = executing.GetName();
			Version numver = name.Version;
			string ver;

			if (numver.Revision == 0)
			{
				ver = numver.Major.ToString() + "." + numver.Minor.ToString() + "." + numver.Build.ToString();
			}
			else
			{
				ver = numver.Major.ToString() + "." + numver.Minor.ToString() + "." + numver.Build.ToString() + " Rev" + numver.Revision.ToString();
			}

			return ver;
		}

		/// <summary>
		/// Set machine as template
		/// </summary>
		public void SetTemplate(string DBConnectionString, int Site, int vbProfileID, int MachineID)
		{
			try
			{
				FormTPLName tplfrm = new FormTPLName();

				// If the name dialog is cancelled, nothing else happens apart from the final
				// MessageClose.
				if (DialogResult.OK == tplfrm.ShowDialog())
				{
					string tplname = tplfrm.TplName;

					// locate machine
					ContinuousProgress.Message("Locating Machine");
					MACHINE mach = null;
					// The data context is disposed right after the lookup, and mach is used after
					// that only as a loaded object.
					using (AscentDALIF dal = new AscentDALIF(DBConnectionString, true))
					{
						// FirstOrDefault gives null when no row matches site, profile and machine
						// number, and the first row if several match.
						mach = dal.DAL.MACHINE.Where(x => x.VBPROFILE_SITE == Site && x.VBPROFILE_ID == vbProfileID
							&& x.MACHINE_NUMBER == MachineID).FirstOrDefault();
					}

					if (mach != null)
					{
						string mastid = MasterCollectionBuilder.buildHashKey(mach);

						// set template
						ContinuousProgress.Message("Setting Machine to Template");
						MasterEntityAPI meapi = new MasterEntityAPI(DBConnectionString);
						// A null guid means the machine could not be set as master. Each later
						// step also resets masterguid to null on failure, so a non-null value at
						// the end means all three steps succeeded.
						string masterguid = meapi.MasterSlaveSet(mastid, MEMasterSlaveType.Master);
						if (masterguid != null)
						{
							MEMasterSlaveInformation meinfo = new MEMasterSlaveInformation();
							meinfo.GUID = masterguid;
							meinfo.MasterName = tplname;
							meinfo.ReferenceName = mach.NAME;
							meinfo.SiteGuid = null;

							if (meapi.XMLAddMaster(meinfo))
							{
								MEMasterCollection mec = meapi.MasterGet(masterguid);
								if (mec == null)
									masterguid = null;
							}
							else
								masterguid = null;
						}

						// Errors are shown whether or not the steps succeeded, and this also
						// closes the progress message before the success box.
						Show(meapi.LastErrorList());

						if (masterguid != null)
						{
							ContinuousProgress.MessageClose();
							MessageBox.Show("Machine set as template.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
					}
					else
					{
						ContinuousProgress.MessageClose();
						MessageBox.Show("Machine does not exist.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
			catch (Exception ex)
			{
				ContinuousProgress.MessageClose();
				// The exception text and stack trace are shown, and the method then returns
				// normally.
				MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// Runs on every path, including a cancelled name dialog and the exception path.
			ContinuousProgress.MessageClose();
		}

		/// <summary>
		/// Export Template to vbt file
		/// </summary>
		public bool ExportTemplate(string DBConnectionString, string vbtFile, int Site, int vbProfileID, int MachineID)
		{
			// Stays false unless CvtToFile succeeds; the COM caller gets it back.
			bool result = false;

			try
			{
				// locate machine
				ContinuousProgress.Message("Locating Machine");
				MACHINE mach = null;
				using (AscentDALIF dal = new AscentDALIF(DBConnectionString, true))
				{
					mach = dal.DAL.MACHINE.Where(x => x.VBPROFILE_SITE == Site && x.VBPROFILE_ID == vbProfileID
						&& x.MACHINE_NUMBER == MachineID).FirstOrDefault();
				}

				if (mach != null)
				{
					// export template
					ContinuousProgress.Message("Collecting Template Information");
					string mastid = MasterCollectionBuilder.buildHashKey(mach);
					MasterEntityAPI meapi = new MasterEntityAPI(DBConnectionString);
					// The guid is passed to MasterGet without its own check; whether anything is
					// exported depends only on mec being non-null.
					string masterguid = meapi.MasterSlaveSet(mastid, MEMasterSlaveType.Master);
					MEMasterCollection mec = meapi.MasterGet(masterguid);
					if (mec != null)
					{
						ContinuousProgress.Message("Exporting Template Information");
						// The collection fetched for this machine's master guid is written to the
						// caller's vbt path.
						result = meapi.CvtToFile(vbtFile, mec);
					}

					Show(meapi.LastErrorList());

					// On failure there is no message box of its own; any errors were already shown
					// by Show.
					if (result == true)
					{
						ContinuousProgress.MessageClose();
						MessageBox.Show("Template File has been exported.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}
				else
				{
					ContinuousProgress.MessageClose();
					MessageBox.Show("Machine does not exist.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			catch (Exception ex)
			{
				ContinuousProgress.MessageClose();
				MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			ContinuousProgress.MessageClose();
			return result;
		}

		/// <summary>
		/// Import Template for a site
		/// </summary>
		public void ImportTemplateSite(string DBConnectionString, string vbtFile, int Site)
		{
			ContinuousProgress.Message("Connecting to Database");

			try
			{
				// Unlike SetTemplate, the data context stays open until the import form closes,
				// because the form is given dal. Moving ShowDialog outside this block would hand
				// the form a disposed context.
				using (AscentDALIF dal = new AscentDALIF(DBConnectionString, true))
				{
					// locate site
					ContinuousProgress.Message("Locating Site");
					SITE sit = null;
					// A site is matched only by its code.
					sit = dal.DAL.SITE.Where(x => x.SITE_CODE == Site).FirstOrDefault();

					if (sit != null)
					{
						// import template file
						ContinuousProgress.Message("Importing Template File");
						MasterEntityAPI mapi = new MasterEntityAPI(DBConnectionString);
						// A null collection means the file could not be converted, and the reasons
						// come from LastErrorList below.
						MEMasterCollection mec = mapi.CvtFromFile(vbtFile);
						if (mec != null)
						{
							// The progress message is closed before the modal form opens.
							ContinuousProgress.MessageClose();
							FormImportTemplate frm = new FormImportTemplate(mapi, mec, dal, sit);
							frm.ShowDialog();
						}
						// Runs even when conversion failed, so conversion errors and any errors
						// recorded while the form was open are both shown.
						Show(mapi.LastErrorList());
					}
					else
					{
						ContinuousProgress.MessageClose();
						MessageBox.Show("Folder/Machine does not exist.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
			catch (Exception ex)
			{
				ContinuousProgress.MessageClose();
				MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			ContinuousProgress.MessageClose();
		}

		/// <summary>
		/// Import Template for a folder
		/// </summary>
		public void ImportTemplateFolder(string DBConnectionString, string vbtFile, int Site, int vbProfileID)
		{
			ContinuousProgress.Message("Connecting to Database");

			try
			{
				// As with the site import, dal must outlive the form's ShowDialog.
				using (AscentDALIF dal = new AscentDALIF(DBConnectionString, true))
				{
					// locate folder
					ContinuousProgress.Message("Locating Folder");
					VBPROFILE vbc = null;
					// A folder is the VBPROFILE row matched by site and profile id.
					vbc = dal.DAL.VBPROFILE.Where(x => x.VBPROFILE_SITE == Site && x.VBPROFILE_ID == vbProfileID).FirstOrDefault();

					if (vbc != null)
					{
						// import template file
						ContinuousProgress.Message("Importing Template File");
						MasterEntityAPI mapi = new MasterEntityAPI(DBConnectionString);
						MEMasterCollection mec = mapi.CvtFromFile(vbtFile);
						if (mec != null)
						{
							ContinuousProgress.MessageClose();
							// Same flow as the site import, but the form receives the folder row.
							FormImportTemplate frm = new FormImportTemplate(mapi, mec, dal, vbc);
							frm.ShowDialog();
						}
						Show(mapi.LastErrorList());
					}
					else
					{
						ContinuousProgress.MessageClose();
						MessageBox.Show("Folder/Machine does not exist.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
			catch (Exception ex)
			{
				ContinuousProgress.MessageClose();
				MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			ContinuousProgress.MessageClose();
		}

		/// <summary>
		/// Import Template for a machine
		/// </summary>
		public void ImportTemplateMachine(string DBConnectionString, string vbtFile, int Site, int vbProfileID, int MachineID)
		{
			ContinuousProgress.Message("Connecting to Database");

			try
			{
				// The context is kept open across the form, as in the other imports.
				using (AscentDALIF dal = new AscentDALIF(DBConnectionString, true))
				{
					// locate machine
					ContinuousProgress.Message("Locating Machine");
					MACHINE mach = null;
					mach = dal.DAL.MACHINE.Where(x => x.VBPROFILE_SITE == Site && x.VBPROFILE_ID == vbProfileID
						&& x.MACHINE_NUMBER == MachineID).FirstOrDefault();

					if (mach != null)
					{
						// import template file
						ContinuousProgress.Message("Importing Template File");
						MasterEntityAPI mapi = new MasterEntityAPI(DBConnectionString);
						MEMasterCollection mec = mapi.CvtFromFile(vbtFile);
						if (mec != null)
						{
							ContinuousProgress.MessageClose();
							// The form receives the machine row as the import target.
							FormImportTemplate frm = new FormImportTemplate(mapi, mec, dal, mach);
							frm.ShowDialog();
						}
						Show(mapi.LastErrorList());
					}
					else
					{
						ContinuousProgress.MessageClose();
						MessageBox.Show("Folder/Machine does not exist.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
			catch (Exception ex)
			{
				ContinuousProgress.MessageClose();
				MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			ContinuousProgress.MessageClose();
		}

		/// <summary>
		/// remove template status of a machine
		/// </summary>
		public bool FreeTemplate(string DBConnectionString, int Site, int vbProfileID, int MachineID)
		{
			ContinuousProgress.Message("Connecting to Database");
			// Stays false when the machine is missing, the clear fails or an exception occurs.
			bool result = false;

			try
			{
				// locate machine
				ContinuousProgress.Message("Locating Machine");
				MACHINE mach = null;
				using (AscentDALIF dal = new AscentDALIF(DBConnectionString, true))
				{
					mach = dal.DAL.MACHINE.Where(x => x.VBPROFILE_SITE == Site && x.VBPROFILE_ID == vbProfileID
						&& x.MACHINE_NUMBER == MachineID).FirstOrDefault();
				}

				if (mach != null)
				{
					// clear template status
					ContinuousProgress.Message("Removing Template Status");
					MasterEntityAPI mapi = new MasterEntityAPI(DBConnectionString);
					// Status is cleared by the MASTER_ID stored on the machine row, not by the
					// hash key that SetTemplate and ExportTemplate build.
					result = mapi.MasterSlaveClear(mach.MASTER_ID);
					Show(mapi.LastErrorList());

					if (result == true)
					{
						ContinuousProgress.MessageClose();
						MessageBox.Show("Template status has been removed for this machine.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}
				else
				{
					ContinuousProgress.MessageClose();
					MessageBox.Show("Machine does not exist.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			catch (Exception ex)
			{
				ContinuousProgress.MessageClose();
				MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			ContinuousProgress.MessageClose();
			// The progress message is always closed before the result goes back to the COM caller.
			return result;
		}
	}
}
