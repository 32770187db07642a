/*
 * Class attribute that ties an entity class to a vbServerType, optionally a header format, a
 * license-key requirement and the minimum permission it needs; CheckPermission decides whether a
 * caller's level passes.
 */
using System;

namespace Telveria.Protocol.vbServer
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class vbServerTypeAttribute : Attribute
    {
        public vbServerFormat Format;
        public vbServerType vbServerType;
        public bool ValidLicenseKeyRequired = true;
        public vbServerPermissions PermissionsNeeded;

        public vbServerTypeAttribute(vbServerFormat format, vbServerType vbServertype, bool validKeyRequired, vbServerPermissions permissionsNeeded) 
        {
            this.Format = format;
            this.vbServerType = vbServertype;
            this.ValidLicenseKeyRequired = validKeyRequired;
            PermissionsNeeded = permissionsNeeded;
        }

        /// <summary>
        /// Format is not set here, and the two-argument constructor below also leaves
        /// PermissionsNeeded unset; both keep their enum default values.
        /// </summary>
        public vbServerTypeAttribute(vbServerType vbServertype, bool validKeyRequired, vbServerPermissions permissionsNeeded) 
        {
            this.vbServerType = vbServertype;
            this.ValidLicenseKeyRequired = validKeyRequired;
            PermissionsNeeded = permissionsNeeded;
        }

        public vbServerTypeAttribute(vbServerType vbServertype, bool validKeyRequired) 
        {
            this.vbServerType = vbServertype;
            this.ValidLicenseKeyRequired = validKeyRequired;
        }

        public override string ToString()
        {
            return "vbServerTypeAttribute: " + vbServerType;
        }

        /// <summary>
        /// SuperUser always passes and a requirement of NONE passes everyone; otherwise it relies
        /// on the numeric order of the vbServerPermissions members, granting any level equal to or
        /// above the one needed.
        /// </summary>
        public bool CheckPermission(vbServerPermissions permission)
        {
            if (permission == vbServerPermissions.SuperUser)
            {
                return true;
            }
            if (this.PermissionsNeeded == vbServerPermissions.NONE)
            {
                return true;
            }
            if (this.PermissionsNeeded <= permission)
            {
                return true;
            }
            return false;
        }
    }
}
