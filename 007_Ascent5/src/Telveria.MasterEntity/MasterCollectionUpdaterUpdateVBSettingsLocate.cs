/*
 * Merges master-side records into the local database, pairing each master object with a local row
 * and copying master values onto it. The Update overloads take a parent VB and an already-found
 * local row or null. When the row is null they create one, linking it to the parent and copying
 * its key columns. In both cases they copy the value fields and add the row to _UpdatedItems. The
 * Locate overloads find local rows first through the HashLocate pairs, then by a database query.
 * Some Locate overloads create missing rows themselves. All of them share _Options, _UpdatedItems,
 * _DALIF and the HashLocate pairs, so one master object resolves to one local row for the whole
 * merge.
 */
using System.Collections.Generic;
using System.Linq;
using Telveria.Ascent.DAL;
using System.Data.Objects.DataClasses;
using System.Windows.Forms;
using Telveria.Common.Operation;
using Telveria.Common.INI;

namespace Telveria.MasterEntity
{
    public partial class MasterCollectionUpdater
    {
        /// <summary>
        /// Keys come from two places: the serial number comes from parent, and the DMAX index from
        /// masterEntity. IS_SIXPACK and DMAX_HZ are copied from the master whether the row is new
        /// or existing.
        /// </summary>
        private DMAX_IN_VB Update(VB parent, DMAX_IN_VB entity, DMAX_IN_VB masterEntity, Telveria.Common.INI.MyXmlNode reportNode)
        {
            // newMatch is true only when a local row is created here, and it is passed to Report
            // so the report can tell new rows from existing ones.
            bool newMatch = false;
            bool performUpdate = false;
            if (entity == null)
            {
                // A new row gets both the navigation reference and the VB_SERIAL_NUMBER key column
                // set, so its key is filled in before anything else reads it.
                entity = new DMAX_IN_VB();
                entity.VB = parent;
                entity.VB_SERIAL_NUMBER = parent.VB_SERIAL_NUMBER;
                entity.DMAX_INDEX = masterEntity.DMAX_INDEX;
                performUpdate = true;
                newMatch = true;
            }
            else
            {
                // The test needs every bit of UpdateAllFields to be set in _Options; other flags
                // may be combined with it.
                if ((_Options & Telveria.MasterEntity.MEMergeOptions.UpdateAllFields) == Telveria.MasterEntity.MEMergeOptions.UpdateAllFields)
                    performUpdate = true;
            }
            // The pair is stored only if this master object has none yet, so the first local row
            // recorded for a master object is kept.
            if (HashLocate(masterEntity) == null)
                HashLocateAdd(masterEntity, entity);
            // Reporting happens before the field copy below, so the report is given the local row
            // as it was before this merge changed it.
            reportNode = Report(reportNode, entity, masterEntity, newMatch);
            entity.IS_SIXPACK = masterEntity.IS_SIXPACK;
            entity.DMAX_HZ = masterEntity.DMAX_HZ;
            // The row is added to _UpdatedItems on every call, whether it was created here or
            // already existed.
            _UpdatedItems.Add(entity);
            return entity;
        }

        /// <summary>
        /// This follows the same pattern as the DMAX overload, but the key is the DMAX_INDEX and
        /// DMIN_INDEX pair, and DMIN_HZ is the only value copied.
        /// </summary>
        private DMIN_IN_VB Update(VB parent, DMIN_IN_VB entity, DMIN_IN_VB masterEntity, Telveria.Common.INI.MyXmlNode reportNode)
        {
            bool newMatch = false;
            bool performUpdate = false;
            if (entity == null)
            {
                entity = new DMIN_IN_VB();
                entity.VB = parent;
                entity.VB_SERIAL_NUMBER = parent.VB_SERIAL_NUMBER;
                entity.DMAX_INDEX = masterEntity.DMAX_INDEX;
                entity.DMIN_INDEX = masterEntity.DMIN_INDEX;
                performUpdate = true;
                newMatch = true;
            }
            else
            {
                if ((_Options & Telveria.MasterEntity.MEMergeOptions.UpdateAllFields) == Telveria.MasterEntity.MEMergeOptions.UpdateAllFields)
                    performUpdate = true;
            }
            if (HashLocate(masterEntity) == null)
                HashLocateAdd(masterEntity, entity);
            reportNode = Report(reportNode, entity, masterEntity, newMatch);
            // DMIN_HZ is the only value field copied; the index keys are set only when the row is
            // created.
            entity.DMIN_HZ = masterEntity.DMIN_HZ;
            _UpdatedItems.Add(entity);
            return entity;
        }

