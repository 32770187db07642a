/*
 * Holds one master's data for serialization: a database version, the master's ID and name, and
 * typed lists of data-layer rows such as profiles, machines, unit types, collection criteria,
 * alarms and tachs. CCMap pairs one collection criteria row with its master counterpart.
 */
using System;
using System.Collections.Generic;

using Telveria.Ascent.DAL;


namespace Telveria.MasterEntity
{
    /// <summary>
    /// The attribute opts all fields, lists included, into runtime serialization, so each listed
    /// entity type must also be serializable.
    /// </summary>
    [Serializable]
    public class MEMasterCollectionList
    {
        public int DatabaseVersion;
        public string MasterID;
        public string MasterName;

        /// <summary>
        /// Every list starts empty rather than null, so a new instance can be filled with Add
        /// directly.
        /// </summary>
        public List<VBPROFILE> Folder = new List<VBPROFILE>();
        public List<MACHINE> Machine = new List<MACHINE>();
        public List<ENG_UNIT_TYPE> EngTypes = new List<ENG_UNIT_TYPE>();
        public List<REF_UNIT_TYPE> RefTypes = new List<REF_UNIT_TYPE>();
        public List<COLLECTION_CRITERIA> CollectionCriteria = new List<COLLECTION_CRITERIA>();
        public List<POST_SCALING_TYPE> PostScaling = new List<POST_SCALING_TYPE>();
        public List<MLOC_ALARM_ENV> MeasLocAlarm = new List<MLOC_ALARM_ENV>();
        public List<ALARM_BAND> BandAlarm = new List<ALARM_BAND>();
        public List<MODBUS_VB> ModBus = new List<MODBUS_VB>();
        public List<ONLINE_TACH> OnlineTachs = new List<ONLINE_TACH>();
        public List<VB> vb = new List<VB>();
        public List<VB_ONLINE_CAPS> vbCaps = new List<VB_ONLINE_CAPS>();

    }

    internal struct CCMap
    {
        public COLLECTION_CRITERIA Entity;
        public COLLECTION_CRITERIA MasterEntity;

        /// <summary>
        /// Stores both arguments as given, with no null check.
        /// </summary>
        public CCMap(COLLECTION_CRITERIA entity, COLLECTION_CRITERIA masterEntity)
        {
            this.Entity = entity;
            this.MasterEntity = masterEntity;
        }

    }
}
