/*
 * Defines the event protocol entities: a single event record, a list response that holds such
 * records keyed by their integer EventID, and an empty change response. The record converts
 * between its fields and string labels through getField and setField, storing EventID and Events
 * as integers. The list response fills itself through setField("EventID") followed by
 * createFieldMulti("EventID"). It is read back through getFieldMultiStart and repeated
 * getFieldMulti calls, following the same cursor pattern as the other list responses.
 */
using System;
using System.Collections.Generic;

using Telveria.Common.Defines;

namespace Telveria.Protocol.vbServer
{
	/// <summary>
	/// Summary description for vbServerEventInfo.
	/// </summary>
	[vbServerTypeAttribute(vbServerType.EventInfo, false)]
	public class vbServerEventInfo : vbServerEntity
	{
		int _EventID = 0;
		string _UserAccount = null;
		string _CLK = null;
		string _Site = null;
		string _FolderID = null;
		/// <summary>
		/// Starts as a cast of zero rather than a named value.
		/// </summary>
		EventCmd _Events = 0;

		private static string[] AllowedFields = 
			{"EventID", "UserAccount", "CLK", "Site", "FolderID", "Events"};

		public vbServerEventInfo() : base(vbServerType.EventInfo, false)
		{
		}

		public override string ToString()
		{
			// A record with a UserAccount prints only the account; otherwise it shows the path
			// from CLK through Site to FolderID, followed by the event value.
			if (_UserAccount != null) return "vbServerEventInfo: User=" + _UserAccount;
			return "vbServerEventInfo: " + _CLK + " --> " + _Site + " --> " + _FolderID + " (" + _Events.ToString() + ")";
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
				case "EventID":
					return new String[] {_EventID.ToString()};
				case "UserAccount":
					return new String[] {_UserAccount};
				case "CLK":
					return new String[] {_CLK};
				case "Site":
					return new String[] {_Site};
				case "FolderID":
					return new String[] {_FolderID};
				case "Events":
					// Writes the event value as its integer, the form setField parses.
					return new String[] {((int) _Events).ToString()};
			}
			return null;	// Not found
		}

		internal override bool setField(string label, string value)
		{
			switch (label)
			{
				case "EventID":
					try
					{
						_EventID = System.ConvertExtend.ToInt32(value);
					}
					catch
					{
						// Unlike Events, a failed conversion here reports false and leaves the
						// previous EventID in place.
						return false;
					}
					return true;
				case "UserAccount":
					_UserAccount = value;
					return true;
				case "CLK":
					_CLK = value;
					return true;
				case "Site":
					_Site = value;
					return true;
				case "FolderID":
					_FolderID = value;
					return true;
				case "Events":
					try
					{
						_Events = (EventCmd) System.ConvertExtend.ToInt32(value);
					}
					catch
					{
						// A failed conversion clears Events to zero but still reports success.
						_Events = (EventCmd) 0;
					}
					return true;
			}
			return false;	// Not found
		}

		#endregion

		#region Accessors

		public int EventID
		{
			get { return _EventID; } 
			set { _EventID = value; } 
		}
		public string UserAccount
		{
			get {return _UserAccount;}
			set {_UserAccount = value;}
		}

		public string CLK
		{
			get {return _CLK;}
			set {_CLK = value;}
		}

		public string Site
		{
			get {return _Site;}
			set {_Site = value;}
		}

		public string FolderID
		{
			get {return _FolderID;}
			set {_FolderID = value;}
		}

		public EventCmd Events
		{
			get {return _Events;}
			set {_Events = value;}
		}

		#endregion
	}

	/// <summary>
	/// Summary description for vbServerEventListResponse.
	/// </summary>
	[vbServerTypeAttribute(vbServerType.EventListResponse, false)]
	public class vbServerEventListResponse : vbServerEntity
	{
		List<vbServerEventInfo> _EventInfoList = new List<vbServerEventInfo>();

		private static string[] AllowedFields = 
			{"#EventID"};

		public vbServerEventListResponse() : base(vbServerType.EventListResponse, false)
		{
		}

		public override string ToString()
		{
			return "vbServerEventListResponse:" + '(' + _EventInfoList.Count + " msgs)";
		}

		#region Field interface to class

		internal override string[] getFields()
		{
			return AllowedFields;
		}

		/// <summary>
		/// EventStart is the read cursor for getFieldMulti; lastEventID is the text from the latest
		/// setField("EventID"), which createFieldMulti consumes.
		/// </summary>
		int EventStart = 0;
		string lastEventID = null;

		internal override bool setField(string label, string value)
		{
			switch (label)
			{
				case "EventID":
					lastEventID = value;
					return true;
			}
			return false;
		}


		internal override void getFieldMultiStart()
		{
			EventStart = 0;
		}

		internal override vbServerEntity getFieldMulti(string parent, string pvalue)
		{
			vbServerEventInfo selectedFld = null;

			switch (parent)
			{
				case "EventID":
					// A null pvalue returns the next record in order and advances the cursor; a
					// non-null value looks one up with getEvent without moving the cursor.
					if (pvalue == null)
					{
						if (EventStart < _EventInfoList.Count)
						{
							selectedFld = _EventInfoList[EventStart];
							EventStart++;
						}
					}
					else
						selectedFld = getEvent(pvalue);
					break;
			}
			return selectedFld;
		}

		internal override vbServerEntity createFieldMulti(string parent)
		{
			switch (parent)
			{
				case "EventID":
					// Looks for an existing record first, so the same EventID text reuses one
					// record.
					vbServerEventInfo selectedFld = getEvent(lastEventID);
					if (selectedFld == null && lastEventID != null)
					{
						selectedFld = new vbServerEventInfo();
						// The text is parsed by the record's own setField; if that conversion
						// fails, the new record keeps EventID 0 but is still added to the list.
						selectedFld.setField(parent, lastEventID);
						_EventInfoList.Add(selectedFld);
					}
					return selectedFld;
			}
			return null;
		}

		#endregion

		#region Accessors

		public vbServerEventInfo getEvent(string EventID)
		{
			for (int i=0;i<_EventInfoList.Count; i++)
			{
				vbServerEventInfo aMsg = _EventInfoList[i];
				// Compares the integer's text form ignoring case, so lookup matches only the
				// canonical spelling: "7" finds EventID 7 but "007" does not.
				if (string.Compare(aMsg.EventID.ToString(), EventID, true) == 0)
					return aMsg;
			}
			return null;
		}

		public vbServerEventInfo[] EventList
		{
			get 
			{
				// Returns a fresh array, so callers cannot change the list through it; the setter
				// clears the list and copies the given elements in.
				vbServerEventInfo[] items = new vbServerEventInfo[_EventInfoList.Count];
				_EventInfoList.CopyTo(items);
				return items;
			}
			set 
			{
				_EventInfoList.Clear();
				_EventInfoList.AddRange(value);
			}
		}


		#endregion
	}


	/// <summary>
	/// Summary description for vbServerEventChangeResponse.
	/// </summary>
	[vbServerTypeAttribute(vbServerType.EventChangeResponse, false)]
	public class vbServerEventChangeResponse : vbServerEntity
	{
		public vbServerEventChangeResponse() : base(vbServerType.EventChangeResponse, false)
		{
		}
	}

}