        /// <summary>
        /// Rows are keyed by parent serial number and FFT_SIZE_CODE, and LINES is the only value
        /// field copied.
        /// </summary>
        private FFT_SIZE_IN_VB Update(VB parent, FFT_SIZE_IN_VB entity, FFT_SIZE_IN_VB masterEntity, Telveria.Common.INI.MyXmlNode reportNode)
        {
            bool newMatch = false;
            bool performUpdate = false;
            if (entity == null)
            {
                entity = new FFT_SIZE_IN_VB();
                entity.VB = parent;
                entity.VB_SERIAL_NUMBER = parent.VB_SERIAL_NUMBER;
                entity.FFT_SIZE_CODE = masterEntity.FFT_SIZE_CODE;
                performUpdate = true;
                newMatch = true;
            }
            else
            {
                if ((_Options & Telveria.MasterEntity.MEMergeOptions.UpdateAllFields) == Telveria.MasterEntity.MEMergeOptions.UpdateAllFields)
                    performUpdate = true;
            }
            if (HashLocate(masterEntity) == null)
                HashLocateAdd(masterEntity, entity);
            reportNode = Report(reportNode, entity, masterEntity, newMatch);
            entity.LINES = masterEntity.LINES;
            _UpdatedItems.Add(entity);
            return entity;
        }

        /// <summary>
        /// Rows are keyed by parent serial number and FMAX_CODE, and RATE_IN_HZ is the only value
        /// field copied.
        /// </summary>
        private FMAX_IN_VB Update(VB parent, FMAX_IN_VB entity, FMAX_IN_VB masterEntity, Telveria.Common.INI.MyXmlNode reportNode)
        {
            bool newMatch = false;
            bool performUpdate = false;
            if (entity == null)
            {
                entity = new FMAX_IN_VB();
                entity.VB = parent;
                entity.VB_SERIAL_NUMBER = parent.VB_SERIAL_NUMBER;
                entity.FMAX_CODE = masterEntity.FMAX_CODE;
                performUpdate = true;
                newMatch = true;
            }
            else
            {
                if ((_Options & Telveria.MasterEntity.MEMergeOptions.UpdateAllFields) == Telveria.MasterEntity.MEMergeOptions.UpdateAllFields)
                    performUpdate = true;
            }
            if (HashLocate(masterEntity) == null)
                HashLocateAdd(masterEntity, entity);
            reportNode = Report(reportNode, entity, masterEntity, newMatch);
            entity.RATE_IN_HZ = masterEntity.RATE_IN_HZ;
            _UpdatedItems.Add(entity);
            return entity;
        }

        /// <summary>
        /// Unlike the overloads above, a new relay gets a generated ONLINE_RELAY_ID instead of
        /// copying a key from the master. Its RELAY_NUMBER is then copied like any other field.
        /// </summary>
        private ONLINE_RELAY Update(VB parent, ONLINE_RELAY entity, ONLINE_RELAY masterEntity, Telveria.Common.INI.MyXmlNode reportNode)
        {
            bool newMatch = false;
            bool performUpdate = false;
            if (entity == null)
            {
                entity = new ONLINE_RELAY();
                entity.VB = parent;
                // The ID is generated only on creation, so an existing relay keeps its local ID
                // even though its other fields are overwritten.
                entity.ONLINE_RELAY_ID = _DALIF.GenID(entity);
                performUpdate = true;
                newMatch = true;
            }
            else
            {
                if ((_Options & Telveria.MasterEntity.MEMergeOptions.UpdateAllFields) == Telveria.MasterEntity.MEMergeOptions.UpdateAllFields)
                    performUpdate = true;
            }
            if (HashLocate(masterEntity) == null)
                HashLocateAdd(masterEntity, entity);
            reportNode = Report(reportNode, entity, masterEntity, newMatch);
            // All nine relay fields, including RELAY_NUMBER, are overwritten from the master on
            // every call.
            entity.RELAY_NUMBER = masterEntity.RELAY_NUMBER;
            entity.DESCRIPTION = masterEntity.DESCRIPTION;
            entity.LED_SET = masterEntity.LED_SET;
            entity.AL_SEVERITY_RANK = masterEntity.AL_SEVERITY_RANK;
            entity.AL_SEVERITY_RANK2 = masterEntity.AL_SEVERITY_RANK2;
            entity.AL_SEVERITY_RANK3 = masterEntity.AL_SEVERITY_RANK3;
            entity.ACTIVATION_MODE = masterEntity.ACTIVATION_MODE;
            entity.DELAY_SECS = masterEntity.DELAY_SECS;
            entity.ENABLED = masterEntity.ENABLED;
            _UpdatedItems.Add(entity);
            return entity;
        }

