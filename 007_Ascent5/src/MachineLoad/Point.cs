/*
 * Holds one measurement point's roller diameter and tach multiplier, read from the Point table
 * when constructed and written back by Commit. Both values are nullable, so a NULL column
 * round-trips as NULL.
 */
using System;
using System.Text;
using FirebirdSql.Data.FirebirdClient;

namespace Telveria.MasterEntity.ComIF
{
	public class Point
	{
		private FbConnection _Connection;
		private PointID _PointID;

		/// <summary>
		/// A point is keyed by site, profile ID, machine number and point number; the
		/// TACH_MULTIPLIER column is exposed as POINT_MULTIPLIER.
		/// </summary>
		private string C_SELECT = @"Select NAME, DIAMETER_METRES, TACH_MULTIPLIER From Point where VBPROFILE_SITE=@VBPROFILE_SITE 
			and VBPROFILE_ID=@VBPROFILE_ID and POINT_NUMBER=@POINT_NUMBER and MACHINE_NUMBER=@MACHINE_NUMBER";

		private string C_UPDATE = @"Update Point SET DIAMETER_METRES=@DIAMETER_METRES, TACH_MULTIPLIER=@TACH_MULTIPLIER 
			where VBPROFILE_SITE=@VBPROFILE_SITE and VBPROFILE_ID=@VBPROFILE_ID and POINT_NUMBER=@POINT_NUMBER and MACHINE_NUMBER=@MACHINE_NUMBER";


		public Point(FbConnection connection, PointID pointID)
		{
			_Connection = connection;
			_PointID = pointID;

			// If no row matches, both values and NAME stay null.
			POINT_MULTIPLIER = null;
			DIAMETER_METRES = null;

			using (FbCommand command = new FbCommand(C_SELECT, _Connection))
			{
				command.Parameters.Add("@VBPROFILE_SITE", _PointID.VBPROFILE_SITE);
				command.Parameters.Add("@VBPROFILE_ID", _PointID.VBPROFILE_ID);
				command.Parameters.Add("@POINT_NUMBER", _PointID.POINT_NUMBER);
				command.Parameters.Add("@MACHINE_NUMBER", _PointID.MACHINE_NUMBER);

				using (FbDataReader reader = command.ExecuteReader())
				{
					if (reader.Read())
					{
						NAME = reader.GetString(0);

						object temp = reader.GetValue(1);
						if (temp == DBNull.Value)
							DIAMETER_METRES = null;
						else
							DIAMETER_METRES = Convert.ToDouble(temp);

						temp = reader.GetValue(2);

						if (temp == DBNull.Value)
							POINT_MULTIPLIER = null;
						else
							POINT_MULTIPLIER = Convert.ToDouble(temp);

					}
				}//using
			}
		}

		/// <summary>
		/// Backing field for POINT_MULTIPLIER.
		/// </summary>
		private double? _temp;

		public string NAME { get; set; }
		public PointID ID
		{
			get { return _PointID; }
		}

		
		public double? POINT_MULTIPLIER
		{
			get { return _temp; }
			set { _temp = value; }
		}
		public double? DIAMETER_METRES { get; set; }

		/// <summary>
		/// Not wrapped in a try block, so a database error propagates to the caller. Null values
		/// are sent as DBNull so the columns become NULL.
		/// </summary>
		public void Commit()
		{
			using (FbCommand command = new FbCommand(C_UPDATE, _Connection))
			{
				command.Parameters.Add("@DIAMETER_METRES", DIAMETER_METRES == null ? DBNull.Value : (object)DIAMETER_METRES.Value);
				command.Parameters.Add("@TACH_MULTIPLIER", POINT_MULTIPLIER == null ? DBNull.Value : (object)POINT_MULTIPLIER.Value);
				command.Parameters.Add("@VBPROFILE_SITE", this._PointID.VBPROFILE_SITE);
				command.Parameters.Add("@VBPROFILE_ID", this._PointID.VBPROFILE_ID);
				command.Parameters.Add("@POINT_NUMBER", this._PointID.POINT_NUMBER);
				command.Parameters.Add("@MACHINE_NUMBER", this._PointID.MACHINE_NUMBER);

				command.ExecuteNonQuery();
			}
		}
	}
}
