/*
 * Maps the CHART_REM_LIBRARY entity, whose single REMARK string is both its only data and its
 * entity key, to an Entity Framework EntityObject. The factory and the REMARK setter follow the
 * usual order of partial hook, change notification, validation, notification and hook.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace Telveria.Ascent.DAL
{

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName="Telveria.Ascent.DAL", Name="CHART_REM_LIBRARY")]
    public partial class CHART_REM_LIBRARY : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new CHART_REM_LIBRARY object.
        /// </summary>
        /// <param name="rEMARK">Initial value of the REMARK property.</param>
        public static CHART_REM_LIBRARY CreateCHART_REM_LIBRARY(global::System.String rEMARK)
        {
            // Because REMARK is the key, two instances created with the same text stand for the
            // same row, and attaching both to one context fails on the duplicate key.
            CHART_REM_LIBRARY cHART_REM_LIBRARY = new CHART_REM_LIBRARY();
            cHART_REM_LIBRARY.REMARK = rEMARK;
            return cHART_REM_LIBRARY;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.String REMARK
        {
            get
            {
                return _REMARK;
            }
            set
            {
                OnREMARKChanging(value);
                ReportPropertyChanging("REMARK");
                // Passing false rejects null with an exception, so the key value can never be
                // null.
                _REMARK = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("REMARK");
                OnREMARKChanged();
            }
        }
        private global::System.String _REMARK;
        partial void OnREMARKChanging(global::System.String value);
        partial void OnREMARKChanged();

        #endregion

    
    }

}
