/*
 * Maps one alarm-definition row to an Entity Framework entity: four required integers, one of
 * which is the key, plus nullable upper and lower limits, PST_SC ids, a last severity rank and
 * master fields. It also has three single-valued links, to ALARM_GEN, ALARM_TYPE and a parent
 * SCHEDULE_ENTRY. Every scalar setter runs the same three steps: report changing, store, report
 * changed. These let an attached ObjectContext track edits and send them on SaveChanges. The link
 * properties keep no fields of their own. They read and write through the RelationshipManager
 * inherited from EntityObject, so linked objects are tracked by the framework, not by this class.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Telveria.Ascent.DAL
{
    [Serializable]
    [EdmEntityType(NamespaceName = "Telveria.Ascent.DAL", Name = "NUM_DATA_ALARM")]
    [DataContract(IsReference = true)]
    public class NUM_DATA_ALARM : EntityObject
    {
        /// <summary>
        /// Backing fields for the scalar properties, written only through their setters. A new
        /// object holds 0 in each int and null in each Nullable and string until it is assigned.
        /// </summary>
        private int _NDA_ID;
        private int _EU_DB_SITE;
        private int _EU_DB_ID;
        private int _EU_TYPE_CODE;
        private Nullable<double> _UPPER_LIMIT;
        private Nullable<int> _PST_SC_DB_SITE;
        private Nullable<int> _PST_SC_DB_ID;
        private Nullable<int> _PST_SC_TYPE_CODE;
        private Nullable<double> _LOWER_LIMIT;
        private Nullable<int> _LAST_AL_SEVERITY_RANK;
        private string _MASTER_ID;
        private Nullable<int> _MASTER_SLAVE_TYPE;

        /// <summary>
        /// Leaves every field at its default, so NDA_ID is 0 until set. Until the setters run, no
        /// change is reported for the object.
        /// </summary>
        public NUM_DATA_ALARM()
        {
        }

        /// <summary>
        /// Sets only the four non-nullable columns, through their setters. For example,
        /// CreateNUM_DATA_ALARM(5, 1, 42, 3) gives NDA_ID 5, EU_DB_SITE 1, EU_DB_ID 42 and
        /// EU_TYPE_CODE 3, with both limits and every other nullable column null. The object is not
        /// added to any context; the caller must add it before it can be saved.
        /// </summary>
        public static NUM_DATA_ALARM CreateNUM_DATA_ALARM(int nDA_ID, int eU_DB_SITE, int eU_DB_ID, int eU_TYPE_CODE)
        {
            return new NUM_DATA_ALARM
            {
                NDA_ID = nDA_ID,
                EU_DB_SITE = eU_DB_SITE,
                EU_DB_ID = eU_DB_ID,
                EU_TYPE_CODE = eU_TYPE_CODE
            };
        }

        /// <summary>
        /// NDA_ID is the only entity key column here. Once the entity is attached in an unchanged
        /// or modified state, Entity Framework rejects a change to it when the change is reported.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public int NDA_ID
        {
            get { return _NDA_ID; }
            set
            {
                // Must come before the field is written, so the state manager can record the value
                // it replaces. Reversing the order would lose the value needed to detect and save
                // the change.
                ReportPropertyChanging("NDA_ID");
                // For a plain int, SetValidValue returns the value unchanged. The call exists for
                // the same pattern as the nullable and string setters, where a value can be
                // checked.
                _NDA_ID = StructuralObject.SetValidValue(value);
                // Raises the change events after the write, so that listeners reading NDA_ID see
                // the new value.
                ReportPropertyChanged("NDA_ID");
            }
        }

        [DataMember]
        [EdmScalarProperty(IsNullable = false)]
        public int EU_DB_SITE
        {
            get { return _EU_DB_SITE; }
            set
            {
                ReportPropertyChanging("EU_DB_SITE");
                _EU_DB_SITE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EU_DB_SITE");
            }
        }

        [DataMember]
        [EdmScalarProperty(IsNullable = false)]
        public int EU_DB_ID
        {
            get { return _EU_DB_ID; }
            set
            {
                ReportPropertyChanging("EU_DB_ID");
                _EU_DB_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EU_DB_ID");
            }
        }

        [DataMember]
        [EdmScalarProperty(IsNullable = false)]
        public int EU_TYPE_CODE
        {
            get { return _EU_TYPE_CODE; }
            set
            {
                ReportPropertyChanging("EU_TYPE_CODE");
                _EU_TYPE_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EU_TYPE_CODE");
            }
        }

        /// <summary>
        /// Null means no upper limit value is stored. For Nullable types, SetValidValue accepts
        /// null as it is.
        /// </summary>
        [DataMember]
        [EdmScalarProperty]
        public Nullable<double> UPPER_LIMIT
        {
            get { return _UPPER_LIMIT; }
            set
            {
                ReportPropertyChanging("UPPER_LIMIT");
                _UPPER_LIMIT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UPPER_LIMIT");
            }
        }

        [DataMember]
        [EdmScalarProperty]
        public Nullable<int> PST_SC_DB_SITE
        {
            get { return _PST_SC_DB_SITE; }
            set
            {
                ReportPropertyChanging("PST_SC_DB_SITE");
                _PST_SC_DB_SITE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PST_SC_DB_SITE");
            }
        }

        [DataMember]
        [EdmScalarProperty]
        public Nullable<int> PST_SC_DB_ID
        {
            get { return _PST_SC_DB_ID; }
            set
            {
                ReportPropertyChanging("PST_SC_DB_ID");
                _PST_SC_DB_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PST_SC_DB_ID");
            }
        }

        [DataMember]
        [EdmScalarProperty]
        public Nullable<int> PST_SC_TYPE_CODE
        {
            get { return _PST_SC_TYPE_CODE; }
            set
            {
                ReportPropertyChanging("PST_SC_TYPE_CODE");
                _PST_SC_TYPE_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PST_SC_TYPE_CODE");
            }
        }

        [DataMember]
        [EdmScalarProperty]
        public Nullable<double> LOWER_LIMIT
        {
            get { return _LOWER_LIMIT; }
            set
            {
                ReportPropertyChanging("LOWER_LIMIT");
                _LOWER_LIMIT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LOWER_LIMIT");
            }
        }

        [DataMember]
        [EdmScalarProperty]
        public Nullable<int> LAST_AL_SEVERITY_RANK
        {
            get { return _LAST_AL_SEVERITY_RANK; }
            set
            {
                ReportPropertyChanging("LAST_AL_SEVERITY_RANK");
                _LAST_AL_SEVERITY_RANK = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LAST_AL_SEVERITY_RANK");
            }
        }

        [DataMember]
        [EdmScalarProperty]
        public string MASTER_ID
        {
            get { return _MASTER_ID; }
            set
            {
                ReportPropertyChanging("MASTER_ID");
                // The true argument lets MASTER_ID be null. The string setters that pass false
                // instead throw a ConstraintException on null.
                _MASTER_ID = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MASTER_ID");
            }
        }

        [DataMember]
        [EdmScalarProperty]
        public Nullable<int> MASTER_SLAVE_TYPE
        {
            get { return _MASTER_SLAVE_TYPE; }
            set
            {
                ReportPropertyChanging("MASTER_SLAVE_TYPE");
                _MASTER_SLAVE_TYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MASTER_SLAVE_TYPE");
            }
        }

        /// <summary>
        /// XmlIgnore and SoapIgnore leave this linked object out of XML and SOAP serialization,
        /// while DataMember keeps it in data contracts. IsReference on the class lets those
        /// contracts carry object cycles between linked entities.
        /// </summary>
        [DataMember]
        [EdmRelationshipNavigationProperty("Telveria.Ascent.DAL", "ALARM_GEN196", "ALARM_GEN")]
        [SoapIgnore]
        [XmlIgnore]
        public ALARM_GEN ALARM_GEN
        {
            get
            {
                // Looks up the reference by relationship name and role each time. Value is null
                // unless the related ALARM_GEN has been loaded or is attached in the same context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ALARM_GEN>("Telveria.Ascent.DAL.ALARM_GEN196", "ALARM_GEN").Value;
            }
            // Assigning an entity links it through the relationship manager; assigning null
            // removes the existing link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ALARM_GEN>("Telveria.Ascent.DAL.ALARM_GEN196", "ALARM_GEN").Value = value;
            }
        }

        /// <summary>
        /// Exposes the EntityReference itself, so a caller can Load the linked ALARM_GEN or read
        /// its key without loading it. Browsable(false) hides it from property grids.
        /// </summary>
        [Browsable(false)]
        [DataMember]
        public EntityReference<ALARM_GEN> ALARM_GENReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ALARM_GEN>("Telveria.Ascent.DAL.ALARM_GEN196", "ALARM_GEN");
            }
            set
            {
                // A null is ignored, so a serializer passing null leaves the current reference as
                // it is. InitializeRelatedReference attaches a deserialized reference to this
                // entity's relationship manager.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ALARM_GEN>("Telveria.Ascent.DAL.ALARM_GEN196", "ALARM_GEN", value);
                }
            }
        }

        [DataMember]
        [EdmRelationshipNavigationProperty("Telveria.Ascent.DAL", "ALARM_TYPE197", "ALARM_TYPE")]
        [SoapIgnore]
        [XmlIgnore]
        public ALARM_TYPE ALARM_TYPE
        {
            get
            {
                // Same lookup as ALARM_GEN but for the ALARM_TYPE role. It too returns null when
                // nothing is loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ALARM_TYPE>("Telveria.Ascent.DAL.ALARM_TYPE197", "ALARM_TYPE").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ALARM_TYPE>("Telveria.Ascent.DAL.ALARM_TYPE197", "ALARM_TYPE").Value = value;
            }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<ALARM_TYPE> ALARM_TYPEReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ALARM_TYPE>("Telveria.Ascent.DAL.ALARM_TYPE197", "ALARM_TYPE");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ALARM_TYPE>("Telveria.Ascent.DAL.ALARM_TYPE197", "ALARM_TYPE", value);
                }
            }
        }

        /// <summary>
        /// Parent link to the owning schedule entry. It goes through the same manager as the other
        /// two links, so one context tracks all three.
        /// </summary>
        [DataMember]
        [EdmRelationshipNavigationProperty("Telveria.Ascent.DAL", "PARENT_SCHEDULE_ENTRY195", "SCHEDULE_ENTRY")]
        [SoapIgnore]
        [XmlIgnore]
        public SCHEDULE_ENTRY SCHEDULE_ENTRY
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SCHEDULE_ENTRY>("Telveria.Ascent.DAL.PARENT_SCHEDULE_ENTRY195", "SCHEDULE_ENTRY").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SCHEDULE_ENTRY>("Telveria.Ascent.DAL.PARENT_SCHEDULE_ENTRY195", "SCHEDULE_ENTRY").Value = value;
            }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<SCHEDULE_ENTRY> SCHEDULE_ENTRYReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SCHEDULE_ENTRY>("Telveria.Ascent.DAL.PARENT_SCHEDULE_ENTRY195", "SCHEDULE_ENTRY");
            }
            set
            {
                // As with the other reference setters, null is skipped rather than used to clear
                // the link.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SCHEDULE_ENTRY>("Telveria.Ascent.DAL.PARENT_SCHEDULE_ENTRY195", "SCHEDULE_ENTRY", value);
                }
            }
        }
    }
}
