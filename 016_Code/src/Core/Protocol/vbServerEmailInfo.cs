/*
 * Defines the email-related protocol entities: a single address record with its user accounts, a
 * list response holding such records, a settings response, and three empty acknowledgement
 * responses. Each entity maps its state to and from string labels through getFields, getField and
 * setField, with the labels listed in its AllowedFields array. The list response builds its
 * entries in two steps: setField("Email") records a pending address, then
 * createFieldMulti("Email") finds or creates the matching record. Reading back uses
 * getFieldMultiStart to reset a cursor, then repeated getFieldMulti calls to walk the list.
 */
using System;
using System.Collections.Generic;

using Telveria.Common.Defines;

namespace Telveria.Protocol.vbServer
{
	/// <summary>
	/// Summary description for vbServerEmailInfo.
	/// </summary>
	[vbServerTypeAttribute(vbServerType.EmailInfo, false)]
	public class vbServerEmailInfo : vbServerEntity
	{
		string _Email = null;
		/// <summary>
		/// Starts empty rather than null, so ToString, getField and setField can use it without a
		/// null check until the UserAccount setter replaces it.
		/// </summary>
		List<string> _UserAccount = new List<string>();

		private static string[] AllowedFields = 
			{"Email", "UserAccount"};

		public vbServerEmailInfo() : base(vbServerType.EmailInfo, false)
		{
		}

		public override string ToString()
		{
			if (_UserAccount.Count == 1)
				return "vbServerEmailInfo: " + _Email + " (" + _UserAccount[0] + ")";
			else if (_UserAccount.Count > 1)
				return "vbServerEmailInfo: " + _Email + " (" + _UserAccount[0] + "+" + (_UserAccount.Count - 1) + ")";
			return "vbServerEmailInfo: " + _Email + " (<none>)";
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
				case "Email":
					// Wraps the single value in a one-element array, which holds null when no
					// address has been set.
					return new String[] {_Email};
				case "UserAccount":
					// Returns a new array of the accounts, so changes to that array do not touch
					// the list.
					return _UserAccount.ToArray();
			}
			return null;	// Not found
		}

		internal override bool setField(string label, string value)
		{
			switch (label)
			{
				case "Email":
					_Email = value;
					return true;
				case "UserAccount":
					// Each call appends rather than replaces, so repeated UserAccount values
					// accumulate and nothing removes duplicates.
					_UserAccount.Add(value);
					return true;
			}
			return false;	// Not found
		}

		#endregion

		#region Accessors

		public string Email
		{
			get {return _Email;}
			set {_Email = value;}
		}

		/// <summary>
		/// Hands out the live list, so callers that add to it change this record directly; the
		/// setter swaps in the caller's list reference.
		/// </summary>
		public List<string> UserAccount
		{
			get {return _UserAccount;}
			set {_UserAccount = value;}
		}

