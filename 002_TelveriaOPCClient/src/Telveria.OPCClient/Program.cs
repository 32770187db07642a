/*
 * Builds a database connection string from the chosen database file, passes it with a fixed site
 * and location ID to OPCClientIF to add a schedule entry, then shows any error text the client
 * reports through LastError.
 */
using System;
using System.Windows.Forms;
using Telveria.OPCClient.ComIF;
using Telveria.OPCClient.AscentDAL;

namespace Telveria.OPCClient
{
	internal static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			// the database: the first argument, else the environment's ASCENT_DATABASE, else Ascent's own
			string databaseLocation = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("ASCENT_DATABASE");
			if (string.IsNullOrEmpty(databaseLocation))
				databaseLocation = @"C:\Documents and Settings\All Users\Documents\ASCENT_DATABASE.FDB";
			// Connections are pooled, with at most 50 open at once; only the Database part changes
			// between runs.
			string DBConnectionString = "User=SYSDBA;Password=masterkey;" +
				"Database=" + databaseLocation + ";" + 
				"DataSource=localhost;"+	
				"Port=3050;" +
				"Dialect=3; " +
				"Charset=NONE;" +
				"Role=;" +
				"Connection lifetime=15;" +
				"Pooling=true;" +
				"MinPoolSize=0;" +
				"MaxPoolSize=50;" +
				"Packet Size=8192;" +
				"ServerType=0;";

			// Fixed IDs, passed unchanged with the connection string; they are not read from the
			// arguments.
			int siteID	= -1817756673;
			int locID	= 1565;

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Telveria.OPCClient.ComIF.OPCClientIF comClient	= new OPCClientIF();
			comClient.AddOPCScheduleEntry(DBConnectionString, siteID, locID);
			string err = comClient.LastError();
			// A null from LastError means no error was reported; any other text, even an empty
			// one, is shown.
			if(err != null)
			{
				MessageBox.Show(err);
			}
		}
	}
}
