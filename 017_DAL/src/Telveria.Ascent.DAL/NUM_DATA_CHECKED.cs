/*
 * Maps a checked-data row to an Entity Framework entity. Its key is the combination of all four
 * required columns: measurement location site, measurement location id, SE ordering sequence and
 * the GMT_EVENT string. The only nullable column is a severity rank, and the only link is a
 * reference to a parent NUM_DATA. Setters report each change to the context before and after
 * storing the value. The link lives in the inherited RelationshipManager, not in a field.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Telveria.Ascent.DAL
{
    [Serializable]
    [EdmEntityType(NamespaceName = "Telveria.Ascent.DAL", Name = "NUM_DATA_CHECKED")]
    [DataContract(IsReference = true)]
    public class NUM_DATA_CHECKED : EntityObject
    {
        /// <summary>
        /// Backing fields. The first four make up the key and are set together through the factory
        /// method.
        /// </summary>
        private int _MEAS_LOC_SITE;
        private int _MEAS_LOC_ID;
        private int _SE_ORDERING_SEQ;
        private string _GMT_EVENT;
        private Nullable<int> _AL_SEVERITY_RANK;

        public NUM_DATA_CHECKED()
        {
        }

        /// <summary>
        /// Fills all four key columns. For example, (2, 17, 0, s) gives a key of site 2, id 17,
        /// sequence 0 and event s, with AL_SEVERITY_RANK null. Passing a null s makes the GMT_EVENT
        /// setter throw.
        /// </summary>
        public static NUM_DATA_CHECKED CreateNUM_DATA_CHECKED(int mEAS_LOC_SITE, int mEAS_LOC_ID, int sE_ORDERING_SEQ, string gMT_EVENT)
        {
            return new NUM_DATA_CHECKED
            {
                MEAS_LOC_SITE = mEAS_LOC_SITE,
                MEAS_LOC_ID = mEAS_LOC_ID,
                SE_ORDERING_SEQ = sE_ORDERING_SEQ,
                GMT_EVENT = gMT_EVENT
            };
        }

        /// <summary>
        /// One part of a four-column key. Two rows collide only when all four values are equal, and
        /// none of them may change once the entity is attached.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public int MEAS_LOC_SITE
        {
            get { return _MEAS_LOC_SITE; }
            set
            {
                ReportPropertyChanging("MEAS_LOC_SITE");
                _MEAS_LOC_SITE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MEAS_LOC_SITE");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public int MEAS_LOC_ID
        {
            get { return _MEAS_LOC_ID; }
            set
            {
                ReportPropertyChanging("MEAS_LOC_ID");
                _MEAS_LOC_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MEAS_LOC_ID");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public int SE_ORDERING_SEQ
        {
            get { return _SE_ORDERING_SEQ; }
            set
            {
                ReportPropertyChanging("SE_ORDERING_SEQ");
                _SE_ORDERING_SEQ = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SE_ORDERING_SEQ");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public string GMT_EVENT
        {
            get { return _GMT_EVENT; }
            set
            {
                ReportPropertyChanging("GMT_EVENT");
                // The false argument forbids null, so SetValidValue throws a ConstraintException
                // before the field or the change events are touched.
                _GMT_EVENT = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("GMT_EVENT");
            }
        }

        [DataMember]
        [EdmScalarProperty]
        public Nullable<int> AL_SEVERITY_RANK
        {
            get { return _AL_SEVERITY_RANK; }
            set
            {
                // A null rank is stored as null; no default is filled in.
                ReportPropertyChanging("AL_SEVERITY_RANK");
                _AL_SEVERITY_RANK = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AL_SEVERITY_RANK");
            }
        }

        /// <summary>
        /// XmlIgnore and SoapIgnore leave the parent NUM_DATA out of XML and SOAP output. Reading
        /// it returns null unless that row is loaded or attached.
        /// </summary>
        [DataMember]
        [EdmRelationshipNavigationProperty("Telveria.Ascent.DAL", "PARENT_NUM_DATA200", "NUM_DATA")]
        [SoapIgnore]
        [XmlIgnore]
        public NUM_DATA NUM_DATA
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NUM_DATA>("Telveria.Ascent.DAL.PARENT_NUM_DATA200", "NUM_DATA").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NUM_DATA>("Telveria.Ascent.DAL.PARENT_NUM_DATA200", "NUM_DATA").Value = value;
            }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<NUM_DATA> NUM_DATAReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NUM_DATA>("Telveria.Ascent.DAL.PARENT_NUM_DATA200", "NUM_DATA");
            }
            set
            {
                // A null reference from a serializer is ignored. Any other value is attached to
                // this entity's relationship manager.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<NUM_DATA>("Telveria.Ascent.DAL.PARENT_NUM_DATA200", "NUM_DATA", value);
                }
            }
        }
    }
}
