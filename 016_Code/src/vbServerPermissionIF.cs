/*
 * Wraps one vbServerPermissions value and answers permission questions about it. checkCmd treats
 * the enum as ordered levels: a level is granted when its value is not above the held one, and
 * IsVB and IsSuperUser apply that test to two fixed levels. Command checks and the icon index are
 * handed to vbServerEntity and vbServerPermissionMap.
 */
using System.Windows.Forms;

using Telveria.Common.ASL.Structures;

using Telveria.Protocol.vbServer;

namespace Telveria.Protocol.vbServer.IF
{
	public class vbServerPermissionIF
	{
		protected vbServerPermissions _Permissions;

		public override string ToString()
		{
			return "vbServerPermissionIF: " + _Permissions;
		}

		public vbServerPermissions Permissions
		{
			get
			{
				return _Permissions;
			}
			set
			{
				_Permissions = value;
			}
		}

		public bool ValidCommand(vbServerType id)
		{
			return vbServerEntity.CheckPermission(id, _Permissions);
		}

		public bool checkCmd(vbServerPermissions permission)
		{
			if (permission <= _Permissions)
			{
				return true;
			}
			return false;
		}
		public bool IsVB
		{
			get
			{
				return (checkCmd(vbServerPermissions.vbX));
			}
		}
		public bool IsSuperUser
		{
			get
			{
				return (checkCmd(vbServerPermissions.SuperUser));
			}
		}

		public int GetIconIdx
		{
			get
			{
				return (vbServerPermissionMap.GetIconIdx(_Permissions));
			}
		}
	}
}