        /// <summary>
        /// Tachs follow the relay pattern: a generated ONLINE_TACH_ID, then TACH_NUMBER,
        /// DESCRIPTION, PULSES_PER_REV and KEY_PHASOR_MODE copied from the master.
        /// </summary>
        private ONLINE_TACH Update(VB parent, ONLINE_TACH entity, ONLINE_TACH masterEntity, Telveria.Common.INI.MyXmlNode reportNode)
        {
            bool newMatch = false;
            bool performUpdate = false;
            if (entity == null)
            {
                entity = new ONLINE_TACH();
                entity.VB = parent;
                entity.ONLINE_TACH_ID = _DALIF.GenID(entity);
                performUpdate = true;
                newMatch = true;
            }
            else
            {
                if ((_Options & Telveria.MasterEntity.MEMergeOptions.UpdateAllFields) == Telveria.MasterEntity.MEMergeOptions.UpdateAllFields)
                    performUpdate = true;
            }
            if (HashLocate(masterEntity) == null)
                HashLocateAdd(masterEntity, entity);
            reportNode = Report(reportNode, entity, masterEntity, newMatch);
            entity.TACH_NUMBER = masterEntity.TACH_NUMBER;
            entity.DESCRIPTION = masterEntity.DESCRIPTION;
            entity.PULSES_PER_REV = masterEntity.PULSES_PER_REV;
            entity.KEY_PHASOR_MODE = masterEntity.KEY_PHASOR_MODE;
            _UpdatedItems.Add(entity);
            return entity;
        }

        /// <summary>
        /// Channels use a generated ONLINE_CHANNEL_ID. Besides copying their number and
        /// description, they resolve the master's sensor to a local one.
        /// </summary>
        private ONLINE_CHANNEL Update(VB parent, ONLINE_CHANNEL entity, ONLINE_CHANNEL masterEntity, Telveria.Common.INI.MyXmlNode reportNode)
        {
            bool newMatch = false;
            bool performUpdate = false;
            if (entity == null)
            {
                entity = new ONLINE_CHANNEL();
                entity.VB = parent;
                entity.ONLINE_CHANNEL_ID = _DALIF.GenID(entity);
                performUpdate = true;
                newMatch = true;
            }
            else
            {
                if ((_Options & Telveria.MasterEntity.MEMergeOptions.UpdateAllFields) == Telveria.MasterEntity.MEMergeOptions.UpdateAllFields)
                    performUpdate = true;
            }
            if (HashLocate(masterEntity) == null)
                HashLocateAdd(masterEntity, entity);
            reportNode = Report(reportNode, entity, masterEntity, newMatch);
            entity.CHANNEL_NUMBER = masterEntity.CHANNEL_NUMBER;
            entity.DESCRIPTION = masterEntity.DESCRIPTION;
            _UpdatedItems.Add(entity);
            // The sensor is resolved through the two-argument Locate overload for its type. A
            // master channel with no sensor clears any sensor on the local channel.
            if (masterEntity.SENSOR != null)
                entity.SENSOR = Locate(masterEntity.SENSOR, reportNode);
            else
                entity.SENSOR = null;
            return entity;
        }

        /// <summary>
        /// The lookup order is the HashLocate pair first, then the first database row with the
        /// derived master key. It returns null if neither matches and creates nothing.
        /// </summary>
        private MEAS_LOCATION Locate(MEAS_LOCATION masterEntity)
        {
            MEAS_LOCATION locatedEntity = (MEAS_LOCATION)HashLocate(masterEntity);
            if (locatedEntity == null)
            {
                // Local rows store the master's MASTER_ID with an "S" in front; a master MASTER_ID
                // of 42 is looked up as "S42".
                string key1 = "S" + masterEntity.MASTER_ID;
                // FirstOrDefault returns null when no row has that key, and it takes the first row
                // if several do.
                locatedEntity = _DALIF.DAL.MEAS_LOCATION.Where(x => x.MASTER_ID == key1).FirstOrDefault();
            }
            return locatedEntity;
        }

