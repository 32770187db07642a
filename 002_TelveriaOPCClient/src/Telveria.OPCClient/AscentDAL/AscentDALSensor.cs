using System;

using Telveria.Common;

namespace Telveria.OPCClient.AscentDAL
{

	/// <summary> AscentDALSensor provides support for accessing Sensors from the Ascent database.</summary>
	[EntityType(Entity.Sensor)]
	internal class AscentDALSensor : AscentDALEntry
	{
		// Constructors

		/// <summary> Default no-arg constructor</summary>
		public AscentDALSensor() : base(Entity.Sensor)
		{
		}


		/// <summary> Default constructor that initializes reference to the DB</summary>
		public AscentDALSensor(AscentConnection database) : base(Entity.Sensor, database)
		{
		}


		/// <summary> ToString prints out key identifiers</summary>
		public override string ToString()
		{
			return "AscentDALSensor: " + _Name;
		}

		public override string getValue(Field field)
		{
			switch (field)
			{
				case Field.Name: 
					return _Name;

				default: 
					return base.getValue(field);

			}
		}

		public override int getIntValue(Field field)
		{
			switch (field)
			{
				case Field.SensorSiteID: 
					return _SiteID;

				case Field.SensorLocID: 
					return _LocID;

				case Field.SensorID: 
					return _SensorID;

				case Field.SensorType: 
					return this._SensorType;

				case Field.EUDBSite: 
					return _EUDBSite;

				case Field.EUDBID: 
					return _EUDBID;

				case Field.EUTypeCode: 
					return _EUTypeCode;

				default: 
					return base.getIntValue(field);

			}
		}

		public override bool getBoolValue(Field field)
		{
			switch (field)
			{
				case Field.OPCSensor: 
					return this._OPCSensor;

				default: 
					return base.getBoolValue(field);

			}
		}


		/// <summary> Generic method to set string based field values</summary>
		public override bool setValue(Field field, string data)
		{
			switch (field)
			{
				case Field.Name: 
					this.Name = data;
					return true;

				default: 
					return base.setValue(field, data);

			}
		}

		/// <summary> Generic method to set int based field values</summary>
		public override bool setValue(Field field, int data)
		{
			switch (field)
			{
				case Field.SensorSiteID: 
					this.SiteID = data;
					return true;

				case Field.SensorLocID: 
					this.LocID = data;
					return true;

				case Field.SensorID: 
					this.SensorID = data;
					return true;

				case Field.SensorType: 
					this.SensorType = data;
					return true;

				case Field.EUDBSite: 
					this.EUDBSite = data;
					return true;

				case Field.EUDBID: 
					this.EUDBID = data;
					return true;

				case Field.EUTypeCode: 
					this.EUTypeCode = data;
					return true;

				default: 
					return base.setValue(field, data);

			}
		}

		/// <summary> Generic method to set boolean based field values</summary>
		public override bool setValue(Field field, bool data)
		{
			switch (field)
			{
				case Field.OPCSensor: 
					this.OPCSensor = data;
					return true;

				default: 
					return base.setValue(field, data);

			}
		}

		/// <summary> Test which fields are non-blank (or non-negative).
		/// This implementation checks all public fields
		/// </summary>
		public override Field[] getUsedCols()
		{
			Field[] usedcols = null;

			int fieldcnt = 0;



			// The remaining fields return the number of used fields
			if (_EUDBSite != -1) fieldcnt ++;

			if (_EUDBID != -1) fieldcnt ++;

			if (_EUTypeCode != - 1) fieldcnt ++;


			if (_SiteID != - 1) fieldcnt ++;

			if (_LocID != - 1) fieldcnt ++;

			if (_SensorID != - 1) fieldcnt ++;

			if (_SensorType != - 1) fieldcnt ++;

			if (_Name != null) fieldcnt ++;


			fieldcnt++;



			if (fieldcnt > 0)
			{
				usedcols = new Field[fieldcnt];
				int i=0;




				// The remaining fields return the number of used fields
				if (_EUDBSite != - 1) usedcols[i++] = Field.EUDBSite;

				if (_EUDBID != - 1) usedcols[i++] = Field.EUDBID;

				if (_EUTypeCode != - 1) usedcols[i++] = Field.EUTypeCode;

				if (_SensorType != - 1) usedcols[i++] = Field.SensorType;

				if (_SiteID != - 1) usedcols[i++] = Field.SensorSiteID;

				if (_LocID != - 1) usedcols[i++] = Field.SensorLocID;

				if (_SensorID != - 1) usedcols[i++] = Field.SensorID;

				if (_Name != null) usedcols[i++] = Field.Name;

				usedcols[i++] = Field.OPCSensor;

			}

			return usedcols;

		}


