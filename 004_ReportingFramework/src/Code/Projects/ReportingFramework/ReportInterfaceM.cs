/*
 * Holds what identifies a reporting database: a Guid ID, a report type, a list of report IDs, and
 * DAL settings for the main and the Ascent database. Most members are explicit interface
 * implementations, so callers reach them through IReportInterfaceInfo or IReportInterfaceInfoM.
 * The class also serves as an equality comparer over IReportInterfaceInfo.
 */
using System;
using System.Collections.Generic;

namespace Telveria.ReportingFramework
{
    [Serializable]
    internal class ReportInterfaceInfo : IReportInterfaceInfoM
    {
        #region Fields
        private Guid _databaseID;
        private string _reportType;
        private List<Guid> _reportIdList;

        private IDALSettings _DatabaseSettings;
        private IDALSettings _AscentDatabaseSettings;

        #endregion

        #region Constructors
        /// <summary>
        /// Every field starts non-null, so Clone can copy them without checks.
        /// </summary>
        internal ReportInterfaceInfo()
        {
            _databaseID = Guid.Empty;
            _reportType = string.Empty;
            _reportIdList = new List<Guid>();
            _DatabaseSettings = new DALSettings();
            _AscentDatabaseSettings = new DALSettings();
        }
        #endregion


        #region IReportInterfaceInfo Members

        string IReportInterfaceInfo.DatabaseID
        {
            // The string form wraps the Guid form: "B" writes it in braces with hyphens, and the
            // setter parses it back, throwing if the text is not a Guid.
            get { return ((IReportInterfaceInfoM)this).DatabaseID.ToString("B");}
            set { ((IReportInterfaceInfoM)this).DatabaseID = new Guid(value); }
        }

        IDALSettings IReportInterfaceInfo.DatabaseSettings
        {
            get { return _DatabaseSettings; }
        }

        IDALSettings IReportInterfaceInfo.AscentDatabaseSettings
        {
            get { return _AscentDatabaseSettings; }
        }

        #endregion

        #region ICloneable Members

        object ICloneable.Clone()
        {
            ReportInterfaceInfo rii = new ReportInterfaceInfo();

            rii._databaseID = this._databaseID;
            rii._reportType = this._reportType;
            // The clone gets its own list holding the same IDs, so later changes to one list leave
            // the other unchanged.
            rii._reportIdList.AddRange(_reportIdList);
            rii._DatabaseSettings = this._DatabaseSettings.Clone() as DALSettings;
            rii._AscentDatabaseSettings = this._AscentDatabaseSettings.Clone() as DALSettings;

            return rii;
        }

        #endregion

        #region IReportInterfaceInfoM Members

        Guid IReportInterfaceInfoM.DatabaseID
        {
            get
            {
                return _databaseID;
            }
            set { _databaseID = value; }
        }

        #endregion

        #region IEqualityComparer<IReportInterfaceInfo> Members

        bool IEqualityComparer<IReportInterfaceInfo>.Equals(IReportInterfaceInfo x, IReportInterfaceInfo y)
        {
            if (x.DatabaseID != y.DatabaseID)
                return false;

            // == on interface-typed values compares references, so two separate settings objects
            // with equal values count as different.
            return (x.DatabaseSettings == y.DatabaseSettings);
        }

        int IEqualityComparer<IReportInterfaceInfo>.GetHashCode(IReportInterfaceInfo obj)
        {
            return obj.GetHashCode();
        }

        #endregion

        /// <summary>
        /// Returns the same object as the AscentDatabaseSettings member of IReportInterfaceInfo,
        /// without a cast.
        /// </summary>
        public Telveria.ReportingFramework.IDALSettings AscentDatabaseSettings
        {
            get { return _AscentDatabaseSettings; }
        }
    }
}
