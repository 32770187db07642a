using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using Telveria.Common;
using Telveria.Common.Defines;
using Telveria.Common.IO;

namespace Telveria.Protocol.vbServer
{
	#region vbServerLogin

	/// <summary>
	/// Login phase to the server. This is just an exchange of Serial Number/Reader type.
	/// </summary>
	[vbServerType(vbServerFormat.FormatB,vbServerType.Login,false,vbServerPermissions.NONE)]
	public class vbServerLogin2 : vbServerEntity
	{
        private string _serialNumber;
        private string _unitType;
        private string _productVersion;
		private string _xmlVersion;
		private string _username;
		private string _password;


		/// <summary>
		/// Default constructor.
		/// </summary>
		public vbServerLogin2() : base(vbServerType.Login,false)
		{
		}

		#region Public Operators
		/// <summary>
		/// Convert to a string.
		/// </summary>
		/// <returns>This object as a string.</returns>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("vbServerLogin:");
            if (_serialNumber != null)
                sb.Append(" SN=" + _serialNumber);
            if (_unitType != null)
                sb.Append(" Type=" + _unitType);
            if (_productVersion != null)
                sb.Append(" Version=" + _productVersion);
			if (_xmlVersion != null)
				sb.Append(" XML=" + _xmlVersion);
            if (_username != null)
                sb.Append(" User=" + _username);
			return sb.ToString();
		}
        #endregion

		#region Private Methods

		private static string[] AllowedFields = new string[] {
            "SerialNumber","UnitType","ProductVersion","XmlVersion",
            "Username","Password" };

		internal override string[] getFields()
		{
			return AllowedFields;
		}

		internal override string[] getField(string label)
		{
			switch (label)
			{
                case "SerialNumber": { return new string[] { _serialNumber }; }
                case "UnitType": { return new string[] { _unitType }; }
                case "ProductVersion": { return new string[] { _productVersion }; }
				case "XmlVersion": { return new string[] { _xmlVersion }; }
                case "Username": { return new string[] { _username }; }
                case "Password": { return new string[] { _password }; }
			}
			return null;
		}

		internal override bool setField(string label, string value)
		{
			switch (label)
			{
                case "SerialNumber": { _serialNumber = value; return true; }
                case "UnitType": { _unitType = value; return true; }
                case "ProductVersion": { _productVersion = value; return true; }
				case "XmlVersion": { _xmlVersion = value; return true; }
                case "Username": { _username = value; return true; }
                case "Password": { _password = value; return true; }
			}
			return false;
		}

		#endregion

		#region Public Accessors

