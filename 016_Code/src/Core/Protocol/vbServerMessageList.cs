/*
 * Defines the message-list entity, which carries a single optional ClientID through the string
 * field interface, and whose type attribute also passes vbServerPermissions.Analyst. ToString
 * shows the ClientID, or the placeholder <LoginID> when none is set. An unknown label makes
 * getField return null and setField return false.
 */
using System;

namespace Telveria.Protocol.vbServer
{
	/// <summary>
	/// Summary description for vbServerMessageList.
	/// </summary>
	[vbServerTypeAttribute(vbServerType.MessageList, false, vbServerPermissions.Analyst)]
	public class vbServerMessageList : vbServerEntity
	{
		string _ClientID = null;


		private static string[] AllowedFields = 
			{"ClientID"};

		public vbServerMessageList() : base(vbServerType.MessageList, false)
		{
		}

		public override string ToString()
		{
			if (_ClientID != null) return "vbServerMessageList: " + _ClientID;
			return "vbServerMessageList: <LoginID>";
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
				case "ClientID":
					return new String[] {_ClientID};
			}
			return null;	// Not found
		}

		internal override bool setField(string label, string value)
		{
			switch (label)
			{
				case "ClientID":
					_ClientID = value;
					return true;
			}
			return false;	// Not found
		}

		#endregion

		#region Accessors

		public string ClientID
		{
			get {return _ClientID;}
			set {_ClientID = value;}
		}

		#endregion
	}
}