		#endregion
	}

	/// <summary>
	/// Summary description for vbServerEmailListResponse.
	/// </summary>
	[vbServerTypeAttribute(vbServerType.EmailListResponse, false)]
	public class vbServerEmailListResponse : vbServerEntity
	{
		/// <summary>
		/// Holds the records in insertion order; getFieldMulti walks it by position and getEmail
		/// scans it for a case-insensitive match.
		/// </summary>
		List<vbServerEmailInfo> _EmailList = new List<vbServerEmailInfo>();

		/// <summary>
		/// The "#Email" label corresponds to the repeated "Email" children handled by getFieldMulti
		/// and createFieldMulti.
		/// </summary>
		private static string[] AllowedFields = 
			{"#Email"};

		public vbServerEmailListResponse() : base(vbServerType.EmailListResponse, false)
		{
		}

		public override string ToString()
		{
			return "vbServerEmailListResponse: " + _EmailList.Count;
		}

		#region Field interface to class

		internal override string[] getFields()
		{
			return AllowedFields;
		}

		/// <summary>
		/// Cursor state for the multi methods: _EmailStart is the next index getFieldMulti returns,
		/// and _LastEmail is the address most recently passed to setField, which createFieldMulti
		/// consumes.
		/// </summary>
		vbServerEmailInfo _SelectedEmail;
		int _EmailStart = 0;
		string _LastEmail = null;

		internal override bool setField(string label, string value)
		{
			switch (label)
			{
				case "Email":
					// Only records the address; no record exists until createFieldMulti("Email")
					// runs.
					_LastEmail = value;
					return true;
			}
			return false;
		}

		internal override void getFieldMultiStart()
		{
			// Must be called before a read pass, otherwise getFieldMulti continues from where the
			// previous pass stopped.
			_EmailStart = 0;
		}

		internal override vbServerEntity getFieldMulti(string parent, string pvalue)
		{
			_SelectedEmail = null;

			switch (parent)
			{
				case "Email":
					// A null pvalue means next in order: with three records, three calls return
					// them in turn and the fourth returns null. A non-null pvalue looks a record
					// up by address instead and leaves the cursor untouched.
					if (pvalue == null)
					{
						if (_EmailStart < _EmailList.Count)
						{
							_SelectedEmail = _EmailList[_EmailStart];
							_EmailStart++;
						}
					}
					else
						_SelectedEmail = getEmail(pvalue);
					break;
			}
			return _SelectedEmail;
		}

		internal override vbServerEntity createFieldMulti(string parent)
		{
			switch (parent)
			{
				case "Email":
					// Reuses an existing record with the same address, compared
					// case-insensitively, so a repeated address yields the same object instead of
					// a duplicate.
					vbServerEmailInfo newEmail = getEmail(_LastEmail);
					// With no pending address nothing is created; getEmail(null) then matches only
					// a record whose Email is null, and otherwise null is returned.
					if (newEmail == null && _LastEmail != null)
					{
						newEmail = new vbServerEmailInfo();
						// Passes "Email" as the label, so the new record's address is set through
						// the same field interface.
						newEmail.setField(parent, _LastEmail);
						this._EmailList.Add(newEmail);
					}
					return newEmail;
			}
			return null;
		}

		#endregion

		#region Accessors

		public List<vbServerEmailInfo> EmailList
		{
			get 
			{
				return _EmailList;
			} 
			set 
			{
				// Clears and refills the existing list instead of keeping the caller's reference.
				_EmailList.Clear();
				_EmailList.AddRange(value);
			}
		}

		public vbServerEmailInfo getEmail(string Email)
		{
			for (int i=0;i<_EmailList.Count; i++)
			{
				vbServerEmailInfo aEmail = _EmailList[i];
				// Case-insensitive comparison; a null on either side matches only another null.
				if (string.Compare(aEmail.Email, Email, true) == 0)
					return aEmail;
			}
			return null;
		}

		public void AddEMail(vbServerEmailInfo fld)
		{
			this._EmailList.Add(fld);
		}
		#endregion
	}

	/// <summary>
	/// Summary description for vbServerEmailAddResponse.
	/// </summary>
	[vbServerTypeAttribute(vbServerType.EmailAddResponse, false)]
	public class vbServerEmailAddResponse : vbServerEntity
	{
		public vbServerEmailAddResponse() : base(vbServerType.EmailAddResponse, false)
		{
		}
		public override string ToString()
		{
			return "vbServerEmailAddResponse";
		}
	}


	/// <summary>
	/// Summary description for vbServerEmailSettingsResponse.
	/// </summary>
	[vbServerTypeAttribute(vbServerType.EmailSettingsResponse, false)]
	public class vbServerEmailSettingsResponse : vbServerEntity
	{
		EmailFrequency _Frequency; 
		int _FrequencyHours;

		string _Subject = null;
		string _CC = null;
		string _BCC = null;
		string _Header = null;
		string _Signature = null;

		private static string[] AllowedFields = 
			{"Frequency", "FrequencyHours", "Subject", "CC", "BCC", "Header", "Signature"};

		public vbServerEmailSettingsResponse() : base(vbServerType.EmailSettingsResponse, false)
		{
		}

		public override string ToString()
		{
			return "vbServerEmailSettingsResponse";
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
				case "Frequency":
					// Writes the enum as its integer value, which is the form setField parses
					// back.
					return new String[] {((int) _Frequency).ToString()};
				case "FrequencyHours":
					return new String[] {((int) _FrequencyHours).ToString()};

				case "Subject":
					return new String[] {_Subject};
				case "CC":
					return new String[] {_CC};
				case "BCC":
					return new String[] {_BCC};
				case "Header":
					return new String[] {_Header};
				case "Signature":
					return new String[] {_Signature};
			}
			return null;	// Not found
		}

		internal override bool setField(string label, string value)
		{
			switch (label)
			{
				case "Frequency":
					try
					{
						// Parses the integer form that getField writes and casts it to
						// EmailFrequency; any exception falls back to Daily, and the label is
						// still reported as handled.
						_Frequency = (EmailFrequency) System.ConvertExtend.ToInt32(value);
					}
					catch
					{
						_Frequency = EmailFrequency.Daily;
					}
					return true;
				case "FrequencyHours":
					try
					{
						_FrequencyHours = System.ConvertExtend.ToInt32(value);
					}
					catch
					{
						// Falls back to 4 hours when the conversion throws, again reporting
						// success.
						_FrequencyHours = 4;
					}
					return true;
				case "Subject":
					_Subject = value;
					return true;
				case "CC":
					_CC = value;
					return true;
				case "BCC":
					_BCC = value;
					return true;
				case "Header":
					_Header = value;
					return true;
				case "Signature":
					_Signature = value;
					return true;
			}
			return false;	// Not found
		}
		#endregion

		#region Accessors

		public EmailFrequency Frequency
		{
			get {return _Frequency;}
			set {_Frequency = value;}
		}

		public int FrequencyHours
		{
			get {return _FrequencyHours;}
			set {_FrequencyHours = value;}
		}

		public string Subject
		{
			get {return _Subject;}
			set {_Subject = value;}
		}

		public string CC
		{
			get {return _CC;}
			set {_CC = value;}
		}

		public string BCC
		{
			get {return _BCC;}
			set {_BCC = value;}
		}

		public string Header
		{
			get {return _Header;}
			set {_Header = value;}
		}

		public string Signature
		{
			get {return _Signature;}
			set {_Signature = value;}
		}
		#endregion
	}

	/// <summary>
	/// Summary description for vbServerEmailChangeResponse.
	/// </summary>
	[vbServerTypeAttribute(vbServerType.EmailChangeResponse, false)]
	public class vbServerEmailChangeResponse : vbServerEntity
	{
		public vbServerEmailChangeResponse() : base(vbServerType.EmailChangeResponse, false)
		{
		}

		public override string ToString()
		{
			return "vbServerEmailChangeResponse";
		}
	}

	/// <summary>
	/// Summary description for vbServerEmailRemoveResponse.
	/// </summary>
	[vbServerTypeAttribute(vbServerType.EmailRemoveResponse, false)]
	public class vbServerEmailRemoveResponse : vbServerEntity
	{
		public vbServerEmailRemoveResponse() : base(vbServerType.EmailRemoveResponse, false)
		{
		}

		public override string ToString()
		{
			return "vbServerEmailRemoveResponse";
		}
	}

}