        /// <summary>
        /// Serial Number of the GCS. May be null.
        /// </summary>
        public string SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }
        /// <summary>
        /// Serial Number of the GCS. May be null.
        /// </summary>
        /// <remarks>
        /// Previously knows as "CLK" (clock). Now called "SerialNumber" but both work.
        /// This field is stored so that the server know which GCS has uploaded the
        /// different files. (XML, log, screenshot, remote control).
        /// </remarks>
        public string CLK
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }

        /// <summary>
        /// Unit Type of the connecting source. This is XML schema modified for
        /// example "vbX2-dev". May be null.
        /// </summary>
        public string UnitType
        {
            get { return _unitType; }
            set { _unitType = value; }
        }

        /// <summary>
        /// GCS Software Version eg. "15.1.64". May be null.
        /// </summary>
        public string ProductVersion
        {
            get { return _productVersion; }
            set { _productVersion = value; }
        }

        /// <summary>
        /// GCS Wingman Version supported. May be null.
        /// </summary>
        /// <remarks>
        /// This is the RecordArchive.xsd version or the Wingman version that the GCS supports reading
        /// and writing.
        /// Old versions of the code used its own XML schema that had nothing to do
        /// with Ascent's official Wingman XML and additionally these older GCS
        /// did not send this field.
        /// Note ALL of these fields are optional. This only applies to INSECURE_GCS connection.
        /// </remarks>
        public string XmlVersion
        {
            get { return _xmlVersion; }
            set { _xmlVersion = value; }
        }

        /// <summary>
        /// Username to login as. May be null.
        /// </summary>
        public string Username
        {
            get { return _username; }
            set { _username = value; }
        }

        /// <summary>
        /// Password to login as.
        /// This is in encoded form "{SHA}...".
        /// </summary>
        public string Password
        {
            get { return "{SHA}"+_password; }
            set 
            {
                _password = vbServerInterface.encodePass(value);
                if (_password != null && _password.Length > 0)
                {// strip off the leading encoding prefix
                    _password = _password.Substring(5); }
                }
        }
		#endregion
	}

	#endregion	

	#region vbServerLogout


	/// <summary>
	/// Logout from the server.
	/// </summary>
	[vbServerType(vbServerType.Logout,false,vbServerPermissions.NONE)]
	public class vbServerLogout : vbServerEntity
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public vbServerLogout() : base(vbServerType.Logout,false)
		{
		}

		#region Public Operators
		/// <summary>
		/// Convert to a string.
		/// </summary>
		/// <returns>This object as a string.</returns>
		public override string ToString()
		{
			return "vbServerLogout";
		}
		#endregion
	}

	#endregion

	#region vbServerFolderList

	/// <summary>
	/// List the folders that have records.
	/// </summary>
	[vbServerType(vbServerType.FolderList,false,vbServerPermissions.vbX)]
	public class vbServerFolderList : vbServerEntity
	{
		private string _SiteName;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public vbServerFolderList() : base(vbServerType.FolderList,false)
		{
		}

		#region Public Operators
		/// <summary>
		/// Convert to a string.
		/// </summary>
		/// <returns>This object as a string.</returns>
		public override string ToString()
		{
			if (_SiteName == null) return "vbServerFolderList";
			return "vbServerFolderList: Site='"+_SiteName+"'";
		}
		#endregion

		#region Private Methods

		private static string[] AllowedFields = new string[] {"SiteName"};

		internal override string[] getFields()
		{
			return AllowedFields;
		}

		internal override string[] getField(string label)
		{
			switch (label)
			{
				case "SiteName": { return new string[]{_SiteName}; }
			}
			return null;
		}

		internal override bool setField(string label, string value)
		{
			switch (label)
			{
				case "SiteName": { _SiteName = value; return true; }
			}
			return false;
		}

		#endregion

		#region Public Accessors

        /// <summary>
        /// Name of the site connecting. May be null. Only used for vbX comm info.
        /// </summary>
		public string SiteName
		{
			get { return _SiteName; }
			set { _SiteName = value; }
		}
		#endregion
	}

	#endregion	

	#region vbServerFolderReceive

	/// <summary>
	/// Store folder data.
	/// </summary>
	[vbServerType(vbServerType.FolderReceive,true,vbServerPermissions.vbX)]
	public class vbServerFolderReceive : vbServerEntity
	{
		private string _SiteName;
		private string _FolderName;
		private string _MerinoFirmwareVersion;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public vbServerFolderReceive() : base(vbServerType.FolderReceive,false)
		{
		}

		#region Public Operators
		/// <summary>
		/// Convert to a string.
		/// </summary>
		/// <returns>This object as a string.</returns>
		public override string ToString()
		{
			if (_SiteName == null) return "vbServerFolderReceive";
			return "vbServerFolderReceive: Site='"+_SiteName+"' Folder='"+_FolderName+"'";
		}
		#endregion

		#region Private Methods

		private static string[] AllowedFields = new string[] {
			"SiteName","FolderName","MerinoFirmwareVersion"};

		internal override string[] getFields()
		{
			return AllowedFields;
		}

		internal override string[] getField(string label)
		{
			switch (label)
			{
				case "SiteName": { return new string[]{_SiteName}; }
				case "FolderName": { return new string[]{_FolderName}; }
				case "MerinoFirmwareVersion": { return new string[]{_MerinoFirmwareVersion}; }
			}
			return null;
		}

		internal override bool setField(string label, string value)
		{
			switch (label)
			{
				case "SiteName": { _SiteName = value; return true; }
				case "FolderName": { _FolderName = value; return true; }
				case "MerinoFirmwareVersion": { _MerinoFirmwareVersion = value; return true; }
			}
			return false;
		}

		#endregion

		#region Public Accessors

		/// <summary>
		/// Name of the site that owns the folder.
		/// </summary>
		public string SiteName
		{
			get { return _SiteName; }
			set { _SiteName = value; }
		}
		/// <summary>
		/// Name of the folder.
		/// </summary>
		public string FolderName
		{
			get { return _FolderName; }
			set { _FolderName = value; }
		}
		/// <summary>
		/// Connected GCS Merino firmware version eg. "M2.005". May be null. Only used for vbX comm info.
		/// </summary>
		public string MerinoFirmwareVersion
		{
			get { return _MerinoFirmwareVersion; }
			set { _MerinoFirmwareVersion = value; }
		}

		#endregion
	}

	#endregion		

	#region vbServerRecordSend

	/// <summary>
	/// Store a file of records.
	/// </summary>
	[vbServerType(vbServerType.RecordSend,true,vbServerPermissions.vbX)]
	public class vbServerRecordSend : vbServerEntity
	{
		private string _SiteName;
		private string _FolderName;
		private SlipStream _XMLFolder;
		private string _vbXSN;
		private string _vbXName;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public vbServerRecordSend() : base(vbServerType.RecordSend,false)
		{
		}

		#region Public Operators
		/// <summary>
		/// Convert to a string.
		/// </summary>
		/// <returns>This object as a string.</returns>
		public override string ToString()
		{
			if (_SiteName == null) return "vbServerRecordSend";
			return "vbServerRecordSend: Site='"+_SiteName+"' Folder='"+_FolderName+"'";
		}
		#endregion

		#region Private Methods

		private static string[] AllowedFields = new string[] {
			"SiteName","FolderName",">XMLFolder"
			,"vbXSN","vbXName"};

		internal override string[] getFields()
		{
			return AllowedFields;
		}

		internal override string[] getField(string label)
		{
			switch (label)
			{
				case "SiteName": { return new string[]{_SiteName}; }
				case "FolderName": { return new string[]{_FolderName}; }
				case "vbXSN": { return new string[]{_vbXSN}; }
				case "vbXName": { return new string[]{_vbXName}; }
			}
			return null;
		}

		internal override bool setField(string label, string value)
		{
			switch (label)
			{
				case "SiteName": { _SiteName = value; return true; }
				case "FolderName": { _FolderName = value; return true; }
				case "vbXSN": { _vbXSN = value; return true; }
				case "vbXName": { _vbXName = value; return true; }
			}
			return false;
		}

		internal override SlipStream getStreamField(string label)
		{
			switch (label)
			{
				case "XMLFolder": { return _XMLFolder; }
			}
			return null;
		}

		internal override bool setField(string label, SlipStream value)
		{
			switch (label)
			{
				case "XMLFolder": { _XMLFolder = value; return true; }
			}
			return false;
		}

		#endregion

		#region Public Accessors
		/// <summary>
		/// Name of the site that owns the given folder.
		/// </summary>
		public string SiteName
		{
			get { return _SiteName; }
			set { _SiteName = value; }
		}
		/// <summary>
		/// Name of the folder that owns the records.
		/// </summary>
		public string FolderName
		{
			get { return _FolderName; }
			set { _FolderName = value; }
		}
		/// <summary>
		/// Folder data in RecordArchive XML format. May be null.
		/// </summary>
		public SlipStream XMLFolder
		{
			get { return _XMLFolder; }
			set { _XMLFolder = value; }
		}

        /// <summary>
        /// Decrypt the XMLFolder SlipStream with this password.
        /// </summary>
        /// <param name="password">Password required to Decrypt the XMLFolder.</param>
        /// <returns></returns>
        public Telveria.Common.Zip.EFile XMLFolderEFile(string password)
        {
            // Try to decrypt the file - if incorrect password will pass back
            // null.
            try
            {
                Telveria.Common.Zip.EFile xmlFile = new Telveria.Common.Zip.EFile((System.IO.Stream)this._XMLFolder, System.IO.FileMode.Open);
                xmlFile.SetPassword(password);
                return xmlFile;
            }
            catch
            {
                return null;
            }
        }



        /// <summary>
        /// Connected vbX Serial Number. This is optional. May be null.
        /// </summary>
        public string vbXSN
        {
            get { return _vbXSN; }
            set { _vbXSN = value; }
        }
        /// <summary>
        /// Connected vbX name. This is optional. May be null.
        /// </summary>
        public string vbXName
        {
            get { return _vbXName; }
            set { _vbXName = value; }
        }


		#endregion
	}

	#endregion	

	#region vbServerSiteList

	/// <summary>
	/// List the sites.
	/// </summary>
	[vbServerType(vbServerType.SiteList,false,vbServerPermissions.AscentL1User)]
	public class vbServerSiteList : vbServerEntity
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public vbServerSiteList() : base(vbServerType.SiteList,false)
		{
		}
	}

	#endregion	

	#region vbServerVBList

	/// <summary>
	/// List the VBs that are available to update.
	/// </summary>
	[vbServerType(vbServerType.VBList,false,vbServerPermissions.AscentL1User)]
	public class vbServerVBList : vbServerEntity
	{
		private string _SiteName;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public vbServerVBList() : base(vbServerType.VBList,false)
		{
		}

		#region Private Methods

		private static string[] AllowedFields = new string[] {"SiteName"};

		internal override string[] getFields()
		{
			return AllowedFields;
		}

		internal override string[] getField(string label)
		{
			switch (label)
			{
				case "SiteName": { return new string[]{_SiteName}; }
			}
			return null;
		}

		internal override bool setField(string label, string value)
		{
			switch (label)
			{
				case "SiteName": { _SiteName = value; return true; }
			}
			return false;
		}

		#endregion	

		#region Public Accessors
		/// <summary>
		/// Site name to list the VBs.
		/// </summary>
		public string SiteName
		{
			get { return _SiteName; }
			set { _SiteName = value; }
		}
		#endregion
	}

	#endregion

	#region vbServerFolderSend

	/// <summary>
	/// Send a folder to the server.
	/// </summary>
	[vbServerType(vbServerType.FolderSend,true,vbServerPermissions.AscentL1User)]
	public class vbServerFolderSend : vbServerEntity
	{
		private string _SiteName;
		private string _FolderName;
		private string _XMLFolder;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public vbServerFolderSend() : base(vbServerType.FolderSend,true)
		{
		}

		#region Public Operators
		/// <summary>
		/// Convert to a string.
		/// </summary>
		/// <returns>This object as a string.</returns>
		public override string ToString()
		{
			return "vbServerFolderSend: "+_SiteName+" --> "+_FolderName;
		}
		#endregion

		#region Private Methods

		private static string[] AllowedFields = new string[] {
			"SiteName","FolderName","|XMLFolder"};

		internal override string[] getFields()
		{
			return AllowedFields;
		}

		internal override string[] getField(string label)
		{
			switch (label)
			{
				case "SiteName": { return new string[]{_SiteName}; }
				case "FolderName": { return new string[]{_FolderName}; }
				case "XMLFolder": { return new string[]{_XMLFolder}; }
			}
			return null;
		}

		internal override bool setField(string label, string value)
		{
			switch (label)
			{
				case "SiteName": { _SiteName = value; return true; }
				case "FolderName": { _FolderName = value; return true; }
				case "XMLFolder": { _XMLFolder = value; return true; }
			}
			return false;
		}

		#endregion

		#region Public Accessors
		/// <summary>
		/// Name of the site that owns the given folder.
		/// </summary>
		public string SiteName
		{
			get { return _SiteName; }
			set { _SiteName = value; }
		}
		/// <summary>
		/// Name of the folder that owns the records.
		/// </summary>
		public string FolderName
		{
			get { return _FolderName; }
			set { _FolderName = value; }
		}
		/// <summary>
		/// Folder data in RecordArchive XML format. May be null.
		/// </summary>
		public string XMLFolder
		{
			get { return _XMLFolder; }
			set { _XMLFolder = value; }
		}


        /// <summary>
        /// Decrypt the XMLFolder with this password.
        /// </summary>
        /// <param name="password">Password required to Decrypt the XMLFolder.</param>
        /// <returns></returns>
        public Telveria.Common.Zip.EFile XMLFolderEFile(string password)
        {
            // Try to decrypt the file - if incorrect password will pass back
            // null.
            try
            {
                Telveria.Common.Zip.EFile xmlFile = new Telveria.Common.Zip.EFile(this._XMLFolder, System.IO.FileMode.Open);
                xmlFile.SetPassword(password);
                return xmlFile;
            }
            catch
            {
                return null;
            }
        }


		#endregion
	}

	#endregion		

	#region vbServerRecordList

	/// <summary>
	/// Request records from the server.
	/// </summary>
	[vbServerType(vbServerType.RecordList,false,vbServerPermissions.AscentL1User)]
	public class vbServerRecordList : vbServerEntity
	{
		private string _SiteName;
		private string _FolderName;
		private string _Date;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public vbServerRecordList() : base(vbServerType.RecordList,true)
		{
		}

		#region Private Methods

		private static string[] AllowedFields = new string[] {
			"SiteName","FolderName","Date"};

		internal override string[] getFields()
		{
			return AllowedFields;
		}

		internal override string[] getField(string label)
		{
			switch (label)
			{
				case "SiteName": { return new string[]{_SiteName}; }
				case "FolderName": { return new string[]{_FolderName}; }
				case "Date": { return new string[]{_Date}; }
			}
			return null;
		}

		internal override bool setField(string label, string value)
		{
			switch (label)
			{
				case "SiteName": { _SiteName = value; return true; }
				case "FolderName": { _FolderName = value; return true; }
				case "Date": { _Date = value; return true; }
			}
			return false;
		}

		#endregion

		#region Public Accessors
		/// <summary>
		/// Name of the site to request data from.
		/// </summary>
		public string SiteName
		{
			get { return _SiteName; }
			set { _SiteName = value; }
		}
		/// <summary>
		/// Name of the folder to request data from.
		/// </summary>
		public string FolderName
		{
			get { return _FolderName; }
			set { _FolderName = value; }
		}
        /// <summary>
        /// Date to request data from. Formatted as "yyyy/MM/dd HH:mm:ss".
        /// yyyy	Four-digit year
        /// MM	    Two-digit month (01 through 12)
        /// dd	    Two-digit day of month (01 through 31)
        /// HH	    Two-digit hour in 24-hour form (00 through 23)
        /// mm	    Two-digit minute (00 through 59)
        /// ss	    Two-digit second (00 through 59)
        /// </summary>
		public string Date
		{
			get { return _Date; }
			set { 
				try {
					string[] formats = { "yyyy-MM-dd HH:mm:ss", "yyyy/MM/dd HH:mm:ss" };
					DateTime dtVal = DateTime.ParseExact (value, formats, null, System.Globalization.DateTimeStyles.AllowWhiteSpaces);
					_Date = dtVal.ToUniversalTime().ToString("yyyy/MM/dd HH:mm:ss");// force into that format
					}
				catch {}
				}
		}
		#endregion
	}

	#endregion

	#region vbServerRecordReceive

	/// <summary>
	/// Receive records from the server.
	/// </summary>
	[vbServerType(vbServerType.RecordReceive,true,vbServerPermissions.AscentL1User)]
	public class vbServerRecordReceive : vbServerEntity
	{
		private string _SiteName;
		private string _FolderName;
		private string _RecordID;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public vbServerRecordReceive() : base(vbServerType.RecordReceive,false)
		{
		}

		#region Private Methods

		private static string[] AllowedFields = new string[] {
			"SiteName","FolderName","RecordID"};

		internal override string[] getFields()
		{
			return AllowedFields;
		}

		internal override string[] getField(string label)
		{
			switch (label)
			{
				case "SiteName": { return new string[]{_SiteName}; }
				case "FolderName": { return new string[]{_FolderName}; }
				case "RecordID": { return new string[]{_RecordID}; }
			}
			return null;
		}

		internal override bool setField(string label, string value)
		{
			switch (label)
			{
				case "SiteName": { _SiteName = value; return true; }
				case "FolderName": { _FolderName = value; return true; }
				case "RecordID": { _RecordID = value; return true; }
			}
			return false;
		}

		#endregion

		#region Public Accessors
		/// <summary>
		/// Name of the site to request data from.
		/// </summary>
		public string SiteName
		{
			get { return _SiteName; }
			set { _SiteName = value; }
		}
		/// <summary>
		/// Name of the folder to request data from.
		/// </summary>
		public string FolderName
		{
			get { return _FolderName; }
			set { _FolderName = value; }
		}
		/// <summary>
		/// Name of the record to request data from.
		/// </summary>
		public string RecordID
		{
			get { return _RecordID; }
			set { _RecordID = value; }
		}
		#endregion
	}

	#endregion	

	#region vbServerSiteAdd

	/// <summary>
	/// Add a Site.
	/// Each site may have multiple VBs.
	/// </summary>
	[vbServerType(vbServerType.SiteAdd,true,vbServerPermissions.Analyst)]
	public class vbServerSiteAdd : vbServerEntity
	{
		private string _SiteName;
		private ArrayList _VBList = new ArrayList();

		/// <summary>
		/// Default constructor.
		/// </summary>
		public vbServerSiteAdd() : base(vbServerType.SiteAdd,false)
		{
		}

		#region Private Methods

		private static string[] AllowedFields = new string[] {
			"SiteName","VBSN"};

		internal override string[] getFields()
		{
			return AllowedFields;
		}

		internal override string[] getField(string label)
		{
			switch (label)
			{
				case "SiteName": { return new string[]{_SiteName}; }
				case "VBSN": { return this.VBList; }
			}
			return null;
		}

		internal override bool setField(string label, string value)
		{
			switch (label)
			{
				case "SiteName": { _SiteName = value; return true; }
				case "VBSN": { _VBList.Add(value); return true; }
			}
			return false;
		}

		#endregion

		#region Public Accessors
		/// <summary>
		/// Name of the site to add.
		/// </summary>
		public string SiteName
		{
			get { return _SiteName; }
			set { _SiteName = value; }
		}
		/// <summary>
		/// Serial numbers of the vbX readers associated with a given site.
		/// For example : "vbX2-00699-0051".
		/// </summary>
		public string[] VBList
		{
			get 
			{ 
				string[] strs = new string[_VBList.Count];
				for (int i=0;i<_VBList.Count;i++)
				{
					strs[i] = (string)_VBList[i];
				}
				return strs;
			}
			set 
			{
				_VBList.Clear();
				if (value != null) 
					for (int i=0;i<value.Length;i++) _VBList.Add(value[i]);
			}
		}

		/// <summary>
		/// Add a VB by serial number.
		/// For example : "vbX2-00699-0051".
		/// </summary>
		/// <param name="name">Serial number of the vbX reader.</param>
		public void AddVB(string name)
		{
			_VBList.Add(name);
		}
		#endregion
	}

	#endregion		

	#region vbServerSiteDelete

	/// <summary>
	/// Delete a Site.
	/// </summary>
	[vbServerType(vbServerType.SiteDelete,true,vbServerPermissions.Analyst)]
	public class vbServerSiteDelete : vbServerEntity
	{
		private string _ClientID;
		private string _SiteName;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public vbServerSiteDelete() : base(vbServerType.SiteDelete,false)
		{
		}

		#region Private Methods

		private static string[] AllowedFields = new string[] {
			"ClientID","SiteName"};

		internal override string[] getFields()
		{
			return AllowedFields;
		}

		internal override string[] getField(string label)
		{
			switch (label)
			{
				case "ClientID": { return new string[]{_ClientID}; }
				case "SiteName": { return new string[]{_SiteName}; }
			}
			return null;
		}

		internal override bool setField(string label, string value)
		{
			switch (label)
			{
				case "ClientID": { _ClientID = value; return true; }
				case "SiteName": { _SiteName = value; return true; }
			}
			return false;
		}

		#endregion

		#region Public Accessors
		/// <summary>
		/// Client that owns this site.
		/// </summary>
		public string ClientID
		{
			get { return _ClientID; }
			set { _ClientID = value; }
		}
		/// <summary>
		/// Name of the site to delete.
		/// </summary>
		public string SiteName
		{
			get { return _SiteName; }
			set { _SiteName = value; }
		}
		#endregion
	}

	#endregion		

	#region vbServerVBAdd

	/// <summary>
	/// Add a vbX to a given Site.
	/// Each site may have multiple VBs.
	/// </summary>
	[vbServerType(vbServerType.VBAdd,true,vbServerPermissions.Analyst)]
	public class vbServerVBAdd : vbServerEntity
	{
		private string _SiteName;
		private ArrayList _VBList = new ArrayList();

		/// <summary>
		/// Default constructor.
		/// </summary>
		public vbServerVBAdd() : base(vbServerType.VBAdd,false)
		{
		}

		#region Private Methods

		private static string[] AllowedFields = new string[] {
			"SiteName","VBSN"};

		internal override string[] getFields()
		{
			return AllowedFields;
		}

		internal override string[] getField(string label)
		{
			switch (label)
			{
				case "SiteName": { return new string[]{_SiteName}; }
				case "VBSN": { return this.VBList; }
			}
			return null;
		}

		internal override bool setField(string label, string value)
		{
			switch (label)
			{
				case "SiteName": { _SiteName = value; return true; }
				case "VBSN": { _VBList.Add(value); return true; }
			}
			return false;
		}

		#endregion

		#region Public Accessors
		/// <summary>
		/// Site name to add on to.
		/// </summary>
		public string SiteName
		{
			get { return _SiteName; }
			set { _SiteName = value; }
		}
		/// <summary>
		/// Serial numbers of the vbX readers to add.
		/// For example : "vbX2-00699-0051".
		/// </summary>
		public string[] VBList
		{
			get 
			{ 
				string[] strs = new string[_VBList.Count];
				for (int i=0;i<_VBList.Count;i++)
				{
					strs[i] = (string)_VBList[i];
				}
				return strs;
			}
			set 
			{
				_VBList.Clear();
				if (value != null) 
					for (int i=0;i<value.Length;i++) _VBList.Add(value[i]);
			}
		}
		/// <summary>
		/// Add a VB by serial number.
		/// For example : "vbX2-00699-0051".
		/// </summary>
		/// <param name="name">Serial number of the vbX reader.</param>
		public void AddVB(string name)
		{
			_VBList.Add(name);
		}
		#endregion
	}

	#endregion		

	#region vbServerVBDelete

	/// <summary>
	/// Delete a VB from a given Site.
	/// Each site may have multiple VBs.
	/// </summary>
	[vbServerType(vbServerType.VBDelete,true,vbServerPermissions.Analyst)]
	public class vbServerVBDelete : vbServerEntity
	{
		private string _SiteName;
		private ArrayList _VBList = new ArrayList();

		/// <summary>
		/// Default constructor.
		/// </summary>
		public vbServerVBDelete() : base(vbServerType.VBDelete,false)
		{
		}

		#region Private Methods

		private static string[] AllowedFields = new string[] {
			"SiteName","VBSN"};

		internal override string[] getFields()
		{
			return AllowedFields;
		}

		internal override string[] getField(string label)
		{
			switch (label)
			{
				case "SiteName": { return new string[]{_SiteName}; }
				case "VBSN": { return this.VBList; }
			}
			return null;
		}

		internal override bool setField(string label, string value)
		{
			switch (label)
			{
				case "SiteName": { _SiteName = value; return true; }
				case "VBSN": { _VBList.Add(value); return true; }
			}
			return false;
		}

		#endregion

		#region Public Accessors
		/// <summary>
		/// Site name that owns the VBs.
		/// </summary>
		public string SiteName
		{
			get { return _SiteName; }
			set { _SiteName = value; }
		}
		/// <summary>
		/// Serial numbers of the vbX readers to delete.
		/// For example : "vbX2-00699-0051".
		/// </summary>
		public string[] VBList
		{
			get 
			{ 
				string[] strs = new string[_VBList.Count];
				for (int i=0;i<_VBList.Count;i++)
				{
					strs[i] = (string)_VBList[i];
				}
				return strs;
			}
			set 
			{
				_VBList.Clear();
				if (value != null) 
					for (int i=0;i<value.Length;i++) _VBList.Add(value[i]);
			}
		}
		/// <summary>
		/// Add a VB by serial number.
		/// For example : "vbX2-00699-0051".
		/// </summary>
		/// <param name="name">Serial number of the vbX reader.</param>
		public void AddVB(string name)
		{
			_VBList.Add(name);
		}
		#endregion
	}

	#endregion			

	#region vbServerEventChange

	/// <summary>
	/// Update events for the current user based on this event data.
	/// </summary>
	[vbServerType(vbServerType.EventChange,false,vbServerPermissions.AscentL1User)]
	public class vbServerEventChange : vbServerEntity
	{
		private string _Email;
		private string _AccountName;
		private string _CLK;
		private string _Site;
		private string _FolderID;
		private EventCmd _Events;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public vbServerEventChange() : base(vbServerType.EventChange,false)
		{
		}

		#region Private Methods

		private static string[] AllowedFields = new string[] {
			"Email","AccountName","CLK","Site","FolderID","Events"};

		internal override string[] getFields()
		{
			return AllowedFields;
		}

		internal override string[] getField(string label)
		{
			switch (label)
			{
				case "Email": { return new string[]{_Email}; }
				case "AccountName": { return new string[]{_AccountName}; }
				case "CLK": { return new string[]{_CLK}; }
				case "Site": { return new string[]{_Site}; }
				case "FolderID": { return new string[]{_FolderID}; }
				case "Events": { return new string[]{((int)_Events).ToString()}; }
			}
			return null;
		}

		internal override bool setField(string label, string value)
		{
			switch (label)
			{
				case "Email": { _Email = value; return true; }
				case "AccountName": { _AccountName = value; return true; }
				case "CLK": { _CLK = value; return true; }
				case "Site": { _Site = value; return true; }
				case "FolderID": { _FolderID = value; return true; }
				case "Events": 
					try {_Events = (EventCmd)ConvertExtend.ToInt32(value);}
					catch {_Events = EventCmd.NullCmd;}
					return true;
			}
			return false;
		}

		#endregion

		#region Public Accessors
		/// <summary>
		/// Email of a pending event. May be null
		/// </summary>
		public string Email
		{
			get { return _Email; }
			set { _Email = value; }
		}
		/// <summary>
		/// AccountID of the event change.
		/// </summary>
		public string AccountName
		{
			get { return _AccountName; }
			set { _AccountName = value; }
		}
		/// <summary>
		/// CLK of the event change.
		/// </summary>
		public string CLK
		{
			get { return _CLK; }
			set { _CLK = value; }
		}
		/// <summary>
		/// Site that triggers the event change. May be null.
		/// </summary>
		public string Site
		{
			get { return _Site; }
			set { _Site = value; }
		}
		/// <summary>
		/// Folder ID that triggers the event change. May be null.
		/// </summary>
		public string FolderID
		{
			get { return _FolderID; }
			set { _FolderID = value; }
		}
		/// <summary>
		/// The commands for the event change.
		/// </summary>
		public EventCmd Events
		{
			get { return _Events; }
			set { _Events = value; }
		}

		/// <summary>
		/// If this object represents Ascent account event changes (true), or if these
		/// events are all on a given specific device (false).
		/// </summary>
		public bool isAccountName
		{
			get 
			{
				if (_AccountName != null) return true;
				// it is possible that the client is providing the account name
				// and the special fields are emtpy.
				if ((_CLK == null)&&(_Site == null)&&(_FolderID == null)) return true;
				return false;
			}
		}

		#endregion
	}

	#endregion				

	#region vbServerEventList

	/// <summary>
	/// List the events enabled by the given user.
	/// </summary>
	[vbServerType(vbServerType.EventList,false,vbServerPermissions.Analyst)]
	public class vbServerEventList : vbServerEntity
	{
		private string _Email;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public vbServerEventList() : base(vbServerType.EventList,false)
		{
		}
		
		#region Public Operators
		/// <summary>
		/// Convert to a string.
		/// </summary>
		/// <returns>This object as a string.</returns>
		public override string ToString()
		{
			return "vbServerEventList";
		}
		#endregion

		#region Private Methods

		private static string[] AllowedFields = new string[] {
			"Email"};

		internal override string[] getFields()
		{
			return AllowedFields;
		}

		internal override string[] getField(string label)
		{
			switch (label)
			{
				case "Email": { return new string[]{_Email}; }
			}
			return null;
		}

		internal override bool setField(string label, string value)
		{
			switch (label)
			{
				case "Email":
					{ 
					_Email = value; 
					return true; 
					}
			}
			return false;
		}

		#endregion

		#region Public Accessors
		/// <summary>
		/// Email of the listed events.
		/// </summary>
		public string Email
		{
			get { return _Email; }
			set { _Email = value; }
		}
		#endregion
	}

	#endregion

	#region vbServerUserAdd

	/// <summary>
	/// Edit the given user. If no password is provided then the password remains
	/// unchanged. If no valid WS permissions are provided then no WS permissions
	/// are added or removed. Valid sites and users provide permission to view/edit
	/// these items.
	/// </summary>
	[vbServerType(vbServerType.UserAdd,true,vbServerPermissions.Analyst)]
	public class vbServerUserAdd : vbServerEntity
	{
		private string _Username;
		private string _Password;
		private vbServerPermissions _Permission;
		private List<string> _ClientID = new List<string>();
		private List<string> _ValidSite = new List<string>();
		private List<string> _ValidUser = new List<string>();

		/// <summary>
		/// Default constructor.
		/// </summary>
		public vbServerUserAdd() : base(vbServerType.UserAdd,false)
		{
		}

		#region Private Methods

		private static string[] AllowedFields = new string[] {
			"Username","Password",
            "ClientID","Permission","ValidSite","ValidUser"
			};

		internal override string[] getFields()
		{
			return AllowedFields;
		}

		internal override string[] getField(string label)
		{
			switch (label)
			{
				case "Username": { return new string[]{_Username}; }
				case "Password": { return new string[]{_Password}; }
				case "ClientID": { return ClientID; }
				case "Permission": { return new string[]{((UInt16)_Permission).ToString()}; }
				case "ValidSite": { return ValidSite; }
				case "ValidUser": { return ValidUser; }
			}
			return null;
		}

		internal override bool setField(string label, string value)
		{
			switch (label)
			{
				case "Username": { _Username = value; return true; }
				case "Password": { _Password = value; return true; }
				case "ClientID": { _ClientID.Add(value); return true; }
				case "Permission": 
					try {_Permission = (vbServerPermissions)(UInt16)System.Convert.ToInt32(value);}
					catch {}
					return true;
				case "ValidSite": { _ValidSite.Add(value); return true; }
				case "ValidUser": { _ValidUser.Add(value); return true; }
			}
			return false;
		}

		#endregion

		#region Public Accessors
		/// <summary>
		/// Username to add or update.
		/// </summary>
		public string Username
		{
			get { return _Username; }
			set { _Username = value; }
		}
		/// <summary>
		/// Password to add or update. May be null to not be changed.
		/// </summary>
		public string Password
		{
			get { return _Password; }
			set { _Password = value; }
		}
		/// <summary>
		/// Client links for the user to be added. This list may be
		/// appended to if requested by the admin permissions. For
		/// instance if a cost center admin adds a user the admin's
		/// associations will always be added.
		/// </summary>
		public string[] ClientID
		{
			get { return _ClientID.ToArray(); }
			set 
			{
				_ClientID.Clear();
				if (value != null) _ClientID.AddRange(value); 
			}
		}

		/// <summary>
		/// Permissions to add. Only Admin/Analyst can add these.
		/// </summary>
		/// <remarks>
		/// Must be numerics only! convert with "System.Convert.ToUInt16(...)"
		/// </remarks>
		public vbServerPermissions Permission
		{
			get { return _Permission; }
			set { _Permission = value; }
		}
		/// <summary>
		/// Site links for the user to be added. This list can not
		/// be appended to by WS backends. A Null value will cause
		/// no changes to occur to the current list. If the first item
		/// is "" (empty) then the group assocations will be wiped.
		/// Also if the user is a (normal) user then they may
		/// only see the sites associated for them.
		/// </summary>
		public string[] ValidSite
		{
			get { return _ValidSite.ToArray(); }
			set 
			{
				_ValidSite.Clear();
				if (value != null) _ValidSite.AddRange(value); 
			}
		}
		/// <summary>
		/// User links for the user to beadded. This list can not
		/// be appended to by WS backends. A Null value will cause
		/// no changes to occur to the current list. If the first item
		/// is "" (empty) then the group assocations will be wiped.
		/// Also if the user is a (normal) user then they may
		/// only see the sites associated for themselves, which
		/// always includes themselves.
		/// </summary>
		public string[] ValidUser
		{
			get { return _ValidUser.ToArray(); }
			set 
			{
				_ValidUser.Clear();
				if (value != null) _ValidUser.AddRange(value); 
			}		
		}
		#endregion
	}

	#endregion

	#region vbServerUserDelete

	/// <summary>
	/// Delete individual users.
	/// </summary>
	[vbServerType(vbServerType.UserDelete,true,vbServerPermissions.AdminAnalyst)]
	public class vbServerUserDelete : vbServerEntity
	{
		private string _Username;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public vbServerUserDelete() : base(vbServerType.UserDelete,false)
		{
		}

		#region Private Methods

		private static string[] AllowedFields = new string[] {
			"Username"};

		internal override string[] getFields()
		{
			return AllowedFields;
		}

		internal override string[] getField(string label)
		{
			switch (label)
			{
				case "Username": { return new string[]{_Username}; }
			}
			return null;
		}

		internal override bool setField(string label, string value)
		{
			switch (label)
			{
				case "Username": { _Username = value; return true; }
			}
			return false;
		}

		#endregion

		#region Public Accessors
		/// <summary>
		/// Username to delete.
		/// </summary>
		public string Username
		{
			get { return _Username; }
			set { _Username = value; }
		}
		#endregion
	}

	#endregion	
}
