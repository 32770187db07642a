/*
 * Enumerations shared by the data layer: schedule entry types, entity and field identifiers, value
 * types and a record's state against the database.
 */
namespace Telveria.OPCClient.AscentDAL
{
   /// <summary>
   /// Values count up from PSET = 0, so OPC is 10; NONE stands apart at -1.
   /// </summary>
   enum SEType
    {
        NONE = -1,
        PSET=0,
        INACTIVE,
        KEYPAD,
        TACH,
        LINEAR_SPEED,
        MEAN,
        QUICK_SCAN,
        LONGTIME,
        PULSE_COUNT,
        ALARMED_FILE,
        OPC
    };

 	/// <summary>
 	/// END is one past the last real entity (6), usable as a bound when looping over entities.
 	/// </summary>
 	public enum Entity
    {
    	NONE =0,
        MeasLocation,
        ScheduleEntity,
        RefUnitType,
        EngUnitType,
        Sensor,
		END
    };
    
    /// <summary>
    /// END and EndOfFields have the same value, one past IsProcessVariable, and either can bound a
    /// loop over fields.
    /// </summary>
    public enum Field
    {
	    NONE =0,
        SiteID,
        LocID,
        OrdSeq,
        SEType,
        SEActive,
        Description,
        OPCID,
        
        MasterSlaveType,
        RUTypeCode,
        PhysicsDescr,
        EUDBSite,
        EUDBID,
        EUTypeCode,
        MultFactToRef,
        ReferOffToRef,
        FormatStr,
        Name,
        Abbrev,
        
        SensorSiteID,
        SensorLocID,
        SensorID,
        SensorType,
        OPCSensor,
        
        NumDataEUSite,
        NumDataEUID,
        NumDataEUType,
        IsProcessVariable,
		
		END,
		EndOfFields = END
    };

    /// <summary>
    /// NONE is 0, so a DataType that was never assigned reads as NONE.
    /// </summary>
    public enum DataType
    {
	    NONE = 0,	
        
        xstring,
        xint,
        xbool,
        xdouble,
        xbinary
        
    };

    //**********************************************************************
    //  RecordStatus
    //
    //  Uses to track whether a Record is new, has been changed, or is the same
    //      as what is in the Database
    //
    public enum recordStatus
    {
        New = 0,
        Unchanged,
        Changed,
        Insert = New
    }
}