        /// <summary>
        /// This uses the same hash-then-query lookup as the MEAS_LOCATION overload, applied to
        /// POINT rows.
        /// </summary>
        private POINT Locate(POINT masterEntity)
        {
            POINT locatedEntity = (POINT)HashLocate(masterEntity);
            if (locatedEntity == null)
            {
                string key1 = "S" + masterEntity.MASTER_ID;
                locatedEntity = _DALIF.DAL.POINT.Where(x => x.MASTER_ID == key1).FirstOrDefault();
            }
            return locatedEntity;
        }

        /// <summary>
        /// This uses the same hash-then-query lookup, applied to MACHINE rows.
        /// </summary>
        private MACHINE Locate(MACHINE masterEntity)
        {
            MACHINE locatedEntity = (MACHINE)HashLocate(masterEntity);
            if (locatedEntity == null)
            {
                string key1 = "S" + masterEntity.MASTER_ID;
                locatedEntity = _DALIF.DAL.MACHINE.Where(x => x.MASTER_ID == key1).FirstOrDefault();
            }
            return locatedEntity;
        }



        /// <summary>
        /// This uses the same hash-then-query lookup, applied to VBPROFILE rows.
        /// </summary>
        private VBPROFILE Locate(VBPROFILE masterEntity)
        {
            VBPROFILE locatedEntity = (VBPROFILE)HashLocate(masterEntity);
            if (locatedEntity == null)
            {
                string key1 = "S" + masterEntity.MASTER_ID;
                locatedEntity = _DALIF.DAL.VBPROFILE.Where(x => x.MASTER_ID == key1).FirstOrDefault();
            }
            return locatedEntity;
        }

        /// <summary>
        /// The method resolves a schedule entry by first making sure its measurement location
        /// exists locally. It climbs the hierarchy from location to point to machine to profile
        /// until it finds an existing ancestor. It then creates or updates each missing level on
        /// the way back down.
        /// </summary>
        private SCHEDULE_ENTRY Locate(SCHEDULE_ENTRY masterEntity, Telveria.Common.INI.MyXmlNode reportNode)
        {
            if (masterEntity == null)
                return null;
            // When the entry is already paired, the whole hierarchy walk and the query are
            // skipped.
            SCHEDULE_ENTRY locatedEntity = (SCHEDULE_ENTRY)HashLocate(masterEntity);
            if (locatedEntity == null)
            {
                //Locate MEAS_LOCATION
                MEAS_LOCATION masterMeasLocation = masterEntity.MEAS_LOCATION;
                // When the location is found, none of its ancestors are looked up.
                MEAS_LOCATION locatedMeasLocation = Locate(masterMeasLocation);
                if (locatedMeasLocation == null)
                {
                    //Locate POINT
                    POINT masterMeasPoint = masterMeasLocation.POINT;
                    POINT locatedMeasPoint = Locate(masterMeasPoint);
                    if (locatedMeasPoint == null)
                    {
                        //Locate MACHINE
                        MACHINE masterMeasMachine = masterMeasPoint.MACHINE;
                        // Example: the location and point are missing but the machine exists. The
                        // profile branch is skipped, the point is created under the found machine,
                        // and the location is created under that point.
                        MACHINE locatedMeasMachine = Locate(masterMeasMachine);
                        if (locatedMeasMachine == null)
                        {
                            //Locate VBPROFILE
                            VBPROFILE masterMeasVBProfile = masterMeasMachine.VBPROFILE;
                            VBPROFILE locatedMeasVBProfile = Locate(masterMeasVBProfile);
                            // The profile is the top level reached here, so no higher ancestor is
                            // created when it is missing.
                            if (locatedMeasVBProfile == null)
                                locatedMeasVBProfile = (VBPROFILE)HashLocate(masterMeasVBProfile);
                            // This is reached only when the machine was not found, so this Update
                            // call receives null and creates the machine under the resolved
                            // profile.
                            locatedMeasMachine = Update(locatedMeasVBProfile, locatedMeasMachine, masterMeasMachine, reportNode);
                        }
                        // Each Update call returns the local row, which becomes the parent for the
                        // next level down.
                        locatedMeasPoint = Update(locatedMeasMachine, locatedMeasPoint, masterMeasPoint, reportNode);
                    }
                    locatedMeasLocation = Update(locatedMeasPoint, locatedMeasLocation, masterMeasLocation, reportNode);
                }
                // The schedule entry query uses both the "S"-prefixed master key and the local
                // location's site and ID. An entry with the same MASTER_ID under a different
                // location therefore does not match.
                string key1 = "S" + masterEntity.MASTER_ID;
                int key2 = locatedMeasLocation.MEAS_LOC_SITE;
                int key3 = locatedMeasLocation.MEAS_LOC_ID;
                locatedEntity = _DALIF.DAL.SCHEDULE_ENTRY.Where(x => x.MASTER_ID == key1 && x.MEAS_LOCATION.MEAS_LOC_SITE == key2 && x.MEAS_LOCATION.MEAS_LOC_ID == key3).FirstOrDefault();
                // The Update overload for schedule entries receives null when the query found
                // nothing.
                locatedEntity = Update(locatedMeasLocation, locatedEntity, masterEntity, reportNode);
            }
            return locatedEntity;
        }

