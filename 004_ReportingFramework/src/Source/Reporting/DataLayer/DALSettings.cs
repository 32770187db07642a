/*
 * Stores named string settings plus the selected data-layer type, exposing everything only through
 * explicit interface members, so callers must go through IDALSettings, ICloneable, IEnumerable or
 * IEqualityComparer. The indexer reads a missing name as an empty string and stores null as an
 * empty string. Enumeration yields the stored keys, Clone walks those keys to copy every value,
 * and the comparer matches two instances on data-layer type and all key/value pairs.
 */
using System;
using System.Collections;
using System.Collections.Specialized;

namespace Telveria.ReportingFramework
{
    internal class DALSettings : IDALSettings, ICloneable, System.Collections.Generic.IEnumerable<String>, System.Collections.Generic.IEqualityComparer<IDALSettings>
    {
        /// <summary>
        /// StringDictionary treats keys case-insensitively and hands them back lowercased, so
        /// "Database" and "database" address one entry.
        /// </summary>
        private StringDictionary _propertyBag;
        private eDALType _activeDAL;

        internal DALSettings()
        {
            _propertyBag = new StringDictionary();
            // A new instance uses Firebird until ActiveDAL is set.
            _activeDAL = eDALType.DAL_Firebird;
        }

        #region IDALSettings Implementation

        string IDALSettings.this[string name]
        {
            get
            {
                // An absent name and a name stored as empty both read as string.Empty, so readers
                // cannot tell them apart.
                if (!_propertyBag.ContainsKey(name))
                    return string.Empty;

                return _propertyBag[name];
            }
            set
            {
                if (value == null)
                    _propertyBag[name] = string.Empty;
                else
                    _propertyBag[name] = value;
            }
        }

        void IDALSettings.Flush()
        {
            // Only the named settings are cleared; ActiveDAL keeps its value.
            _propertyBag.Clear();
        }

        eDALType IDALSettings.ActiveDAL
        {
            get
            {
                return _activeDAL;
            }
            set
            {
                _activeDAL = value;
            }

        }

        #endregion

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            foreach (string name in _propertyBag.Keys)
                yield return name;

            yield break;
        }

        /// <summary>
        /// Keys come back in the lowercased form StringDictionary holds.
        /// </summary>
        System.Collections.Generic.IEnumerator<string> System.Collections.Generic.IEnumerable<string>.GetEnumerator()
        {
            foreach (string name in _propertyBag.Keys)
            {
                yield return name;
            }
        }

        #region ICloneable Implementation

        object System.ICloneable.Clone()
        {
            // Writing through the interface indexer works with the lowercased keys from
            // enumeration, because lookups ignore case.
            IDALSettings clone = new DALSettings();
            
            clone.ActiveDAL = ((IDALSettings)this).ActiveDAL;

            foreach (string key in this)
                clone[key] = ((IDALSettings)this)[key];

            return clone;
        }

        #endregion

        #region IEqualityComparer<IDALSettings> Members

        /// <summary>
        /// Any null argument gives false, even when both are null, and only DALSettings instances
        /// can compare equal. Values are compared with ordinal string equality, so {"db"="Main"}
        /// and {"db"="main"} differ.
        /// </summary>
        bool System.Collections.Generic.IEqualityComparer<IDALSettings>.Equals(IDALSettings x, IDALSettings y)
        {
            if ((x == null) || (y == null))
                return false;

            if ((!(x is DALSettings)) || (!(y is DALSettings)))
                return false;

            DALSettings xSet = x as DALSettings;
            DALSettings ySet = y as DALSettings;

            if (x.ActiveDAL != y.ActiveDAL)
                return false;

            if ((xSet._propertyBag == null) || (ySet._propertyBag == null))
                return false;

            if (xSet._propertyBag.Count != ySet._propertyBag.Count)
                return false;

            foreach (string xKey in xSet._propertyBag.Keys)
            {
                if (!ySet._propertyBag.ContainsKey(xKey))
                    return false;

                if (xSet._propertyBag[xKey] != ySet._propertyBag[xKey])
                    return false;
            }

            return true;
        }

        int System.Collections.Generic.IEqualityComparer<IDALSettings>.GetHashCode(IDALSettings obj)
        {
            DALSettings set = obj as DALSettings;
            if ((set == null) || (set._propertyBag == null))
                return obj.GetHashCode();

            // Equal instances share a DAL type and a key count, so they get the same hash; for
            // example, three settings give the type's hash XOR 3.
            return set._activeDAL.GetHashCode() ^ set._propertyBag.Count;
        }

        #endregion
    }
}
