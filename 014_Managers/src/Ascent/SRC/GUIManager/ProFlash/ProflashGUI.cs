/*
 * Shows a dialog that lists the .mpf and .image files in a folder, rates each one against the
 * connected unit, and sends the chosen file over the connection. Opening the dialog or changing
 * the folder calls BuildListView, which starts a background thread running LoadListView. That
 * thread reads each file's header from inside its archive, rates it with CheckSuitability, sorts
 * the list, marks at most one proflash entry Recommended, and adds rows through AddFileToGrid on
 * the UI thread. A button click or a double-click reads the selected row's Tag, checks its
 * Suitability and calls DoProflash, which logs in, runs the transfer and disconnects. WorkerThread
 * and threadSuspend are shared between the UI thread and the worker: the click handler suspends
 * the worker for the whole send, and FormClosing resumes it before aborting it.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using Telveria.Device;
using Telveria.Protocol.VBPC;
using Telveria.Protocol.VBPC.Network;
using Telveria.Common.Defines;
using Telveria.Common.Utilities;

using Telveria.Common.Zip;
using Telveria.Common.Language;

using Telveria.Common.INI;
using Telveria.Common.IO;

namespace Telveria.vbXManager
{
	/// <summary>
	/// Summary description for ProflashGUI.
	/// </summary>
	public class ProflashGUI : System.Windows.Forms.Form
	{
		System.Windows.Forms.TextBox tbProflashDir;
		System.Windows.Forms.Label label1;
		System.Windows.Forms.Button btnProflashDir;
		private System.Windows.Forms.Panel panel1;
		System.Windows.Forms.Button btnProflash;
		System.Windows.Forms.Button btnClose;
		/// <summary>
		/// Each row's Tag holds the ProflashFileHeaderInfo it was built from, and btnProflash_Click
		/// reads it back from there.
		/// </summary>
		System.Windows.Forms.DataGridView DGVFiles;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// LoadListView compares this extension case-insensitively, so ".MPF" also counts as a
		/// proflash file.
		/// </summary>
		private const string PROFLASH_EXT = ".mpf";
		private const string IMAGE_EXT = ".image";
		/// <summary>
		/// Compared against BuildInfo.AsFloat() values: files above it are opened as archives for
		/// VersionInfo.inf, and CheckSuitability rates a proflash at or below it Unsuitable.
		/// </summary>
		private const int PROFLASH2_VERSION = 125;
		/// <summary>
		/// Source of the OS version, processor, serial number, hardware version, software version
		/// and languages that CheckSuitability compares each file against.
		/// </summary>
		vbX ActiveUnit;
		/// <summary>
		/// A null connection disables the send button, and DoProflash refuses to send.
		/// </summary>
		VBPCIF vbmc;
		
		/// <summary>
		/// Folder that gets scanned; GetDirName substitutes a default when it is null.
		/// </summary>
		private string _proflashDirName;
		/// <summary>
		/// An AsFloat() of 0 makes CheckSuitability skip the minimum-version check for both file
		/// types.
		/// </summary>
		private BuildInfo _AscentBuildInfo;
		/// <summary>
		/// A proflash whose version is below this threshold stays allowed only when the unit's
		/// MinorType is XCAL.
		/// </summary>
		private static BuildInfo _FirstMultipleVBVersion = new BuildInfo("2.2.0");
		/// <summary>
		/// Indexed by the unit's hardware version converted to an int; an index outside the array
		/// throws, the exception is swallowed, and no minimum is applied.
		/// </summary>
		private static float[] MinSoftwareVersionRevXBoard = {0,201,201,201,201,301,301,301,301,301};

		/// <summary>
		/// Non-null while a scan is running; LoadListView sets it back to null when it finishes.
		/// </summary>
		private Thread WorkerThread = null;
		/// <summary>
		/// True while btnProflash_Click holds the worker suspended, so FormClosing knows to resume
		/// it before calling Abort.
		/// </summary>
		private bool threadSuspend = false;
		/// <summary>
		/// Set only when the transfer returns Int32.MaxValue; read through DidProflash.
		/// </summary>
		private bool proflashSuccessfull = false;
		private Label ProflashMsg;
		private DataGridViewTextBoxColumn Column1;
		private DataGridViewTextBoxColumn Column2;
		private DataGridViewTextBoxColumn Column3;
		private DataGridViewTextBoxColumn Column5;
		private DataGridViewTextBoxColumn Column4;

		private ProflashGUI()
		{
		}

		/// <summary>
		/// The fields must be assigned before BuildListView, because the worker it starts reads
		/// ActiveUnit, _AscentBuildInfo and _proflashDirName straight away.
		/// </summary>
		public ProflashGUI(VBPCIF xvbmc, vbX xActiveUnit, string ProflashDirName, string AscentVersion)
		{
			ActiveUnit = xActiveUnit;
			vbmc = xvbmc;
			_proflashDirName = ProflashDirName;
			_AscentBuildInfo = new BuildInfo(AscentVersion);

			AlignLanguage.DotNetUIToDelphiWin32HostAppUI(true);
			InitializeComponent();

			tbProflashDir.Text = _proflashDirName;
			BuildListView();
		}


		public string ProflashDir
		{
			get
			{
				return _proflashDirName;
			}
		}


		/// <summary>
		/// Write-only; this may be called from any thread because Proflash_Valid marshals the
		/// change onto the UI thread.
		/// </summary>
		public VBPCIF vbConnection
		{
			set
			{
				vbmc = value;
				if (vbmc == null)
					Proflash_Valid(false);
				else
					Proflash_Valid(true);
			}
		}


		public delegate void Proflash_ValidCall(bool value);

		public bool DidProflash
		{
			get
			{
				return proflashSuccessfull;
			}
		}

		/// <summary>
		/// From a non-UI thread it re-posts itself with BeginInvoke, which does not wait. Any
		/// exception from that call is swallowed, so a connection change on a closing form does not
		/// throw. On the UI thread it enables the button and hides the warning label, or the
		/// reverse.
		/// </summary>
		private void Proflash_Valid(bool value)
		{
			if(btnProflash.InvokeRequired)
			{
				object[] o = new object[] {value};
				try
				{
					btnProflash.BeginInvoke(new Proflash_ValidCall(Proflash_Valid), o);
				}
				catch{}
			}
			else
			{
				btnProflash.Enabled = value;
				ProflashMsg.Visible = !value;
			}
		}

		/// <summary>
		/// Runs on the UI thread. It aborts any scan already in progress so two workers never fill
		/// the grid at once, clears the grid, and starts a fresh scan.
		/// </summary>
		private void BuildListView()
		{
			if(WorkerThread != null)
			{
				WorkerThread.Abort();
				WorkerThread = null;
			}

			DGVFiles.Rows.Clear();
			_AscentBuildInfo.AsFloat();
			// Lets the cleared grid repaint before the new scan begins.
			Application.DoEvents();


			WorkerThread = new Thread(new ThreadStart(LoadListView));
			// As a background thread, the scan does not keep the process alive after the UI exits.
			WorkerThread.IsBackground = true;
			WorkerThread.Name = "Proflash: Worker";
			WorkerThread.Start();
		}


		/// <summary>
		/// Runs on the worker thread. A failure on a single file becomes a FileCorrupted row, so
		/// one bad file never stops the listing. Any other failure ends the scan quietly with
		/// whatever rows were already added.
		/// </summary>
		private void LoadListView()
		{
			try
			{
				// If the folder does not exist, nothing is listed and the grid stays empty.
				DirectoryInfo proflashDir = new DirectoryInfo(GetDirName());
				if(proflashDir.Exists)
				{
					System.Collections.Generic.List<ProflashFileHeaderInfo> proflashHeaders = new System.Collections.Generic.List<ProflashFileHeaderInfo>();
					
					Thread.Sleep(150);

					ProflashFileHeaderInfo proflashFile;
					// Only files directly in the folder are scanned; subfolders are not searched.
					foreach(FileInfo fileInfo in proflashDir.GetFiles())
					{
						if(string.Compare(fileInfo.Extension, PROFLASH_EXT, true) == 0)
						{
							try
							{
								proflashFile = GetProflashFileHeaderInfo(fileInfo);
								CheckSuitability(proflashFile);
								proflashHeaders.Add(proflashFile);
							}
							catch(UnauthorizedAccessException)
							{
								// The reason goes in the notes argument, so it appears in the
								// grid's notes column.
								proflashFile = new ProflashFileHeaderInfo(fileInfo, null, null, "Unauthorized Access", null, null);
								proflashFile.Suitability = Suitability.FileCorrupted;
								proflashHeaders.Add(proflashFile);
							}
							catch
							{
								proflashFile = new ProflashFileHeaderInfo(fileInfo, null, null, "File Corrupted", null, null);
								proflashFile.Suitability = Suitability.FileCorrupted;
								proflashHeaders.Add(proflashFile);
							}
						}
						else if(string.Compare(fileInfo.Extension, IMAGE_EXT, true) == 0)
						{
							try
							{
								proflashFile = GetImageFileHeaderInfo(fileInfo);
								CheckSuitability(proflashFile);
								proflashHeaders.Add(proflashFile);
							}
							catch
							{
								// The image constructor takes notes as its fifth argument, so
								// "File Corrupted" also lands in the notes column.
								proflashFile = new ProflashFileHeaderInfo(fileInfo, null, null, null, "File Corrupted", null, null, null, null, null, null, null);
								proflashFile.Suitability = Suitability.FileCorrupted;
								proflashHeaders.Add(proflashFile);
							}
						}
					}

					// The sort uses ProflashFileHeaderInfo's own ordering, and that order decides
					// which file wins the recommendation, since the first qualifying entry of each
					// type is taken.
					proflashHeaders.Sort();

					// -1 means no candidate of that type has been found yet.
					int recommendedProflashIndex = -1;
					int recommendedImageIndex = -1;

					// Picks the first Suitable entry of each file type whose notes do not contain
					// "alpha" or "beta", matched case-insensitively. For example, with a Suitable
					// entry noted "Beta 2" followed by a Suitable entry with null notes, the
					// second one is chosen.
					for(int i=0; i<proflashHeaders.Count; i++)
					{
						if(proflashHeaders[i].Suitability == Suitability.Suitable)
						{
							if(proflashHeaders[i].FileType == FileType.Proflash)
							{
								if(recommendedProflashIndex == -1)
								{
									if(proflashHeaders[i].notes != null)
									{
										string notes = proflashHeaders[i].notes.ToLower();

										if((notes.IndexOf("alpha") >= 0) || (notes.IndexOf("beta") >= 0))
											continue;
										else
											recommendedProflashIndex = i;
									}
									else
										recommendedProflashIndex = i;
								}
							}
							else if(proflashHeaders[i].FileType == FileType.Image)
							{
								if(recommendedImageIndex == -1)
								{
									if(proflashHeaders[i].notes != null)
									{
										string notes = proflashHeaders[i].notes.ToLower();

										if((notes.IndexOf("alpha") >= 0) || (notes.IndexOf("beta") >= 0))
											continue;
										else
											recommendedImageIndex = i;
									}
									else
										recommendedImageIndex = i;
								}
							}
						}
					}

					// Only a proflash entry is ever marked Recommended; the chosen image is used
					// only for comparison. If the image has a firmware version, the proflash wins
					// only when VersionCompare returns zero or more. For example, proflash "3.1"
					// against image "3.2" leaves neither entry recommended.
					if((recommendedProflashIndex != -1) && (recommendedImageIndex != -1))
					{
						// if fwVersion is null then the file is a pre-ascent 2.3 image file
						// in this case we want to recommend the proflash file
						if(string.IsNullOrEmpty(proflashHeaders[recommendedImageIndex].fwVersion))
							proflashHeaders[recommendedProflashIndex].Suitability = Suitability.Recommended;
						else
						{
							int comp = ResourceHelper.VersionCompare(proflashHeaders[recommendedProflashIndex].fwVersion, proflashHeaders[recommendedImageIndex].fwVersion);
							if(comp >= 0)
								proflashHeaders[recommendedProflashIndex].Suitability = Suitability.Recommended;
						}
					}
					else if(recommendedProflashIndex != -1)
						proflashHeaders[recommendedProflashIndex].Suitability = Suitability.Recommended;

					// Rows are added in sorted order. Each AddFileToGrid call waits on Invoke
					// until the row is in the grid.
					for(int i=0; i<proflashHeaders.Count; i++)
						AddFileToGrid(proflashHeaders[i]);
				}
			}
			catch
			{
				WorkerThread = null; //may be over kill to set threads to null and block exceptions but it better be safe than sorry.
			}
			// Cleared on both the normal path and the error path, so BuildListView, the click
			// handler and FormClosing all see that no scan is running.
			WorkerThread = null;
		}

		/// <summary>
		/// Only null falls back to the drive root; an empty string reaches DirectoryInfo, which
		/// throws, and LoadListView's outer catch ends the scan.
		/// </summary>
		private string GetDirName()
		{
			if(_proflashDirName == null)
				return "c:\\";
			else
				return _proflashDirName;
		}

		/// <summary>
		/// Reads the version from the file with GetVersionFromFile. When that version is above
		/// PROFLASH2_VERSION, it opens the archive, using "vbx-" plus the version as the third
		/// argument, and extracts VersionInfo.inf. A file at or below the threshold returns empty
		/// fields with the default OS list. Archive errors propagate, and LoadListView turns them
		/// into a FileCorrupted row.
		/// </summary>
		private ProflashFileHeaderInfo GetProflashFileHeaderInfo(FileInfo fileInfo)
		{
			string filename = fileInfo.FullName;

			//Initialize all Variables
			string mpfMinAscentVersion = "";
			string mpfSupportedProcesses = "";
			string mpfNotes = "";
			string mpfVersion = "";
			string line = "";

			// Default used when the file gives no OSVersion entry; CheckSuitability matches
			// ActiveUnit.OSVersion against this value.
			string mpfOSVersions = "1.7";

			string fileVersion = vbxCommsHelperNetTransport.GetVersionFromFile(filename);
			BuildInfo fileVersionBuildInfo = new BuildInfo(fileVersion);

			MemoryStream versionInfoStream = null;

			string modAscentVersion = null;
			// An empty version leaves the third argument null.
			if (fileVersion.Length > 0)
				modAscentVersion = string.Format("vbx-{0}", fileVersion);


			if(fileVersionBuildInfo.AsFloat() > PROFLASH2_VERSION)
			{
				MyLZip zipFile = null;

				// The finally block disposes the archive even when GetFile throws, and the
				// exception still propagates to the caller.
				try
				{
					zipFile = new MyLZip(filename, System.IO.FileMode.Open, modAscentVersion);
					versionInfoStream = new MemoryStream();

					zipFile.GetFile("VersionInfo.inf", versionInfoStream);
				}
				finally
				{
					if (zipFile != null)
					{
						zipFile.Dispose();
						zipFile = null;
					}
				}
				
				// GetFile leaves the stream positioned at its end, so it must be rewound before
				// the reader starts.
				versionInfoStream.Seek(0, SeekOrigin.Begin);
			}
			else
			{
				versionInfoStream = null;
			}

			if(versionInfoStream != null)
			{

				StreamReader sr = new StreamReader(versionInfoStream);

				while((line = sr.ReadLine()) != null)
				{
					// Only the text before the first two '=' signs is used, so "NOTES=a=b" gives
					// "a". Lines without '=' are ignored, tag matching is case-insensitive, and a
					// later duplicate tag overwrites an earlier one.
					string[] splits = line.Split("=".ToCharArray());
					if(splits.Length > 1)
					{
						string tag = splits[0];
						string value = splits[1];

						if(string.Compare(tag, "ASCENTVERSIONMIN",true) == 0)
							mpfMinAscentVersion = value;
						else if(string.Compare(tag, "DSPVERSION", true) == 0)
							mpfSupportedProcesses = value;
						else if(string.Compare(tag, "NOTES", true) == 0)
							mpfNotes = value;
						else if(string.Compare(tag, "VERSION", true) == 0)
							mpfVersion = value;
						else if(string.Compare(tag, "OSVersion", true) == 0)
							mpfOSVersions = value;
					}
				}
			}
			
			return new ProflashFileHeaderInfo(fileInfo, mpfMinAscentVersion, mpfSupportedProcesses, mpfNotes, mpfVersion, mpfOSVersions);
		}

		/// <summary>
		/// Every .image file is treated as an archive, opened with its lower-cased file name as the
		/// third argument. Boot.ini is parsed with XmlIni, reading only the "Ascent" section. A
		/// failure while opening the archive propagates to the caller, but a parse failure is
		/// swallowed.
		/// </summary>
		private ProflashFileHeaderInfo GetImageFileHeaderInfo(FileInfo fileInfo)
		{
			string filename = fileInfo.FullName;

			//Initialize all Variables
			string imgMinAscentVersion = "";
			string imgOSVersions = "";
			string imgNotes = "";
			string imgVersion = "";
			string imgVbXSNMin = "";
			string imgVbXSNMax = "";
			string imgVbXVersionMin = "";
			string imgVbXVersionMax = "";
			string imgLanguage = "";
			string imgProcessor = "";
			string imgMessage = "";

			MemoryStream versionInfoStream = null;

			string zipName = Path.GetFileName(filename).ToLower();

			MyLZip zipFile = null;

			try
			{
				zipFile = new MyLZip(filename, System.IO.FileMode.Open, zipName);
				versionInfoStream = new MemoryStream();

				zipFile.GetFile("Boot.ini",versionInfoStream);
			}
			finally
			{
				if (zipFile != null)
				{
					zipFile.Dispose();
					zipFile = null;
				}
			}


			versionInfoStream.Seek(0, SeekOrigin.Begin);

			if(versionInfoStream != null)
			{
				#region Parser

				// The keys are read one by one, so an exception at any key stops reading there,
				// and every key after it keeps its empty default.
				try
				{

					XmlIni inifile = new XmlIni(versionInfoStream);

					imgMinAscentVersion = inifile["Ascent"]["AscentVersionMin"].Value;
					imgVersion = inifile["Ascent"]["Version"].Value;
					imgNotes = inifile["Ascent"]["Notes"].Value;
					imgOSVersions = inifile["Ascent"]["OSVersion"].Value;
					imgVbXSNMin = inifile["Ascent"]["vbxSNMin"].Value;
					imgVbXSNMax = inifile["Ascent"]["vbxSNMax"].Value;
					imgVbXVersionMin = inifile["Ascent"]["vbXVersionMin"].Value;
					imgVbXVersionMax = inifile["Ascent"]["vbXVersionMax"].Value;
					imgLanguage = inifile["Ascent"]["Language"].Value;
					imgProcessor = inifile["Ascent"]["Processor"].Value;
					imgMessage = inifile["Ascent"]["Message"].Value;


					versionInfoStream.Dispose();
				}
				catch
				{
				}


				#endregion

			}
			
			// The argument order differs from the proflash constructor: version comes before OS
			// versions, and notes comes fourth.
			return new ProflashFileHeaderInfo(fileInfo, imgMinAscentVersion, imgVersion, imgOSVersions, imgNotes, imgVbXSNMin, imgVbXSNMax, imgVbXVersionMin, imgVbXVersionMax, imgLanguage, imgProcessor, imgMessage);
		}


		/// <summary>
		/// Later rules overwrite earlier ones, so the last rule that matches decides the label. Any
		/// exception skips the final assignment and leaves the header's Suitability as it was.
		/// </summary>
		private void CheckSuitability(ProflashFileHeaderInfo proflashFileInfo)
		{
			try
			{
				Suitability suitability;

				if(proflashFileInfo.FileType == FileType.Proflash)
				{
					BuildInfo mpfMinAscentVersionBuildInfo = new BuildInfo(proflashFileInfo.minAscentVersion);
					BuildInfo mpfVersionBuildInfo = new BuildInfo(proflashFileInfo.fwVersion);

					// When the unit's OS is not listed, the result is OSNotSupported and none of
					// the other proflash rules run.
					if(proflashFileInfo.supportedOSVersions.Contains(ActiveUnit.OSVersion))
					{
						// For example, with a current version of 2.1 and a file minimum of 2.3,
						// the result is NewAscent; when the current version's AsFloat() is 0, it
						// is Suitable.
						if(_AscentBuildInfo.AsFloat() == 0)
							suitability = Suitability.Suitable;
						else if(_AscentBuildInfo.AsFloat() < mpfMinAscentVersionBuildInfo.AsFloat())
							suitability = Suitability.NewAscent;
						else
							suitability = Suitability.Suitable;


						// The rules from here down overwrite a NewAscent result as well.
						if(mpfVersionBuildInfo.AsFloat() <= PROFLASH2_VERSION)
							suitability = Suitability.Unsuitable;


						if(mpfVersionBuildInfo.AsFloat() < _FirstMultipleVBVersion.AsFloat())
						{
							if(ActiveUnit.MinorType != InstrumentTypeMinor.XCAL)
								suitability = Suitability.Unsuitable;
						}

						//Make sure that the image file is the correct version because the X board hardware is very different then the R boards
						try
						{
							// A hardware version that is not a number, or that falls outside the
							// table, throws; the catch skips this check.
							if(mpfVersionBuildInfo.AsFloat() < MinSoftwareVersionRevXBoard[ConvertExtend.ToInt32(ActiveUnit.HWVersion)] )
								suitability = Suitability.Unsuitable;
						}
						catch
						{
						}

						// This only downgrades an entry that is still Suitable, so a NewAscent or
						// Unsuitable label is kept.
						if (suitability == Suitability.Suitable) 
						{
							if ( (ActiveUnit.Processor == ProcessType.pxa270Dash312Mhz) && (mpfVersionBuildInfo.AsFloat() < 305))
							{
								suitability = Suitability.ProcessorNotSupported;
							}
						}

						// Applied last, so it overrides every earlier proflash result.
						if(ActiveUnit.Processor == ProcessType.pxa270Dash104Mhz && string.Compare(ActiveUnit.OSLanguage, "Chinese", true) == 0)
						{
							suitability = Suitability.PXA270ChineseCantProfash;
						}
						
					}
					else
						suitability = Suitability.OSNotSupported;

					proflashFileInfo.Suitability = suitability;
				}
				else if(proflashFileInfo.FileType == FileType.Image)
				{
					// Image files have no OS gate before the version check; OS filtering comes
					// after it.
					BuildInfo imgMinAscentVersionBuildInfo = new BuildInfo(proflashFileInfo.minAscentVersion);

					if(_AscentBuildInfo.AsFloat() == 0)
						suitability = Suitability.Suitable;
					else if(_AscentBuildInfo.AsFloat() < imgMinAscentVersionBuildInfo.AsFloat())
						suitability = Suitability.NewAscent;
					else
						suitability = Suitability.Suitable;

					// For example, a unit on 3.5 with an image built for 3.2 becomes Unsuitable,
					// while a unit on 3.3 is not affected.
					if(proflashFileInfo.OSVersion != null)
					{
						BuildInfo imgOsVersionBuildInfo = new BuildInfo(proflashFileInfo.OSVersion);
						BuildInfo ActiveUnitOSVersionBuildInfo = new BuildInfo(ActiveUnit.OSVersion);
						BuildInfo OSVersionToFilterAt = new BuildInfo("3.4.0");
						
						if(ActiveUnitOSVersionBuildInfo.AsFloat() >= OSVersionToFilterAt.AsFloat() && imgOsVersionBuildInfo.AsFloat() < OSVersionToFilterAt.AsFloat())
						{
							suitability = Suitability.Unsuitable;
						}
					}



					// A bound of 0 means no limit. For example, with min 100 and max 0, serial 250
					// passes and serial 50 is Unsuitable.
					int imgVbxSNMax = 0;
					int imgVbxSNMin = 0;

					if(proflashFileInfo.vbXSNMin != null)
						imgVbxSNMin = ConvertExtend.ToInt32(proflashFileInfo.vbXSNMin);
					if(proflashFileInfo.vbXSNMax != null)
						imgVbxSNMax = ConvertExtend.ToInt32(proflashFileInfo.vbXSNMax);

					int vbxSN = ConvertExtend.ToInt32(ActiveUnit.SN);
					if(vbxSN < imgVbxSNMin)
						suitability = Suitability.Unsuitable;
					else if(imgVbxSNMax != 0 && vbxSN > imgVbxSNMax)
						suitability = Suitability.Unsuitable;


					BuildInfo imgVbXVersionMinBuildInfo = new BuildInfo(proflashFileInfo.vbXVersionMin);
					BuildInfo imgVbXVersionMaxBuildInfo = new BuildInfo(proflashFileInfo.vbXVersionMax);
					BuildInfo vbXVersionBuildInfo = new BuildInfo(ActiveUnit.SoftwareVersion);

					// As with the serial range, a maximum with AsFloat() of 0 means there is no
					// upper bound on the unit's software version.
					if(vbXVersionBuildInfo.AsFloat() < imgVbXVersionMinBuildInfo.AsFloat())
						suitability = Suitability.Unsuitable;
					else if(imgVbXVersionMaxBuildInfo.AsFloat() != 0 && vbXVersionBuildInfo.AsFloat() > imgVbXVersionMaxBuildInfo.AsFloat())
						suitability = Suitability.Unsuitable;


					// A substring test of the processor enum name against the image's processor
					// text; a null Processor throws here, which skips the final assignment.
					if(proflashFileInfo.Processor.IndexOf(ActiveUnit.Processor.ToString()) == -1)
						suitability = Suitability.ProcessorNotSupported;

					// A null language accepts any unit; otherwise the image's language must
					// appear, case-insensitively, in the unit's language list.
					if(proflashFileInfo.Language != null)
					{
						string unitLanguages = ActiveUnit.SupportedLanguages.ToLower();

						if(unitLanguages.IndexOf(proflashFileInfo.Language.ToLower()) == -1)
							suitability = Suitability.LanguageNotSupported;
					}
					

					proflashFileInfo.Suitability = suitability;
				}
			}
			catch(System.Exception e)
			{
				string diagDBG = e.Message;
				diagDBG = diagDBG + "done";
			}
		}

		delegate void AddFileToGridCall(ProflashFileHeaderInfo proflashFileInfo);
		/// <summary>
		/// Worker calls go through Invoke, which waits, so each row exists before the worker moves
		/// on; errors from Invoke are swallowed. Rows rated anything other than Suitable or
		/// Recommended are drawn grey.
		/// </summary>
		private void AddFileToGrid(ProflashFileHeaderInfo proflashFileInfo)
		{
			if(DGVFiles.InvokeRequired)
			{
				object[] o = new object[] {proflashFileInfo};
				try
				{
					DGVFiles.Invoke(new AddFileToGridCall(AddFileToGrid), o);
				}
				catch{}
			}
			else
			{
				//The order of this array must match the grid columns
				string[] list = new string[5];

				list[0] = proflashFileInfo.FileInfo.Name;
				switch(proflashFileInfo.FileType)
				{
					case FileType.Proflash:
						list[1] = proflashFileInfo.fwVersion;
						list[2] = proflashFileInfo.notes;
						list[3] = proflashFileInfo.minAscentVersion;
						break;
					case FileType.Image:
						list[1] = proflashFileInfo.fwVersion;
						list[2] = proflashFileInfo.notes;
						list[3] = proflashFileInfo.minAscentVersion;
						break;
				}
				list[4] = SuitabilityToString(proflashFileInfo.Suitability);

				// Captured before Add, so it is the new row's index; AllowUserToAddRows is false,
				// so there is no placeholder row at the end.
				int index = DGVFiles.Rows.Count;
				DGVFiles.Rows.Add(list);

				if(proflashFileInfo.Suitability != Suitability.Suitable && 
					proflashFileInfo.Suitability != Suitability.Recommended )
				{
					for(int i=0; i<5; i++)
					{
						DGVFiles.Rows[index].Cells[i].Style.BackColor = System.Drawing.Color.LightGray;
						DGVFiles.Rows[index].Cells[i].Style.ForeColor = System.Drawing.Color.Gray;
					}
				}

				DGVFiles.Rows[index].Tag = proflashFileInfo;
			}
		}

		/// <summary>
		/// Unsuitable and any value not listed map to "Not Suitable"; LanguageNotSupported is shown
		/// as "Incorrect Region".
		/// </summary>
		private string SuitabilityToString(Suitability suitability)
		{
			switch(suitability)
			{
				case Suitability.Recommended:
					return "Recommended";
				case Suitability.Suitable:
					return "Suitable";
				case Suitability.NewAscent:
					return "Newer Ascent Needed";
				case Suitability.OSNotSupported:
					return "OS Not Supported";
				case Suitability.ProcessorNotSupported:
					return "Processor Not Supported";
				case Suitability.LanguageNotSupported:
					return "Incorrect Region";
				case Suitability.PXA270ChineseCantProfash:
					return "Proflash Not Supported";
				case Suitability.FileCorrupted:
					return "File Corrupted";
				case Suitability.Unsuitable:
				default:
					return "Not Suitable";
			}
		}

		/// <summary>
		/// Runs on the UI thread and blocks it until goThread returns. A result of Int32.MaxValue
		/// counts as success; any other result is a failure. Both outcomes disconnect and close the
		/// form before showing their message, and success is reported to callers through
		/// DidProflash.
		/// </summary>
		private bool DoProflash(string FileName, bool imageFile)
		{
			//This line fixes a problem when Proflash is pressed at the same time as Calibrate
			Application.DoEvents();

			Cursor.Current = Cursors.WaitCursor;
			try
			{
				if(vbmc != null)
				{
					// The version read from the file is passed to Proflash2 as a string; image
					// files are sent under their file name instead.
					BuildInfo fileFWVersion = new BuildInfo(vbxCommsHelperNetTransport.GetVersionFromFile(FileName));
					
					VBPCCommandList cmd = new VBPCCommandList(vbmc);
					cmd.Login();

					if(imageFile)
						cmd.Image(FileName, Path.GetFileName(FileName));
					else
						cmd.Proflash2(FileName, fileFWVersion.ToString());

					int result = cmd.goThread();

					if(result == Int32.MaxValue)
					{
						if(vbmc != null)
							vbmc.disconnect();

						// Closing raises FormClosing, which aborts any scan still running before
						// the message box appears.
						Close();

						proflashSuccessfull = true;

						if(imageFile)
							MessageBox.Show("The Image file has successfully been sent to the instrument. Please wait for re-programming to complete.", "Image File Sent", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						else
							MessageBox.Show("The Proflash file has successfully been sent to the instrument. Please wait for re-programming to complete.", "Proflash File Sent", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
					else
					{
						if(vbmc != null)
							vbmc.disconnect();
						
						Close();

						if(imageFile)
							MessageBox.Show("Unable to image the instrument\nPlease check that the instrument is connected and turned on");
						else
							MessageBox.Show("Unable to proflash the instrument\nPlease check that the instrument is connected and turned on");
					}
				}
				else
					MessageBox.Show("vbX Unit not connected");
			}
			catch
			{
				MessageBox.Show("Unable to proflash the instrument\nPlease check that the instrument is connected and turned on");
			}

			//Bug 1153: [Cascading Dlgs] Applied in ACE 5.20 Scheduled Maintenance Dlg appears under the cursor if Ascent is closed while the Proflash Dlg is open
			//closed via the [X] button in the Ascent title bar and yes is selected when prompted with the Confirm you would like to quit prompt dlg.

			//Reason: Application.DoEvents() is called resulting in the cursor possibly popping up a Scheduled Maintenance Dlg while Ascent is in the process of being closed 
			Cursor.Current = Cursors.Default;
			Application.DoEvents();

			return false;
		}

		private void btnProflashDir_Click(object sender, System.EventArgs e)
		{
			// Cancel leaves the folder and the grid untouched; OK stores the new path and rescans.
			FolderBrowserDialog myFolderBrowser = new FolderBrowserDialog();
			myFolderBrowser.Description = "To view the files in the folder, please right click the folder and click \"open\".";
			myFolderBrowser.SelectedPath = _proflashDirName;
			if(myFolderBrowser.ShowDialog() == DialogResult.OK)
			{
				_proflashDirName = myFolderBrowser.SelectedPath;
				tbProflashDir.Text = _proflashDirName;
				
				BuildListView();
			}
		}

		/// <summary>
		/// Suspends the scan for the whole operation. Every early return resumes it itself, and the
		/// code at the end resumes it for the other paths. Proflash files: NewAscent asks for
		/// confirmation, blocked ratings show a reason, and any other rating is sent. Image files:
		/// FileCorrupted is blocked, other unsuitable ratings show a summary of the requirements,
		/// and suitable ones ask using the image's own message.
		/// </summary>
		private void btnProflash_Click(object sender, System.EventArgs e)
		{
			if(WorkerThread != null)
			{
				threadSuspend = true;
				WorkerThread.Suspend(); //It should not be running at this point anyway
			}

			Cursor.Current = Cursors.WaitCursor;				
			try
			{
				// MultiSelect is false, so at most one row can be selected.
				if(DGVFiles.SelectedRows.Count > 0)
				{
					ProflashFileHeaderInfo proflashFileInfo = (ProflashFileHeaderInfo)DGVFiles.SelectedRows[0].Tag;

					if(proflashFileInfo.FileType== FileType.Proflash)
					{
						switch(proflashFileInfo.Suitability)
						{
							case Suitability.NewAscent:
								if(MessageBox.Show("If you proflash the instrument with this file Ascent may no longer be able to communicate with the instrument. Are you sure that you want to do this?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
								{
									if(WorkerThread != null)
									{
										WorkerThread.Resume();
										threadSuspend = false;
									}
									return;
								}
								if(DoProflash(proflashFileInfo.FileInfo.FullName, false))
								{
									MessageBox.Show("The Proflash file has successfully been sent to the instrument. Please wait for re-programming to complete.", "Proflash File Sent", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
									Close();
								}
								break;
							case Suitability.OSNotSupported:
								MessageBox.Show("Not allowed to proflash since OS is not supported", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
								if(WorkerThread != null)
								{
									WorkerThread.Resume();
									threadSuspend = false;
								}
								return;
							case Suitability.ProcessorNotSupported:
								MessageBox.Show("Not allowed to proflash since process is not supported", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
								if(WorkerThread != null)
								{
									WorkerThread.Resume();
									threadSuspend = false;
								}
								return;
							case Suitability.LanguageNotSupported:
								MessageBox.Show("Not allowed to proflash since unit is not from the correct region", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
								if(WorkerThread != null)
								{
									WorkerThread.Resume();
									threadSuspend = false;
								}
								return;
							case Suitability.PXA270ChineseCantProfash:
								MessageBox.Show("Not allowed to proflash since PXA270 Chinese units do not support proflash", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
								if(WorkerThread != null)
								{
									WorkerThread.Resume();
									threadSuspend = false;
								}
								return;
							case Suitability.FileCorrupted:
								MessageBox.Show("Not allowed to proflash since this proflash is corrupted", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
								if(WorkerThread != null)
								{
									WorkerThread.Resume();
									threadSuspend = false;
								}
								return;
							case Suitability.Unsuitable:
								MessageBox.Show("Not allowed to proflash since this proflash is not suitable for this unit", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
								if(WorkerThread != null)
								{
									WorkerThread.Resume();
									threadSuspend = false;
								}
								return;
							case Suitability.Recommended:
							default:
								if(DoProflash(proflashFileInfo.FileInfo.FullName, false))
								{
									MessageBox.Show("The Proflash file has successfully been sent to the instrument. Please wait for re-programming to complete.", "Proflash File Sent", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
									Close();
								}
								break;
						}
					}
					else if(proflashFileInfo.FileType == FileType.Image)
					{
						if(proflashFileInfo.Suitability == Suitability.FileCorrupted)
						{
							MessageBox.Show("Not allowed to proflash since this proflash is corrupted", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							if(WorkerThread != null)
							{
								WorkerThread.Resume();
								threadSuspend = false;
							}
							return;
						}
						else if(proflashFileInfo.Suitability != Suitability.Suitable && proflashFileInfo.Suitability != Suitability.Recommended) 
						{
							System.Text.StringBuilder sb = new System.Text.StringBuilder();
							sb.Append("Sorry not allowed to Image, not suitable for this unit");
							sb.Append("\r\n");

							sb.Append("\r\n");

							sb.Append("This image requires:\r\n");

							int vbxSNMax = 0;
							int vbxSNMin = 0;

							if(proflashFileInfo.vbXSNMin != null)
								vbxSNMin = ConvertExtend.ToInt32(proflashFileInfo.vbXSNMin);
							if(proflashFileInfo.vbXSNMax != null)
								vbxSNMax = ConvertExtend.ToInt32(proflashFileInfo.vbXSNMax);
							// For example, min 100 and max 0 gives "SN: 100+", min 0 and max 500
							// gives "SN: 0 - 500", and both 0 gives "SN: Any".
							if(vbxSNMin > 0 && vbxSNMax > 0)
								sb.Append("\tSN: " + vbxSNMin + " - " + vbxSNMax);
							else
							{
								if(vbxSNMin > 0)
									sb.Append("\tSN: " + vbxSNMin + "+");
								else if(vbxSNMax > 0)
									sb.Append("\tSN: 0 - " + vbxSNMax);
								else
									sb.Append("\tSN: Any");
							}

							sb.Append("\r\n");


							BuildInfo imgVbXVersionMinBuildInfo = new BuildInfo(proflashFileInfo.vbXVersionMin);
							BuildInfo imgVbXVersionMaxBuildInfo = new BuildInfo(proflashFileInfo.vbXVersionMax);

							// Follows the same pattern as the serial text, using each bound's
							// AsFloat() value to test whether it is set.
							if(imgVbXVersionMinBuildInfo.AsFloat() > 0 && imgVbXVersionMaxBuildInfo.AsFloat() > 0)
								sb.Append("\tFirmware: " + imgVbXVersionMinBuildInfo.ToString() + " - " + imgVbXVersionMaxBuildInfo.ToString());
							else
							{
								if(imgVbXVersionMinBuildInfo.AsFloat() > 0)
									sb.Append("\tFirmware: " + imgVbXVersionMinBuildInfo.ToString() + "+");
								else if(imgVbXVersionMaxBuildInfo.AsFloat() > 0)
									sb.Append("\tFirmware: 0 - " + imgVbXVersionMaxBuildInfo.ToString());
								else
									sb.Append("\tFirmware: any");
							}

							sb.Append("\r\n");

							
							sb.Append("\tProcessor: " + proflashFileInfo.Processor);

							sb.Append("\r\n");

							sb.Append("\r\n");


							sb.Append("The current unit information is:\r\n");

							sb.Append("\tSN: " + ActiveUnit.SN);
							sb.Append("\r\n");

							sb.Append("\tFirmware: " + ActiveUnit.SoftwareVersion);
							sb.Append("\r\n");

							sb.Append("\tProcessor: " + ActiveUnit.Processor.ToString());
							sb.Append("\r\n");

							sb.Append("\tOS: " + ActiveUnit.OSVersion);
							sb.Append("\r\n");


							MessageBox.Show(sb.ToString(), "Warning");
						}
						else
						{
							// This writes the default prompt into the row's header object, so it
							// persists for later clicks on the same row.
							if(proflashFileInfo.Message == null || proflashFileInfo.Message.Length == 0)
								proflashFileInfo.Message = "About the Image the instrument. Are you sure that you want to do this?";

						
							if(MessageBox.Show(proflashFileInfo.Message, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
							{
								if(WorkerThread != null)
								{
									WorkerThread.Resume();
									threadSuspend = false;
								}
								return;
							}

							if(DoProflash(proflashFileInfo.FileInfo.FullName, true))
							{
								MessageBox.Show("The Image file has successfully been sent to the instrument. Please wait for re-programming to complete.", "Image File Sent", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
								Close();
							}
						}
					}
				}
				else
					MessageBox.Show("Please select a file to proflash the instrument with.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch(Exception exc)
			{
				// Any exception from the checks or the send ends here; the stack trace goes to
				// Trace output.
				MessageBox.Show(string.Format("There was an error when proflashing the device. {0}", "Please make sure that your instrument is powered on and connected to the computer."), "", MessageBoxButtons.OK, MessageBoxIcon.Error);

				System.Diagnostics.Trace.Write(exc.StackTrace);
			}

			// Resumes the scan after the normal path or the catch; the early-return branches have
			// already resumed it themselves.
			if(WorkerThread != null)
			{
				WorkerThread.Resume();
				threadSuspend = false;
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// The worker is resumed first, so Abort is never called on a suspended thread.
		/// </summary>
		private void ProflashGUI_FormClosing(object sender, FormClosingEventArgs e)
		{
			if(WorkerThread != null)
			{
				if(threadSuspend)
				{
					WorkerThread.Resume();
					threadSuspend = false;
				}

				WorkerThread.Abort();
				WorkerThread = null;

			}
		}

		/// <summary>
		/// The typed path is not checked; a folder that does not exist just yields an empty grid.
		/// </summary>
		private void tbProflashDir_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			//VISTA QA Bug 5957: After selecting a new folder from which to proflash an image, I was having to press enter afterwards to get the new image to appear from the page.
			// if the enter key is pressed then chance the proflash folder directory text box
			if(e.KeyChar == '\r')
			{
				_proflashDirName = tbProflashDir.Text;
				BuildListView();
			}
		}

		/// <summary>
		/// Behaves exactly like the send button, including the prompt shown when no row is
		/// selected.
		/// </summary>
		private void dgFiles_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btnProflash_Click(sender, e);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProflashGUI));
            this.tbProflashDir = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnProflashDir = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ProflashMsg = new System.Windows.Forms.Label();
            this.btnProflash = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.DGVFiles = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVFiles)).BeginInit();
            this.SuspendLayout();
            // 
            // tbProflashDir
            // 
            resources.ApplyResources(this.tbProflashDir, "tbProflashDir");
            this.tbProflashDir.Name = "tbProflashDir";
            this.tbProflashDir.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbProflashDir_KeyPress);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnProflashDir
            // 
            resources.ApplyResources(this.btnProflashDir, "btnProflashDir");
            this.btnProflashDir.Name = "btnProflashDir";
            this.btnProflashDir.UseVisualStyleBackColor = true;
            this.btnProflashDir.Click += new System.EventHandler(this.btnProflashDir_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.ProflashMsg);
            this.panel1.Controls.Add(this.btnProflash);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Name = "panel1";
            // 
            // ProflashMsg
            // 
            resources.ApplyResources(this.ProflashMsg, "ProflashMsg");
            this.ProflashMsg.Name = "ProflashMsg";
            // 
            // btnProflash
            // 
            resources.ApplyResources(this.btnProflash, "btnProflash");
            this.btnProflash.Name = "btnProflash";
            this.btnProflash.UseVisualStyleBackColor = true;
            this.btnProflash.Click += new System.EventHandler(this.btnProflash_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // DGVFiles
            // 
            this.DGVFiles.AllowUserToAddRows = false;
            this.DGVFiles.AllowUserToDeleteRows = false;
            this.DGVFiles.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DGVFiles, "DGVFiles");
            this.DGVFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGVFiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column5,
            this.Column4});
            this.DGVFiles.MultiSelect = false;
            this.DGVFiles.Name = "DGVFiles";
            this.DGVFiles.ReadOnly = true;
            this.DGVFiles.RowHeadersVisible = false;
            this.DGVFiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGVFiles.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dgFiles_MouseDoubleClick);
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.FillWeight = 300F;
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column3.FillWeight = 200F;
            resources.ApplyResources(this.Column3, "Column3");
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column5
            // 
            this.Column5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column5.FillWeight = 200F;
            resources.ApplyResources(this.Column5, "Column5");
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column4.FillWeight = 200F;
            resources.ApplyResources(this.Column4, "Column4");
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // ProflashGUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DGVFiles);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnProflashDir);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbProflashDir);
            this.Name = "ProflashGUI";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProflashGUI_FormClosing);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGVFiles)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
	#endregion
}
