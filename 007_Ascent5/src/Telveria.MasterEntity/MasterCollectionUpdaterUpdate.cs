/*
 * Copies a master entity tree into the organization's records, one overload per entity type, with
 * a dispatcher that chooses the overload from the master's runtime type. Each typed overload
 * either builds a new entity (ID from GenID, linked to the parent) or reuses the existing one it
 * was given. It then records the master-to-entity pair in the locate hash, adds an "Add" or
 * "Merged" node to the report, and copies fields as the UpdateAllFields flag and the top-level
 * setting allow. After tagging the master identity and appending to _UpdatedItems, it loads the
 * child collections and passes them with the master's children to CompareLists. These overloads
 * share _Options, _UpdatedItems, the machine counter and the report with the Start methods.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;
using System.Linq;
using Telveria.Ascent.DAL;
using Telveria.Common.Log;
using System.Linq.Expressions;
using Telveria.Common.INI;
using System.Data.Objects;
using MasterSlaveTypeEnum = Telveria.MasterEntity.MEMasterSlaveType;

namespace Telveria.MasterEntity
{
#region MasterCollectionUpdater
  public partial class MasterCollectionUpdater
  {
    /// <summary>
    /// The master's runtime type picks the overload, and parent and entity are cast to the types
    /// that overload expects. A parent of the wrong type throws InvalidCastException, while null
    /// casts through unchanged. An unlisted type reaches the final throw, and a null masterEntity
    /// fails every test and then throws NullReferenceException at ToString.
    /// </summary>
    private EntityObject Update(EntityObject parent, EntityObject entity, EntityObject masterEntity, MyXmlNode reportNode)
    {
      if (masterEntity is VBPROFILE) return Update((SITE)parent, (VBPROFILE)entity, (VBPROFILE)masterEntity, reportNode);
      if (masterEntity is MACHINE) return Update((VBPROFILE)parent, (MACHINE)entity, (MACHINE)masterEntity, reportNode);
      if (masterEntity is POINT) return Update((MACHINE)parent, (POINT)entity, (POINT)masterEntity, reportNode);
      if (masterEntity is MEAS_LOCATION) return Update((POINT)parent, (MEAS_LOCATION)entity, (MEAS_LOCATION)masterEntity, reportNode);
      if (masterEntity is GEAR_ON_POINT) return Update((POINT)parent, (GEAR_ON_POINT)entity, (GEAR_ON_POINT)masterEntity, reportNode);
      if (masterEntity is FAULT_FREQ) return Update((POINT)parent, (FAULT_FREQ)entity, (FAULT_FREQ)masterEntity, reportNode);
      if (masterEntity is REB_ON_POINT) return Update((POINT)parent, (REB_ON_POINT)entity, (REB_ON_POINT)masterEntity, reportNode);
      if (masterEntity is SCHEDULE_ENTRY) return Update((MEAS_LOCATION)parent, (SCHEDULE_ENTRY)entity, (SCHEDULE_ENTRY)masterEntity, reportNode);
      if (masterEntity is COLLECTION_CRITERIA) return Update((SCHEDULE_ENTRY)parent, (COLLECTION_CRITERIA)entity, (COLLECTION_CRITERIA)masterEntity, reportNode);
      if (masterEntity is COLLECTION_SCHEDULE) return Update((SCHEDULE_ENTRY)parent, (COLLECTION_SCHEDULE)entity, (COLLECTION_SCHEDULE)masterEntity, reportNode);
      if (masterEntity is COLLECTION_INTERVAL) return Update((COLLECTION_SCHEDULE)parent, (COLLECTION_INTERVAL)entity, (COLLECTION_INTERVAL)masterEntity, reportNode);
      if (masterEntity is ALARM_BAND) return Update((SCHEDULE_ENTRY)parent, (ALARM_BAND)entity, (ALARM_BAND)masterEntity, reportNode);
      if (masterEntity is MLOC_SPA_ALRM_RG) return Update((ALARM_BAND)parent, (MLOC_SPA_ALRM_RG)entity, (MLOC_SPA_ALRM_RG)masterEntity, reportNode);
      if (masterEntity is NUM_DATA_ALARM) return Update((SCHEDULE_ENTRY)parent, (NUM_DATA_ALARM)entity, (NUM_DATA_ALARM)masterEntity, reportNode);
      if (masterEntity is MLOC_ALARM_ENV) return Update((SCHEDULE_ENTRY)parent, (MLOC_ALARM_ENV)entity, (MLOC_ALARM_ENV)masterEntity, reportNode);
      if (masterEntity is VB) return Update((SITE)parent, (VB)entity, (VB)masterEntity, reportNode);
      if (masterEntity is DFMAX_IN_VB) return Update((VB)parent, (DFMAX_IN_VB)entity, (DFMAX_IN_VB)masterEntity, reportNode);
      if (masterEntity is DMAX_IN_VB) return Update((VB)parent, (DMAX_IN_VB)entity, (DMAX_IN_VB)masterEntity, reportNode);
      if (masterEntity is DMIN_IN_VB) return Update((VB)parent, (DMIN_IN_VB)entity, (DMIN_IN_VB)masterEntity, reportNode);
      if (masterEntity is FFT_SIZE_IN_VB) return Update((VB)parent, (FFT_SIZE_IN_VB)entity, (FFT_SIZE_IN_VB)masterEntity, reportNode);
      if (masterEntity is FMAX_IN_VB) return Update((VB)parent, (FMAX_IN_VB)entity, (FMAX_IN_VB)masterEntity, reportNode);
      if (masterEntity is ONLINE_RELAY) return Update((VB)parent, (ONLINE_RELAY)entity, (ONLINE_RELAY)masterEntity, reportNode);
      if (masterEntity is ONLINE_TACH) return Update((VB)parent, (ONLINE_TACH)entity, (ONLINE_TACH)masterEntity, reportNode);
      if (masterEntity is ONLINE_CHANNEL) return Update((VB)parent, (ONLINE_CHANNEL)entity, (ONLINE_CHANNEL)masterEntity, reportNode);
      throw new Exception("Please Code 'Update(...)' for object: " + masterEntity.ToString());
    }
    /// <summary>
    /// With TopLevel true, an existing profile's fields are never overwritten and its
    /// MASTER_SLAVE_TYPE and MASTER_ID are left alone. MASTER_NAME and MASTER_GUID are still
    /// copied.
    /// </summary>
    private VBPROFILE Update(SITE parent, VBPROFILE entity, VBPROFILE masterEntity, MyXmlNode reportNode, bool TopLevel)
    {
      LLog.Info(this, "Update vbProfile.Name = \"" + masterEntity.NAME + "\"");
      bool IsNewEntity = false;
      bool UpdateFields = false;
      // A new profile takes its site key from parent and a generated ID, so parent must be
      // non-null on this path.
      if (entity == null)
      {
        entity = new VBPROFILE();
        entity.SITE = parent;
        entity.VBPROFILE_SITE = parent.SITE_CODE;
        entity.VBPROFILE_ID = _DALIF.GenID(entity);
        UpdateFields = true;
        IsNewEntity = true;
      }
      else
      {
        // An existing entity is overwritten only when it is not top level and UpdateAllFields is
        // set. For example, TopLevel false with UpdateAllFields set overwrites NAME, SEQ_NO and
        // XMLFIELD, while TopLevel true never does.
        if (!TopLevel && (_Options & MEMergeOptions.UpdateAllFields) == MEMergeOptions.UpdateAllFields)
        {
          UpdateFields = true;
        }
      }
      // Only the first entity paired with a master is kept. A later call for the same master
      // leaves the earlier pairing in place.
      if (HashLocate(masterEntity) == null) HashLocateAdd(masterEntity, entity);
      
      if (IsNewEntity) 
      {
        reportNode = reportNode.Add(entity.GetType().Name);
        reportNode.Add("Name", masterEntity.NAME);
        reportNode.Add("Master", MasterCollectionBuilder.buildHashKey(masterEntity));
        reportNode.Add("Status", "Add");
      }
      else
      {
        // The report node becomes the parent for the child nodes. "Merge" records the existing
        // NAME before the field copy below can overwrite it.
        reportNode = reportNode.Add(entity.GetType().Name);
        reportNode.Add("Name", masterEntity.NAME);
        reportNode.Add("Master", MasterCollectionBuilder.buildHashKey(masterEntity));
        reportNode.Add("Child", MasterCollectionBuilder.buildHashKey(entity));
        reportNode.Add("Status", "Merged");
        reportNode.Add("Merge", entity.NAME);
      }
      if (UpdateFields)
      {
        entity.NAME = masterEntity.NAME;
        entity.SEQ_NO = masterEntity.SEQ_NO;
        entity.XMLFIELD = masterEntity.XMLFIELD;
      }
      // Existing entities load the image reference first, so the null test sees the stored value.
      // An image that is already linked is kept, and only an empty link is filled from the
      // master's image.
      if (!IsNewEntity && !entity.MASTER_ENTITY_IMAGESReference.IsLoaded)
          entity.MASTER_ENTITY_IMAGESReference.Load();
      if (entity.MASTER_ENTITY_IMAGES == null)
          entity.MASTER_ENTITY_IMAGES = Locate(masterEntity.MASTER_ENTITY_IMAGES, reportNode);
      if (!IsNewEntity && !entity.MASTER_ENTITY_IMAGES1Reference.IsLoaded)
          entity.MASTER_ENTITY_IMAGES1Reference.Load();
      if (entity.MASTER_ENTITY_IMAGES1 == null)
          entity.MASTER_ENTITY_IMAGES1 = Locate(masterEntity.MASTER_ENTITY_IMAGES1, reportNode);
      // For non-top-level entities, the MASTER_ID is the master's ID prefixed with "S"; for
      // example, master "ABC" gives "SABC".
      if (!TopLevel)
      {
        entity.MASTER_SLAVE_TYPE = (int)MasterSlaveTypeEnum.Slave;
        entity.MASTER_ID = "S" + masterEntity.MASTER_ID;
      }
      entity.MASTER_NAME = masterEntity.MASTER_NAME;
      entity.MASTER_GUID = masterEntity.MASTER_ID;
      _UpdatedItems.Add(entity);
      // Children of an existing profile are loaded from the database before listing. A new profile
      // has none, so its list is empty and CompareLists sees only master children.
      if (!IsNewEntity && !entity.MACHINE.IsLoaded) entity.MACHINE.Load();
      List<MACHINE> childList = entity.MACHINE.ToList();
      List<MACHINE> masterChildList = masterEntity.MACHINE.ToList();
      CompareLists(entity, childList, masterChildList, reportNode);
      return entity;
    }
    private MACHINE Update(VBPROFILE parent, MACHINE entity, MACHINE masterEntity, MyXmlNode reportNode, bool TopLevel)
    {
      LLog.Info(this, "Update Machine.Name = \"" + masterEntity.NAME + "\"");
      // Both branches add one, so the counter rises once per call whichever way _AutoSaveAllowed
      // is set.
      if (_AutoSaveAllowed)
      {
        _NumberOfMachinesBuilt += 1;
      }
      else
      {
        _NumberOfMachinesBuilt += 1;
      }
      bool IsNewEntity = false;
      bool UpdateFields = false;
      if (entity == null)
      {
        // A new machine takes NAME and SEQ_NO at once, so the MachineChange event and the report
        // below show the master's name. An existing machine keeps its stored NAME and SEQ_NO in
        // every case.
        entity = new MACHINE();
        entity.VBPROFILE = parent;
        entity.MACHINE_NUMBER = _DALIF.GenID(entity);
        entity.NAME = masterEntity.NAME;
        entity.SEQ_NO = masterEntity.SEQ_NO;
        UpdateFields = true;
        IsNewEntity = true;
      }
      else
      {
        if (!TopLevel && (_Options & MEMergeOptions.UpdateAllFields) == MEMergeOptions.UpdateAllFields)
        {
          UpdateFields = true;
        }
      }
      CallMachineChange(entity.NAME);
      if (HashLocate(masterEntity) == null) HashLocateAdd(masterEntity, entity);

      if (IsNewEntity)
      {
        reportNode = reportNode.Add(entity.GetType().Name);
        reportNode.Add("Name", entity.NAME);
        reportNode.Add("Master", MasterCollectionBuilder.buildHashKey(masterEntity));
        reportNode.Add("Status", "Add");
      }
      else
      {
        reportNode = reportNode.Add(entity.GetType().Name);
        reportNode.Add("Name", masterEntity.NAME);
        reportNode.Add("Master", MasterCollectionBuilder.buildHashKey(masterEntity));
        reportNode.Add("Child", MasterCollectionBuilder.buildHashKey(entity));
        reportNode.Add("Status", "Merged");
        reportNode.Add("Merge", entity.NAME);
      }
      // For a machine, UpdateFields controls only XMLFIELD. The speed and rotation values below
      // are copied on every call.
      if (UpdateFields)
      {
        entity.XMLFIELD = masterEntity.XMLFIELD;
      }
      // A null master IMAGE leaves the existing image in place rather than clearing it.
      if (masterEntity.IMAGE != null) entity.IMAGE = masterEntity.IMAGE;
      if (!IsNewEntity && !entity.MASTER_ENTITY_IMAGESReference.IsLoaded)
          entity.MASTER_ENTITY_IMAGESReference.Load();
      if (entity.MASTER_ENTITY_IMAGES == null)
          entity.MASTER_ENTITY_IMAGES = Locate(masterEntity.MASTER_ENTITY_IMAGES, reportNode);
      if (!IsNewEntity && !entity.MASTER_ENTITY_IMAGES1Reference.IsLoaded)
          entity.MASTER_ENTITY_IMAGES1Reference.Load();
      if (entity.MASTER_ENTITY_IMAGES1 == null)
          entity.MASTER_ENTITY_IMAGES1 = Locate(masterEntity.MASTER_ENTITY_IMAGES1, reportNode);
      if (!TopLevel)
      {
        entity.MASTER_SLAVE_TYPE = (int)MasterSlaveTypeEnum.Slave;
        entity.MASTER_ID = "S" + masterEntity.MASTER_ID;
      }
      entity.MASTER_NAME = masterEntity.MASTER_NAME;
      entity.MASTER_GUID = masterEntity.MASTER_ID;
      entity.SPEED = masterEntity.SPEED;
      entity.ASK_SPEED = masterEntity.ASK_SPEED;
      entity.SPEED_IS_LINEAR = masterEntity.SPEED_IS_LINEAR;
      entity.SHAFT_ROTATION = masterEntity.SHAFT_ROTATION;
      _UpdatedItems.Add(entity);
      if (!IsNewEntity && !entity.POINT.IsLoaded) entity.POINT.Load();
      List<POINT> childList = entity.POINT.ToList();
      List<POINT> masterChildList = masterEntity.POINT.ToList();
      CompareLists(entity, childList, masterChildList, reportNode);
      return entity;
     }
    /// <summary>
    /// Entry used by the dispatcher, which always treats the profile as not top level.
    /// </summary>
    private VBPROFILE Update(SITE parent, VBPROFILE entity, VBPROFILE masterEntity, MyXmlNode reportNode)
    {
      return Update(parent, entity, masterEntity, reportNode, false);
    }
    /// <summary>
    /// Entry used by the dispatcher, which always treats the machine as not top level.
    /// </summary>
    private MACHINE Update(VBPROFILE parent, MACHINE entity, MACHINE masterEntity, MyXmlNode reportNode)
    {
      return Update(parent, entity, masterEntity, reportNode, false);
    }
    /// <summary>
    /// If the locate hash already holds this master, the method returns before the report, the
    /// field copies and the _UpdatedItems add. It returns the hashed entity when none was passed,
    /// and otherwise the passed entity unchanged, so a point reached twice is merged only once.
    /// </summary>
    private POINT Update(MACHINE parent, POINT entity, POINT masterEntity, MyXmlNode reportNode)
    {
      LLog.Info(this, "Update Point.Name = \"" + masterEntity.NAME + "\"");
      bool IsNewEntity = false;
      bool UpdateFields = false;
      POINT MasterHashEntity = (POINT)HashLocate(masterEntity);
      if (entity == null)
      {
        entity = MasterHashEntity;
        if (entity != null)
        {
          // No need for later check
          // No need to add to hash
          return entity;
        }
      }
      else
      {
        if (MasterHashEntity != null)
        {
          // Already added to Hash
          return entity;
        }
      }
      // A new point copies its VBPROFILE keys from the parent machine and gets a generated
      // POINT_NUMBER.
      if (entity == null)
      {
        entity = new POINT();
        entity.MACHINE = parent;
        entity.VBPROFILE_SITE = parent.VBPROFILE_SITE;
        entity.VBPROFILE_ID = parent.VBPROFILE_ID;
        entity.POINT_NUMBER = _DALIF.GenID(entity);
        entity.SEQ_NO = masterEntity.SEQ_NO;
        UpdateFields = true;
        IsNewEntity = true;
      }
      else
      {
        // Points take no top-level argument, so the UpdateAllFields flag alone decides whether an
        // existing point is overwritten.
        if ((_Options & MEMergeOptions.UpdateAllFields) == MEMergeOptions.UpdateAllFields)
        {
          UpdateFields = true;
        }
      }
      if (HashLocate(masterEntity) == null) HashLocateAdd(masterEntity, entity);

      reportNode = Report(reportNode, entity, masterEntity, IsNewEntity);

      if (UpdateFields)
      {
        entity.NAME = masterEntity.NAME;
        entity.DIAMETER_METRES = masterEntity.DIAMETER_METRES;
        entity.TACH_MULTIPLIER = masterEntity.TACH_MULTIPLIER;
        entity.XMLFIELD = masterEntity.XMLFIELD;
      }
      if (!IsNewEntity && !entity.MASTER_ENTITY_IMAGESReference.IsLoaded)
          entity.MASTER_ENTITY_IMAGESReference.Load();
      if (entity.MASTER_ENTITY_IMAGES == null)
          entity.MASTER_ENTITY_IMAGES = Locate(masterEntity.MASTER_ENTITY_IMAGES, reportNode);
      if (!IsNewEntity && !entity.MASTER_ENTITY_IMAGES1Reference.IsLoaded)
          entity.MASTER_ENTITY_IMAGES1Reference.Load();
      if (entity.MASTER_ENTITY_IMAGES1 == null)
          entity.MASTER_ENTITY_IMAGES1 = Locate(masterEntity.MASTER_ENTITY_IMAGES1, reportNode);
      // Every merged point is tagged as a slave, and MASTER_NAME and MASTER_GUID are not set here.
      entity.MASTER_SLAVE_TYPE = (int)MasterSlaveTypeEnum.Slave;
      entity.MASTER_ID = "S" + masterEntity.MASTER_ID;
      entity.REVERSED_ROTATION = masterEntity.REVERSED_ROTATION;
      _UpdatedItems.Add(entity);
      // The four child collections are compared in a fixed order: MEAS_LOCATION, GEAR_ON_POINT,
      // FAULT_FREQ, REB_ON_POINT. Each existing collection is loaded from the database first.
      if (!IsNewEntity && !entity.MEAS_LOCATION.IsLoaded) entity.MEAS_LOCATION.Load();
      List<MEAS_LOCATION> childList = entity.MEAS_LOCATION.ToList();
      List<MEAS_LOCATION> masterChildList = masterEntity.MEAS_LOCATION.ToList();
      CompareLists(entity, childList, masterChildList, reportNode);
      if (!IsNewEntity && !entity.GEAR_ON_POINT.IsLoaded) entity.GEAR_ON_POINT.Load();
      List<GEAR_ON_POINT> childList1 = entity.GEAR_ON_POINT.ToList();
      List<GEAR_ON_POINT> masterChildList1 = masterEntity.GEAR_ON_POINT.ToList();
      CompareLists(entity, childList1, masterChildList1, reportNode);
      if (!IsNewEntity && !entity.FAULT_FREQ.IsLoaded) entity.FAULT_FREQ.Load();
      List<FAULT_FREQ> childList2 = entity.FAULT_FREQ.ToList();
      List<FAULT_FREQ> masterChildList2 = masterEntity.FAULT_FREQ.ToList();
      CompareLists(entity, childList2, masterChildList2, reportNode);
      if (!IsNewEntity && !entity.REB_ON_POINT.IsLoaded) entity.REB_ON_POINT.Load();
      List<REB_ON_POINT> childList3 = entity.REB_ON_POINT.ToList();
      List<REB_ON_POINT> masterChildList3 = masterEntity.REB_ON_POINT.ToList();
      CompareLists(entity, childList3, masterChildList3, reportNode);
      return entity;
     }
  }
#endregion // MasterCollectionUpdater
}
