/*
 * Defines the vbServer protocol's response entities. Each is a vbServerEntity subclass tagged with
 * its vbServerType and exposes its data through a string field interface: getFields lists the
 * labels, getField reads a label as a string array, and setField writes one. A label listed with a
 * "#" prefix stands for a repeated child entity. setField receives that label without the prefix
 * and only records the key; createFieldMulti then finds or creates the child with that key, so the
 * two calls must come in that order. getFieldMultiStart resets a cursor that getFieldMulti
 * advances while enumerating children. The ">" label of the folder receive response is carried as
 * a SlipStream through getStreamField and the stream overload of setField.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Telveria.Common.IO;
using Telveria.Common.Defines;
using Telveria.Common.Zip;

namespace Telveria.Protocol.vbServer
{
	/// <summary>
	/// Summary description for vbServerConnectionDeleteResponse.
	/// </summary>
	[vbServerTypeAttribute(vbServerType.ConnectionDeleteResponse, false)]
	public class vbServerConnectionDeleteResponse : vbServerEntity
	{
		public vbServerConnectionDeleteResponse() : base(vbServerType.ConnectionDeleteResponse, false)
		{
		}

		public override string ToString()
		{
			return "vbServerConnectionDeleteResponse";
		}
	}


	/// <summary>
	/// Summary description for vbServerUpdateLicenseResponse.
	/// </summary>
	[vbServerTypeAttribute(vbServerType.UpdateLicenseResponse, false)]
	public class vbServerUpdateLicenseResponse : vbServerEntity
	{
		public vbServerUpdateLicenseResponse() : base(vbServerType.UpdateLicenseResponse, false)
		{
		}

		public override string ToString()
		{
			return "vbServerUpdateLicenseResponse";
		}
	}


	/// <summary>
	/// Summary description for vbServerErrorResponse.
	/// </summary>
	[vbServerTypeAttribute(vbServerType.ErrorResponse, false)]
	public class vbServerErrorResponse : vbServerEntity
	{
		ErrorCode _ErrorCode;
		string _ErrorMsg = null;

		private static string[] AllowedFields = 
			{"ErrorCode", "ErrorMsg"};

		public vbServerErrorResponse() : base(vbServerType.ErrorResponse, false)
		{
		}
		public vbServerErrorResponse(vbServerType fn) : base(fn, false)
		{
		}
		/// <summary>
		/// The entity type is fn combined with the ErrorResponse bit by bitwise OR, so the result
		/// keeps all of fn's bits and adds ErrorResponse.
		/// </summary>
		public vbServerErrorResponse(vbServerType fn, ErrorCode code, string msg) : base(fn | vbServerType.ErrorResponse, false)
		{
			_ErrorCode = code;
			_ErrorMsg = msg;
		}

		public override string ToString()
		{
			return "vbServerErrorResponse: " + _ErrorCode + " (" + _ErrorMsg + ")";
		}

		#region Field interface to class

		internal override string[] getFields()
		{
			return AllowedFields;
		}

		internal override string[] getField(string label)
		{
			switch (label)
			{
				case "ErrorCode":
					// The error code goes out as its integer value, and setField parses it back
					// from that form.
					return new String[] {((int) _ErrorCode).ToString()};
				case "ErrorMsg":
					return new String[] {_ErrorMsg};
			}
			return null;	// Not found
		}

		internal override bool setField(string label, string value)
		{
			switch (label)
			{
				case "ErrorCode":
					// The parsed integer is cast without a range check, so a number with no named
					// ErrorCode member is still stored.
					_ErrorCode = (ErrorCode) System.ConvertExtend.ToInt32(value);
					return true;
				case "ErrorMsg":
					_ErrorMsg = value;
					return true;
			}
			return false;	// Not found
		}

		#endregion

		#region Accessors

		public ErrorCode ErrorCode
		{
			get {return _ErrorCode;}
			set {_ErrorCode = value;}
		}

		public string ErrorMsg
		{
			get {return _ErrorMsg;}
			set {_ErrorMsg = value;}
		}
		#endregion
	}

	/// <summary>
	/// Summary description for vbServerLoginResponse.
	/// </summary>
	[vbServerTypeAttribute(vbServerType.LoginResponse, false)]
	public class vbServerLoginResponse : vbServerEntity
	{
		vbServerPermissions _Permission;
		string _SupportedvbXVersion = null;
		string _ClientID = null;

		List<vbServerMessageInfo> _MessageList = new List<vbServerMessageInfo>();

		private static string[] AllowedFields = 
			{"Permission", "SupportedvbXVersion", "ClientID", "#MessageID"};

		public vbServerLoginResponse() : base(vbServerType.LoginResponse, false)
		{
		}

		public override string ToString()
		{
			return "vbServerLoginResponse: " + _Permission + " (" + _MessageList.Count + " msgs)";
		}

		#region Field interface to class

		internal override string[] getFields()
		{
			return AllowedFields;
		} 

		internal override string[] getField(string label)
		{
			switch (label)
			{
				case "Permission":
					// Permission is written as its numeric value cast to ushort.
					return new string[] { ((ushort) _Permission).ToString()};
				case "SupportedvbXVersion":
					return new String[] {_SupportedvbXVersion};
				case "ClientID":
					return new String[] {_ClientID};
			}
			return null;	// Not found
		}

		internal override bool setField(string label, string value)
		{
			switch (label)
			{
				case "Permission":
					try
					{
						// An unparseable value leaves the previous permission in place, yet the
						// label still counts as handled because true is returned.
						_Permission = (vbServerPermissions) System.Convert.ToInt32(value);
					}
					catch (Exception)
					{
					}
					return true;
				case "SupportedvbXVersion":
					_SupportedvbXVersion = value;
					return true;
				case "ClientID":
					_ClientID = value;
					return true;
				case "MessageID":
					// Only the key is remembered here; the message entity itself is found or
					// created by the next createFieldMulti call. getField has no MessageID case,
					// so messages are read only through getFieldMulti.
					lastMessageID = value;
					return true;
			}
			return false;	// Not found
		}

		/// <summary>
		/// Shared cursor state for the multi-field interface: MessageStart indexes the next message
		/// to enumerate, and lastMessageID holds the key from the most recent setField.
		/// </summary>
		vbServerMessageInfo selectedFld;
		int MessageStart = 0;
		string lastMessageID = null;

		internal override void getFieldMultiStart()
		{
			MessageStart = 0;
		}

		/// <summary>
		/// With a null pvalue this enumerates in list order. For example, with two messages,
		/// successive calls return the first, then the second, then null. With a key it does a
		/// case-insensitive lookup and leaves the cursor unchanged. An unknown parent returns null.
		/// </summary>
		internal override vbServerEntity getFieldMulti(string parent, string pvalue)
		{
			selectedFld = null;

			switch (parent)
			{
				case "MessageID":
					if (pvalue == null)
					{
						if (MessageStart < _MessageList.Count)
						{
							selectedFld = _MessageList[MessageStart];
							MessageStart++;
						}
					}
					else
						selectedFld = getMessage(pvalue);
					break;
			}
			return selectedFld;
		}

		internal override vbServerEntity createFieldMulti(string parent)
		{
			switch (parent)
			{
				case "MessageID":
					// Reusing an existing match means a repeated MessageID, even in different
					// case, resolves to one entity instead of a duplicate.
					vbServerMessageInfo newMsg = getMessage(lastMessageID);
					// With no pending ID, nothing is created, and the result is null unless a
					// stored message has a null MessageID, which string.Compare treats as equal to
					// null.
					if (newMsg == null && lastMessageID != null)
					{
						newMsg = new vbServerMessageInfo();
						// The new entity's own MessageID is set through its field interface with
						// the same label, so later lookups find it.
						newMsg.setField(parent, lastMessageID);
						_MessageList.Add(newMsg);
					}
					return newMsg;
			}
			return null;
		}

		#endregion

		#region Accessors

		public vbServerPermissions Permission
		{
			get {return _Permission;}
			set {_Permission = value;}
		}

		public string SupportedvbXVersion
		{
			get {return _SupportedvbXVersion;}
			set {_SupportedvbXVersion = value;}
		}

		public string ClientID
		{
			get {return _ClientID;}
			set {_ClientID = value;}
		}

		/// <summary>
		/// Linear, case-insensitive search; the first match in list order wins, and null if none
		/// match.
		/// </summary>
		public vbServerMessageInfo getMessage(string MessageID)
		{
			for (int i=0;i<_MessageList.Count; i++)
			{
				vbServerMessageInfo aMsg = _MessageList[i];
				if (string.Compare(aMsg.MessageID, MessageID, true) == 0)
					return aMsg;
			}
			return null;
		} 

		public vbServerMessageInfo[] MessageList
		{
			// Returns a new array each time, so resizing it does not change the list, though the
			// elements are the same message objects.
			get 
			{
				int i;
				int c = _MessageList.Count;
				vbServerMessageInfo[] items = new vbServerMessageInfo[c];
				for (i=0;i<c;i++)
					items[i] =  _MessageList[i];

				return items;
			} 
			set 
			{
				int i;
				int c = value.Length;
				// The setter replaces the whole list rather than appending. Each element is stored
				// as a Copy made with MsgInfoMode.Login, and value must not be null because its
				// Length is read first.
				_MessageList.Clear();
				for (i=0;i<c;i++)
				{
					vbServerMessageInfo msg = value[i].Copy(MsgInfoMode.Login);
					_MessageList.Add(msg);
				}
			}
		}
		#endregion
	}

	#region Folder responses

	/// <summary>
	/// Summary description for vbServerFolder.
	/// </summary>
	[vbServerTypeAttribute(vbServerType.Folder, false)]
	public class vbServerFolder : vbServerEntity
	{
		string _FolderName = null;
		/// <summary>
		/// The dates are kept as the raw strings received, expected in "yyyy/MM/dd HH:mm:ss" form;
		/// the getters convert them for display.
		/// </summary>
		string _DateLastVBUpdated = null;
		string _DateLastAscentUpdated = null;
		int _AxisCount = 0;
		int _MaxAxisAllowed = 0;

		private static string[] AllowedFields = 
			{"FolderName", "DateLastVBUpdated", "DateLastAscentUpdated", "AxisCount", "MaxAxisAllowed"};

		public vbServerFolder() : base(vbServerType.Folder, false)
		{
		}

		public override string ToString()
		{
			return "vbServerFolder: " + _FolderName + " (" + _AxisCount + ")";
		}

		#region Field interface to class

		internal override string[] getFields()
		{
			return AllowedFields;
		}

		internal override string[] getField(string label)
		{
			switch (label)
			{
				case "FolderName":
					return new String[] {_FolderName};
				case "DateLastVBUpdated":
					return new String[] { _DateLastVBUpdated };
				case "DateLastAscentUpdated":
					return new String[] { _DateLastAscentUpdated };
				case "AxisCount":
					return new String[] { _AxisCount.ToString() };
				case "MaxAxisAllowed":
					return new String[] { _MaxAxisAllowed.ToString() };
			}
			return null;	// Not found
		}

		internal override bool setField(string label, string value)
		{
			switch (label)
			{
				case "FolderName":
					_FolderName = value;
					return true;
				case "DateLastVBUpdated":
					_DateLastVBUpdated = value;
					return true;
				case "DateLastAscentUpdated":
					_DateLastAscentUpdated = value;
					return true;
				case "AxisCount":
					// As with MaxAxisAllowed, an unparseable number keeps the old value while the
					// label is still reported as handled.
					try
					{
						_AxisCount = System.Convert.ToInt32(value);
					}
					catch
					{
					}
					return true;
				case "MaxAxisAllowed":
					try
					{
						_MaxAxisAllowed = System.Convert.ToInt32(value);
					}
					catch
					{
					}
					return true;
			}
			return false;	// Not found
		}

		#endregion

		#region Accessors

		public string FolderName
		{
			get {return _FolderName;}
			set {_FolderName = value;}
		}

		public string DateLastVBUpdated
		{
			get 
			{
				if (_DateLastVBUpdated != null)
				{
					// ParseExact with a null provider uses the current culture, so "/" in the
					// format matches that culture's date separator. The parsed value has
					// unspecified kind, which ToLocalTime treats as UTC. With a +2 hour local
					// offset, 10:00:00 therefore reads as 12:00:00. A string not in this format
					// throws FormatException from the getter.
					DateTime dt = DateTime.ParseExact(_DateLastVBUpdated, "yyyy/MM/dd HH:mm:ss", null);
					return dt.ToLocalTime().ToString("yyyy/MM/dd HH:mm:ss");
				}
				else
					return "";
			}
			set {_DateLastVBUpdated = value;}
		}

		public string DateLastAscentUpdated
		{
			get 
			{
				if (_DateLastAscentUpdated == null)
					return "";
				DateTime dt = DateTime.ParseExact(_DateLastAscentUpdated, "yyyy/MM/dd HH:mm:ss", null);
				return dt.ToLocalTime().ToString("yyyy/MM/dd HH:mm:ss");
			}
			set 
			{
				_DateLastAscentUpdated = value;	
				// Unlike DateLastVBUpdated, a null here is replaced by the formatted default
				// DateTime (DateTime.MinValue), so the field is never null after this setter.
				if (_DateLastAscentUpdated == null)
				{
					DateTime dt = new DateTime();
					_DateLastAscentUpdated = dt.ToString("yyyy/MM/dd HH:mm:ss");
				}
			}
		}

		public int AxisCount
		{
			get {return _AxisCount;}
			set {_AxisCount = value;}
		}

		public int MaxAxisAllowed
		{
			get {return _MaxAxisAllowed;}
			set {_MaxAxisAllowed = value;}
		}

		#endregion
	}

	/// <summary>
	/// Summary description for vbServerFolderListResponse.
	/// </summary>
	[vbServerTypeAttribute(vbServerType.FolderListResponse, false)]
	public class vbServerFolderListResponse : vbServerEntity
	{
		/// <summary>
		/// Folders are keyed by FolderName; the label is handled without the "#" prefix in setField
		/// and the multi-field methods.
		/// </summary>
		private static string[] AllowedFields = 
			{"#FolderName"};

		public vbServerFolderListResponse() : base(vbServerType.FolderListResponse, false)
		{
		}

		public override string ToString()
		{
			return "vbServerFolderListResponse: FolderCount=" + FolderList.Count;
		}

		#region Field interface to class

		vbServerFolder selectedFld;
		int FolderStart = 0;
		string lastFolderName = null;

		internal override string[] getFields()
		{
			return AllowedFields;
		}

		internal override bool setField(string label, string value)
		{
			switch (label)
			{
				case "FolderName":
					// Only the key is stored; createFieldMulti turns it into a folder entity.
					lastFolderName = value;
					return true;
			}
			return false;
		}

		internal override void getFieldMultiStart()
		{
			FolderStart = 0;
		}

		/// <summary>
		/// Same enumeration rules as the login response: a null pvalue walks FolderList from
		/// FolderStart, while a key does a case-insensitive lookup and leaves the cursor untouched.
		/// </summary>
		internal override vbServerEntity getFieldMulti(string parent, string pvalue)
		{
			selectedFld = null;

			switch (parent)
			{
				case "FolderName":
					if (pvalue == null)
					{
						if (FolderStart < FolderList.Count)
						{
							selectedFld = (vbServerFolder) FolderList[FolderStart];
							FolderStart++;
						}
					}
					else
						selectedFld = getFolder(pvalue);
					break;
			}
			return selectedFld;
		}

		internal override vbServerEntity createFieldMulti(string parent)
		{
			switch (parent)
			{
				case "FolderName":
					// A folder whose name matches case-insensitively is reused, so a repeated name
					// yields one entry; with no pending name, nothing is created.
					vbServerFolder newFld = getFolder(lastFolderName);
					if (newFld == null && lastFolderName != null)
					{
						newFld = new vbServerFolder();
						newFld.setField(parent, lastFolderName);
						FolderList.Add(newFld);
					}
					return newFld;
			}
			return null;
		}

		#endregion

		#region Accessors

		/// <summary>
		/// Holds vbServerFolder objects only, because every read casts its elements to that type.
		/// </summary>
		ArrayList FolderList = new ArrayList();

		public int count
		{
			get {return FolderList.Count;}
		}

		public vbServerFolder get(int pos)
		{
			// An out-of-range position returns null instead of throwing.
			if (pos >= 0 && pos<FolderList.Count)
				return (vbServerFolder) FolderList[pos];
			else
				return null;
		}

		public vbServerFolder getFolder(string FolderName)
		{
			for (int i=0;i<FolderList.Count; i++)
			{
				vbServerFolder aInfo = (vbServerFolder) FolderList[i];
				if (string.Compare(aInfo.FolderName, FolderName, true) == 0)
					return aInfo;
			}
			return null;
		}

		/// <summary>
		/// Appends without the duplicate-name check that createFieldMulti applies.
		/// </summary>
		public void addFolder(vbServerFolder fld)
		{
			FolderList.Add(fld);
		}
		#endregion
	}

	/// <summary>
	/// Summary description for vbServerFolderReceiveResponse.
	/// </summary>
	[vbServerTypeAttribute(vbServerType.FolderReceiveResponse, true)]
	public class vbServerFolderReceiveResponse : vbServerEntity
	{
		private static string[] AllowedFields = 
			{">XMLFolder"};

		public vbServerFolderReceiveResponse() : base(vbServerType.FolderReceiveResponse, true)
		{
		}

		public override string ToString()
		{
			if (_XMLFolder == null) return "vbServerFolderReceiveResponse:";
			return "vbServerFolderReceiveResponse: Size=" + _XMLFolder.Length;
		}


		#region Field interface to class

		internal override string[] getFields()
		{
			return AllowedFields;
		}

		/// <summary>
		/// XMLFolder travels only through the stream interface, matching its "&gt;" label.
		/// </summary>
		internal override SlipStream getStreamField(string label)
		{
			switch (label)
			{
				case "XMLFolder":
					return _XMLFolder;
			}
			return null;	// Not found
		}

		internal override bool setField(string label, SlipStream value)
		{
			switch (label)
			{
				case "XMLFolder":
					_XMLFolder = value;
					return true;
			}
			return false;	// Not found
		}

		#endregion

		#region Accessors

		SlipStream _XMLFolder;

		public SlipStream XMLFolder
		{
			get {return _XMLFolder;}
			set {_XMLFolder = value;}
		}

		/// <summary>
		/// Opens an EFile over the received stream and applies the password. Any exception from
		/// either step is swallowed and null is returned, so callers must check for null and cannot
		/// tell which step failed.
		/// </summary>
		public EFile XMLFolderEFile(string password)
		{
			try
			{
				EFile ic = new EFile(_XMLFolder, FileMode.Open);
				ic.SetPassword(password);
				return ic;
			}
			catch
			{
				return null;
			}
		}
		#endregion
	}

	#endregion
}
