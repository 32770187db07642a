namespace Telveria.Protocol.VBPC.Network
{
	using System;
	using System.Collections.Generic;
	using System.Threading;
	using System.Windows.Forms;

	/// <summary>
	/// A list of commands for one vbX connection, run in order by go() (or goThread(), which keeps the
	/// calling form responsive). The run stops at the first command that fails.
	/// </summary>
	public class VBPCCommandList
	{
		private delegate object Command(VBPCIF connection);

		private class Step
		{
			public string Name;
			public Command Run;
		}

		private readonly VBPCIF _Connection;
		private readonly List<Step> _Steps = new List<Step>();
		private readonly Dictionary<string, object> _Returns = new Dictionary<string, object>();

		public VBPCCommandList(VBPCIF connection)
		{
			_Connection = connection;
		}

		public override string ToString()
		{
			return "VBPCCommandList: " + _Steps.Count + " commands";
		}

		private void Add(string name, Command run)
		{
			Step step = new Step();
			step.Name = name;
			step.Run = run;
			_Steps.Add(step);
		}

		// a command that answers true or false
		private static object Done(bool ok)
		{
			return ok ? (object)true : null;
		}

		#region commands
		public void Login()
		{
			Add("Login", delegate(VBPCIF c) { return Done(c.isLoggedIn || c.Login()); });
		}

		public void Logout()
		{
			Add("Logout", delegate(VBPCIF c) { return Done(c.Logout()); });
		}

		public void SyncTime()
		{
			Add("SyncTime", delegate(VBPCIF c) { return Done(c.SyncTime()); });
		}

		public void BackupDatabase()
		{
			Add("BackupDatabase", delegate(VBPCIF c) { return c.BackupDatabase(); });
		}

		public void RestoreDatabase(string fileName)
		{
			Add("RestoreDatabase", delegate(VBPCIF c) { return Done(c.RestoreDatabase(fileName)); });
		}

		public void UpdateLanguage(string language, string fileName)
		{
			Add("UpdateLanguage", delegate(VBPCIF c) { return Done(c.UpdateLanguage(language, fileName)); });
		}

		public void UpdateHelp(string language, string fileName)
		{
			Add("UpdateHelp", delegate(VBPCIF c) { return Done(c.UpdateHelp(language, fileName)); });
		}

		public void Proflash2(string fileName, string vbxVersion)
		{
			Add("Proflash2", delegate(VBPCIF c) { return Done(c.Proflash2(fileName, vbxVersion)); });
		}

		public void Image(string fileName, string imageName)
		{
			Add("Image", delegate(VBPCIF c) { return Done(c.Image(fileName, imageName)); });
		}

		/// <summary>loads a licence (unlock) file into the unit</summary>
		public void vbXUnlockLicenseData(byte[] data)
		{
			Add("vbXUnlockLicenseData", delegate(VBPCIF c) { return Done(c.vbXUnlockLicenseData(data)); });
		}
		#endregion

		#region run
		/// <summary>runs the commands: int.MaxValue when all did, else the index of the one that failed</summary>
		public int go()
		{
			_Returns.Clear();
			for (int i = 0; i < _Steps.Count; i++)
			{
				object result;
				try
				{
					result = _Steps[i].Run(_Connection);
				}
				catch (Exception)
				{
					result = null;
				}
				if (result == null) return i;
				_Returns[_Steps[i].Name] = result;
			}
			return int.MaxValue;
		}

		/// <summary>as go(), on a thread of its own, handling the calling thread's messages meanwhile</summary>
		public int goThread()
		{
			int result = -1;
			Thread thread = new Thread(delegate() { result = go(); });
			thread.IsBackground = true;
			thread.Start();
			while (!thread.Join(50)) Application.DoEvents();
			return result;
		}

		/// <summary>what a command of the last run returned (null if it did not run)</summary>
		public object GetReturn(string name)
		{
			object value;
			return _Returns.TryGetValue(name, out value) ? value : null;
		}
		#endregion
	}
}
