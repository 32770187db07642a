/*
 * Loads one machine's speed settings from the Firebird Machine table, builds a SpeedParams entry
 * for each of its points, and writes edited settings back. The constructor reads the machine row
 * first and the point list second, because each SpeedParams computes its values from this node's
 * speed and linear flag as it is created. The setters of Speed and SpeedIsLinear push a
 * recalculation into every SpeedParams. The modified flag is shared both ways with them and shown
 * in bold on the tree item held in Tag. Commit saves only the machine row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FirebirdSql.Data.FirebirdClient;
using System.Windows.Controls;
using System.Windows;
using Telveria.Common.Defines;

namespace Telveria.MasterEntity.ComIF
{
	public class MachineNode
	{
		/// <summary>
		/// Flags are stored as 'T'/'F' strings and Speed may be NULL; all three statements key a
		/// machine by site, profile ID and machine number.
		/// </summary>
		private string C_SELECT = @"Select NAME, SPEED_IS_LINEAR, ASK_SPEED, Speed, SHAFT_ROTATION, ASSET_ID From Machine where VBPROFILE_SITE=@VBPROFILE_SITE and 
			VBPROFILE_ID=@VBPROFILE_ID and MACHINE_NUMBER=@MACHINE_NUMBER";

		private string C_SELECT_POINTS = @"Select POINT_NUMBER from Point Where VBPROFILE_SITE=@VBPROFILE_SITE and 
			VBPROFILE_ID=@VBPROFILE_ID and MACHINE_NUMBER=@MACHINE_NUMBER";

		private string C_UPDATE = @"Update Machine Set SPEED_IS_LINEAR=@SPEED_IS_LINEAR, ASK_SPEED=@ASK_SPEED, SPEED=@SPEED, SHAFT_ROTATION=@SHAFT_ROTATION, ASSET_ID=@ASSET_ID 
                where VBPROFILE_SITE=@VBPROFILE_SITE and VBPROFILE_ID=@VBPROFILE_ID and MACHINE_NUMBER=@MACHINE_NUMBER";

		private FbConnection _Connection;
		private bool _IsModified = false;
		private MachineID _MachineID;
		private RPMSystems _rpmSystems;

		private bool _SpeedIsLinear;
		private bool _AskSpeed;
		private double _Speed;
        private ShaftRotation? _shaftRotation;
		private string _AssetID;

		private List<SpeedParams> _speedParamList = new List<SpeedParams>();


		public MachineNode(FbConnection connection, MachineID machineID, int alarmLevel, int seqNo, RPMSystems rpmSystems)
		{
			_Connection = connection;
			_MachineID = machineID;
			_rpmSystems = rpmSystems;

			AlarmLevel = (AlarmLevel)alarmLevel;
			this.SeqNo = seqNo;

			// Example: site 3 and profile 12 give "[3,12]".
			FolderID = string.Format("[{0},{1}]", _MachineID.VBPROFILE_SITE, _MachineID.VBPROFILE_ID);

			using (FbCommand command = new FbCommand(C_SELECT, _Connection))
			{
				command.Parameters.Add("@VBPROFILE_SITE", _MachineID.VBPROFILE_SITE);
				command.Parameters.Add("@VBPROFILE_ID", _MachineID.VBPROFILE_ID);
				command.Parameters.Add("@MACHINE_NUMBER", _MachineID.MACHINE_NUMBER);

				using (FbDataReader reader = command.ExecuteReader())
				{
					// If no row matches, Name stays null and the speed fields keep their defaults.
					if (reader.Read())
					{
						Name = reader.GetString(0);
						_SpeedIsLinear = reader.GetString(1) == "T" ? true : false;
						_AskSpeed = reader.GetString(2) == "T" ? true : false;
						// A NULL speed loads as 0; otherwise the value is rounded to a whole
						// number, so 1499.6 becomes 1500.
						object temp = reader.GetValue(3);
						if (temp == DBNull.Value)
							_Speed = 0;
						else
							_Speed = Math.Round(Convert.ToDouble(temp));
						// A NULL shaft rotation stays null, so Commit writes NULL back rather than
						// a direction.
						temp = reader.GetValue(4);
						if (temp == DBNull.Value)
							_shaftRotation = null;
						else
	                        _shaftRotation = (ShaftRotation)temp;
						_AssetID = reader.IsDBNull(5) ? null : reader.GetString(5);
					}
				}
			}


			// Runs after the machine row is read, because each SpeedParams constructor computes
			// point speed from this node's SiSpeed and SpeedIsLinear.
			using (FbCommand command = new FbCommand(C_SELECT_POINTS, _Connection))
			{
				command.Parameters.Add("@VBPROFILE_SITE", _MachineID.VBPROFILE_SITE);
				command.Parameters.Add("@VBPROFILE_ID", _MachineID.VBPROFILE_ID);
				command.Parameters.Add("@MACHINE_NUMBER", _MachineID.MACHINE_NUMBER);

				using (FbDataReader reader = command.ExecuteReader())
				{
					// One pointID variable is reused; only POINT_NUMBER changes per row before a
					// Point is built from it.
					PointID pointID = new PointID();
					pointID.VBPROFILE_SITE = _MachineID.VBPROFILE_SITE;
					pointID.VBPROFILE_ID = _MachineID.VBPROFILE_ID;
					pointID.MACHINE_NUMBER = _MachineID.MACHINE_NUMBER;

					while (reader.Read())
					{
					pointID.POINT_NUMBER = reader.GetInt32(0);

					_speedParamList.Add(new SpeedParams(_Connection, this, new Point(_Connection, pointID),_rpmSystems));
					}
				}
			}
		}

		/// <summary>
		/// Returns false after showing the error in a message box. Only the Machine row is written
		/// here; Point rows are not touched.
		/// </summary>
		public bool Commit()
		{
			string postAskSpeed = AskSpeed ? "T" : "F";
			string postSpeedIsLinear = SpeedIsLinear ? "T" : "F";

			try
			{
				using (FbCommand command = new FbCommand())
				{
					command.Connection = _Connection;
					command.CommandText = C_UPDATE;
					command.Parameters.Add("@SPEED_IS_LINEAR", postSpeedIsLinear);
					command.Parameters.Add("@ASK_SPEED", postAskSpeed);
					// SiSpeed is written as an invariant-culture string, so a decimal comma from
					// the user's locale never reaches the database.
					command.Parameters.Add("@SPEED", this.SiSpeed.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
					command.Parameters.Add("@SHAFT_ROTATION", _shaftRotation == null ? DBNull.Value : (object)(int)_shaftRotation);
					command.Parameters.Add("@ASSET_ID", _AssetID);
                    command.Parameters.Add("@VBPROFILE_SITE", this.ID.VBPROFILE_SITE);
                    command.Parameters.Add("@VBPROFILE_ID", this.ID.VBPROFILE_ID);
                    command.Parameters.Add("@MACHINE_NUMBER", this.ID.MACHINE_NUMBER);

					command.ExecuteNonQuery();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
				return false;
			}

			// Clearing the flag also clears it on every SpeedParams.
			IsModified = false;
			return true;
		}

		public string Name { get; set; }
		
		public string FolderID { get; set; }

		public MachineID ID
		{
			get { return _MachineID; }
		}

		public List<SpeedParams> SpeedParamsList
		{
			get { return _speedParamList; }
		}

		/// <summary>
		/// Speed is in display units. When linear, it is the stored value times LinearSpeedMFR, so
		/// stored 2 with factor 60 shows 120; otherwise it is the stored value, rounded.
		/// </summary>
		public double Speed
		{
			get
			{
				if (SpeedIsLinear)
				{
					double ret = this._Speed * _rpmSystems.LinearSpeedMFR;
					return Math.Round(ret);
				}
				else
				{
                    return Math.Round(Convert.ToDouble(_Speed));
				}
			}
			set
			{
				IsModified = true;

				if (SpeedIsLinear)
				{
					// Converts back to stored units: 120 with factor 60 stores 2.
					_Speed = value / _rpmSystems.LinearSpeedMFR;
				}
				else
				{
					_Speed = value;
				}

				// Points derive their speed from this value, so each one recalculates.
				foreach (SpeedParams entry in _speedParamList)
				{
					entry.RefreshValues();
				}
			}
		}

		/// <summary>
		/// The stored value rounded, without the LinearSpeedMFR factor; Commit and the point
		/// calculations use it.
		/// </summary>
		public double SiSpeed
		{
			get
			{
				return Math.Round(_Speed);

			}
		}

		public bool SpeedIsLinear
		{
			get { return _SpeedIsLinear; }
			set
			{
				IsModified = true;
				_SpeedIsLinear = value;

				foreach (SpeedParams entry in _speedParamList)
				{
					entry.RefreshValues();
				}
				
			}
		}

		public bool AskSpeed
		{
			get { return _AskSpeed; }
			set
			{
				IsModified = true;
				_AskSpeed = value;
			}
		}

        public ShaftRotation? ShaftRotation
		{
			get { return _shaftRotation; }
			set
			{
				// Marks the node modified only on an actual change.
				if (_shaftRotation != value)
				{
					_shaftRotation = value;
					IsModified = true;
				}
			}
		}

		public string AssetID
		{
			get { return _AssetID; }
			set
			{
				if (_AssetID != value)
				{
					_AssetID = value;
					IsModified = true;
				}
			}
		}

		/// <summary>
		/// True when this node or any SpeedParams has its own modified flag set.
		/// </summary>
		public bool IsModified
		{
			get
			{
				if (_IsModified)
					return true;
				else
				{
					for (int i = 0; i < _speedParamList.Count; i++)
						if (_speedParamList[i].GetIsModified())
							return true;
				}
				return false;
			}
			set
			{
				// The flag is stored before the loop, so when SpeedParams.SetIsModified checks
				// back against this node it sees no difference and does not recurse. Setting true
				// requires Tag to be assigned, since the tree item is made bold.
				if (_IsModified != value)
				{
					_IsModified = value;

					if (_IsModified)
					{
						this.Tag.FontWeight = System.Windows.FontWeights.Bold;
					}

					for (int i = 0; i < _speedParamList.Count; i++)
						_speedParamList[i].SetIsModified(value);
				}
			}
		}

		public AlarmLevel AlarmLevel { get; set; }

		public int SeqNo { get; set; }

		/// <summary>
		/// Tree item for this node; setting IsModified to true makes its font bold.
		/// </summary>
		public TreeViewItem Tag { get; set; }
	}
}
