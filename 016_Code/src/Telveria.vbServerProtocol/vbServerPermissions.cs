/*
 * Pairs each permission level with a display name and an icon index in a fixed four-entry table,
 * for listing levels and looking up icons.
 */
namespace Telveria.Protocol.vbServer
{
    public struct vbServerPermissionMap
    {
        public vbServerPermissions Permissions;
        public string DisplayName;
        public int IconIdx;

        public vbServerPermissionMap(vbServerPermissions permissions, string displayName, int iconIdx)
        {
            Permissions = permissions;
            DisplayName = displayName;
            IconIdx     = iconIdx;
        }

        static vbServerPermissionMap[] _Mapping = new vbServerPermissionMap[]
        {
            new vbServerPermissionMap(vbServerPermissions.NONE, "<none>", 0),
            new vbServerPermissionMap(vbServerPermissions.Analyst, "Analyst", 1),
            new vbServerPermissionMap(vbServerPermissions.AdminAnalyst, "Admin Analyst", 2),
            new vbServerPermissionMap(vbServerPermissions.SuperUser, "Super User", 3),
        };

        /// <summary>
        /// Returns the static table itself, not a copy, so changes made by a caller affect every
        /// later lookup.
        /// </summary>
        public static vbServerPermissionMap[] GetMaps()
        {
            return _Mapping;
        }

        /// <summary>
        /// Linear search of the table; a permission value that is not listed gives -1.
        /// </summary>
        public static int GetIconIdx(vbServerPermissions permission)
        {
            for(int i=0, j=_Mapping.Length; i < j; ++i)
            {
                if (_Mapping[i].Permissions == permission)
                {
                    return _Mapping[i].IconIdx;
                }
            }
            return -1;
        }
    }
}