		/// <summary> ALL ENTITY OBJECTS MUST OVERRIDE THE FOLLOWING SQL STATIC STRING BUILDER METHODS</summary>


		/// <summary> Get Primary Key Fields for SQL Generation - These will be stored in the order specified.
		/// NOTE: These are in the returned in the correct order for primary key access
		/// </summary>
		public static Field[] getSQLKey()
		{
			return new Field[] {Field.SensorSiteID, Field.SensorLocID, Field.SensorID};
		}



		/// <summary> Get table fields in order for SQL inserts</summary>
		public static Field[] getSQLField()
		{
			return new Field[] {Field.SensorSiteID, Field.SensorLocID, Field.SensorID, Field.SensorType, Field.OPCSensor, Field.Name, Field.EUDBSite, Field.EUDBID, Field.EUTypeCode};
		}


		/// <summary> Match table fields to use for SQL matching (WHERE clause) </summary>
		public static Field[] getSQLMatchField()
		{
			return new Field[] {Field.SensorSiteID, Field.SensorLocID, Field.SensorID};
		}


		/// <summary> Describes the order in fields that are "sortable" - 
		/// This implementation lists all indexed fields (even non-sortable) 
		/// </summary>
		public  override  Order[] OrderByFields()
		{
			return myorder;
		}

		private static Order[] myorder = new Order[]{new Order(Field.Name, true)};







		// Get & Set Methods

		/// <summary> Property SiteID: Site ID that the sensor is located in (int database
		/// field - maps to SiteID in DB)
		/// </summary>
		public int SiteID
		{
			get
			{
				return _SiteID;
			}
			
			set
			{
				if (_SiteID != value)
				{
					_SiteID = value;
					changed = true;
					this.loaded = false;
				}
			}
			
		}

		/// <summary> Property LocID: Location ID that the sensor is located in (int
		/// database field - maps to LocationID in DB)
		/// </summary>
		public int LocID
		{
			get
			{
				return _LocID;
			}
			
			set
			{
				if (_LocID != value)
				{
					_LocID = value;
					changed = true;
				}
			}
			
		}

		/// <summary> Property SensorID: Sensor ID that the sensor is located in (int database
		/// field - maps to SensorID in DB)
		/// </summary>
		public int SensorID
		{
			get
			{
				return _SensorID;
			}
			
			set
			{
				if (_SensorID != value)
				{
					_SensorID = value;
					changed = true;
				}
			}
			
		}

		/// <summary> Property SensorType: Type of sensor this is. (int database field - maps
		/// to SensorType in DB)
		/// </summary>
		public int SensorType
		{
			get
			{
				return this._SensorType;
			}
			
			set
			{
				if (_SensorType != value)
				{
					this._SensorType = value;
					changed = true;
				}
			}
			
		}

		/// <summary> Property OPCSensor: Determines if this sensor is an OPC sensor (bool
		/// database field - maps to OPCSensor in DB)
		/// </summary>
		public bool OPCSensor
		{
			get
			{
				return this._OPCSensor;
			}
			
			set
			{
				if (_OPCSensor != value)
				{
					this._OPCSensor = value;
					changed = true;
				}
			}
			
		}

		/// <summary> Property EUDBSite: (int database field)</summary>
		public int EUDBSite
		{
			get
			{
				return _EUDBSite;
			}
			
			set
			{
				if (_EUDBSite != value)
				{
					_EUDBSite = value;
					changed = true;
					this.loaded = false;
				}
			}
			
		}

		/// <summary> Property EUDBID: (int database field)</summary>
		public int EUDBID
		{
			get
			{
				return _EUDBID;
			}
			
			set
			{
				if (_EUDBID != value)
				{
					_EUDBID = value;
					changed = true;
				}
			}
			
		}

		/// <summary> Property EUTypeCode: (int database field)</summary>
		public int EUTypeCode
		{
			get
			{
				return _EUTypeCode;
			}
			
			set
			{
				if (_EUTypeCode != value)
				{
					_EUTypeCode = value;
					changed = true;
				}
			}
			
		}

		/// <summary> Property Name: Name of sensor (string database field)</summary>
		public string Name
		{
			get
			{
				return _Name;
			}
			
			set
			{
				if (_Name != value)
				{
					_Name = value;
					changed = true;
				}
			}
			
		}



		// Data Members

		private string _Name = null;

		private int _SiteID = -1;
		private int _LocID = -1;
		private int _SensorID = -1;
		private int _SensorType = -1;

		private bool _OPCSensor = true;


		private int _EUDBSite = -1;
		private int _EUDBID = -1;
		private int _EUTypeCode = -1;







	}

}