        /// <summary>
        /// Images are matched by CRCID rather than by MASTER_ID. A master image with no local match
        /// is copied into a new row.
        /// </summary>
        private MASTER_ENTITY_IMAGES Locate(MASTER_ENTITY_IMAGES masterEntity, Telveria.Common.INI.MyXmlNode reportNode)
        {
            if (masterEntity == null)
                return null;
            // match is set true only when a new image row is created, which is the same meaning
            // newMatch has in the Update methods.
            bool match = false;
            MASTER_ENTITY_IMAGES locatedObject = (MASTER_ENTITY_IMAGES)HashLocate(masterEntity);
            if (locatedObject == null)
            {
                int key1 = masterEntity.CRCID;
                locatedObject = _DALIF.DAL.MASTER_ENTITY_IMAGES.Where(x => x.CRCID == key1).FirstOrDefault();
                if (locatedObject == null)
                {
                    // New rows get all five image columns from the master. A row found by CRCID is
                    // returned as it is, without copying.
                    locatedObject = new MASTER_ENTITY_IMAGES();
                    locatedObject.CRCID = masterEntity.CRCID;
                    locatedObject.IMAGE_NAME = masterEntity.IMAGE_NAME;
                    locatedObject.UPDATED = masterEntity.UPDATED;
                    locatedObject.IMAGE = masterEntity.IMAGE;
                    locatedObject.XMLFIELD = masterEntity.XMLFIELD;
                    // Only newly created images are added to _UpdatedItems.
                    _UpdatedItems.Add(locatedObject);
                    match = true;
                }
                // The pair is stored whether the row was found or created, so a later call with
                // the same master object skips the query.
                HashLocateAdd(masterEntity, locatedObject);
            }
            // The report call runs on every call, so a repeat hit from the HashLocate pairs is
            // reported with match false.
            reportNode = ReportMatch(reportNode, locatedObject, masterEntity, match);
            return locatedObject;
        }

        /// <summary>
        /// Axis direction types are matched by NAME. One is created only when no local row has that
        /// name.
        /// </summary>
        private TR_AXIS_DIR_TYPE Locate(TR_AXIS_DIR_TYPE masterEntity, Telveria.Common.INI.MyXmlNode reportNode)
        {
            if (masterEntity == null)
                return null;
            bool match = false;
            TR_AXIS_DIR_TYPE locatedObject = (TR_AXIS_DIR_TYPE)HashLocate(masterEntity);
            if (locatedObject == null)
            {
                string key1 = masterEntity.NAME;
                // The query collects every row with the name, and the first one is used when there
                // are several.
                List<TR_AXIS_DIR_TYPE> filteredResult = _DALIF.DAL.TR_AXIS_DIR_TYPE.Where(x => x.NAME == key1).ToList();
                if (filteredResult.Count > 0)
                    locatedObject = filteredResult[0];
                else
                {
                    locatedObject = new TR_AXIS_DIR_TYPE();
                    locatedObject.NAME = masterEntity.NAME;
                    // A new type gets zero for TA_DB_SITE and TA_DB_ID, and its TA_TYPE_CODE comes
                    // from GenID.
                    locatedObject.TA_DB_SITE = 0;
                    locatedObject.TA_DB_ID = 0;
                    locatedObject.TA_TYPE_CODE = _DALIF.GenID(locatedObject);
                    _UpdatedItems.Add(locatedObject);
                    match = true;
                }
                // Storing the pair means later calls with the same master object neither query the
                // database nor create a duplicate row.
                HashLocateAdd(masterEntity, locatedObject);
            }
            reportNode = ReportMatch(reportNode, locatedObject, masterEntity, match);
            return locatedObject;
        }
    }
}
