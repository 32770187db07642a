using System;

using Telveria.Common;

namespace Telveria.OPCClient.AscentDAL
{

	/// <summary> AscentDALMeasLocation provides support for accessing Measurement Locations from the 
	/// Ascent database.
	/// </summary>
	[EntityType(Entity.MeasLocation)]
	internal class AscentDALMeasLocation : AscentDALEntry
	{
		// Constructors

		/// <summary> Default no-arg constructor</summary>
		public AscentDALMeasLocation() : base(Entity.MeasLocation)
		{
		}


		/// <summary> Default constructor that initializes reference to the DB</summary>
		public AscentDALMeasLocation(AscentConnection database) : base(Entity.MeasLocation, database)
		{
		}


		/// <summary> ToString prints out key identifiers</summary>
		public override string ToString()
		{
			return "AscentDALMeasLocation: " + this._MasterSlaveType;
		}

		public override int getIntValue(Field field)
		{
			switch (field)
			{
				case Field.SiteID: 
					return _SiteID;

				case Field.LocID: 
					return _LocID;

				case Field.MasterSlaveType: 
					return this._MasterSlaveType;

				default: 
					return base.getIntValue(field);

			}
		}



		/// <summary> Generic method to set int based field values</summary>
		public override bool setValue(Field field, int data)
		{
			switch (field)
			{
				case Field.SiteID: 
					this.SiteID = data;
					return true;

				case Field.LocID: 
					this.LocID = data;
					return true;

				case Field.MasterSlaveType: 
					this.MasterSlaveType = data;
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




			if (_SiteID != - 1) fieldcnt ++;

			if (_LocID != - 1) fieldcnt ++;

			if (_MasterSlaveType != - 1) fieldcnt ++;


			if (fieldcnt > 0)
			{
				usedcols = new Field[fieldcnt];
				int i=0;




				if (_SiteID != - 1) usedcols[i++] = Field.SiteID;

				if (_LocID != - 1) usedcols[i++] = Field.LocID;

				if (_MasterSlaveType != - 1) usedcols[i++] = Field.MasterSlaveType;

			}

			return usedcols;

		}


		/// <summary> ALL ENTITY OBJECTS MUST OVERRIDE THE FOLLOWING SQL STATIC STRING BUILDER METHODS</summary>


		/// <summary> Get Primary Key Fields for SQL Generation - These will be stored in the order specified.
		/// NOTE: These are in the returned in the correct order for primary key access
		/// </summary>
		public static Field[] getSQLKey()
		{
			return new Field[] {Field.SiteID, Field.LocID};
		}



		/// <summary> Get table fields in order for SQL inserts</summary>
		public static Field[] getSQLField()
		{
			return new Field[] {Field.SiteID, Field.LocID, Field.MasterSlaveType};
		}


		/// <summary> Match table fields to use for SQL matching (WHERE clause) </summary>
		public static Field[] getSQLMatchField()
		{
			return new Field[] {Field.SiteID, Field.LocID};
		}


		/// <summary> Describes the order in fields that are "sortable" - 
		/// This implementation lists all indexed fields (even non-sortable) 
		/// </summary>
		public  override  Order[] OrderByFields()
		{
			return myorder;
		}

		private static Order[] myorder = new Order[]{new Order(Field.SiteID, true), new Order(Field.LocID, true)};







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

		/// <summary> Property MasterSlaveType: Master Slave Type For the Measeurement
		/// Location, this determines if the location is the master that should be linked in analytics
		/// </summary>
		public int MasterSlaveType
		{
			get
			{
				return this._MasterSlaveType;
			}
			
			set
			{
				if (_MasterSlaveType != value)
				{
					this._MasterSlaveType = value;
					changed = true;
				}
			}
			
		}



		// Data Members

		private int _SiteID = - 1;
		private int _LocID = - 1;
		private int _MasterSlaveType = - 1;







	}

}
