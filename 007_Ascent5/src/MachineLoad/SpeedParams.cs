/*
 * Exposes one measurement point's diameter, multiplier and speed as bindable strings and keeps
 * them consistent with each other and with the machine's speed. The constructor reads the default
 * speeds of the schedule entries linked to the point, then calls RefreshValues, which pushes the
 * stored values through the property setters without marking anything modified. Each setter
 * recomputes the dependent value, raises PropertyChanged and reruns CheckForAmbiguity. The
 * modified flag is mirrored onto the machine node.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using FirebirdSql.Data.FirebirdClient;
using System.Windows;

namespace Telveria.MasterEntity.ComIF
{
	public class SpeedParams : INotifyPropertyChanged
	{
		private FbConnection _Connection;
		private MachineNode _MachineNode;
		private Point _Point;
		private RPMSystems _RPMSystems;
		private bool _Ambiguous;

		public event PropertyChangedEventHandler PropertyChanged;

		public string PointName { get; set; }
		

		/// <summary>
		/// Comma-separated default speeds read once in the constructor, e.g. "1500, 1800";
		/// CheckForAmbiguity splits it again.
		/// </summary>
		private string _seSpeedCollection;
		public string SESpeed
		{
			get { return _seSpeedCollection; }
		}

		public string Diameter
		{
			get
			{
				double diameter;
				try
				{
					// The shown diameter is the stored value scaled by RollerDiameterMFR and
					// rounded to 3 decimals, e.g. 0.1 × 1000 gives "100". On failure a message is
					// shown and "0" is returned.
					diameter = Math.Round(Convert.ToDouble((_Point.DIAMETER_METRES * _RPMSystems.RollerDiameterMFR))
						, 3);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
					diameter = 0.0;
				}
				

				return diameter.ToString();
			}
			set
			{
				try
				{
					if (!_IsRefreshing)
						SetIsModified(true);

					if (RPMUpgradeDialog.IsNumeric(value))
					{
						// The entered value is divided back by the same factor, so entering 100
						// with factor 1000 stores 0.1.
						double val = (Convert.ToDouble(value) / _RPMSystems.RollerDiameterMFR);
						if (_Point.DIAMETER_METRES != val)
						{
							_Point.DIAMETER_METRES = val;
							// Assigning through the PointSpeed setter also rederives the
							// multiplier from the new speed.
							PointSpeed = CalcPointSpeed().ToString();
							NotifyPropertyChanged("Diameter");

							CheckForAmbiguity();
						}
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
		}

		public string Multiplier
		{
			get 
			{
				// A missing multiplier is shown as "0.0" rather than an empty string.
				if (_Point.POINT_MULTIPLIER == null)
					return "0.0";

				return Math.Round(Convert.ToDouble(_Point.POINT_MULTIPLIER), 3).ToString(); 
			}
			set
			{
				if (!_IsRefreshing)
					SetIsModified(true);

				if (RPMUpgradeDialog.IsNumeric(value))
				{
					_Point.POINT_MULTIPLIER = Convert.ToDouble(value, System.Globalization.NumberFormatInfo.CurrentInfo);

					string point_speed = CalcPointSpeed().ToString();
					if (_PointSpeed != point_speed)
					{
						// Writes the field rather than the PointSpeed property, so the speed is
						// not turned back into a multiplier.
						_PointSpeed = point_speed;
						NotifyPropertyChanged("PointSpeed");
					}

					CheckForAmbiguity();

					NotifyPropertyChanged("Multiplier");
				}
			}
		}


		private string _PointSpeed;
		public string PointSpeed
		{
			get { return _PointSpeed; }
			set
			{
				if (!_IsRefreshing)
					SetIsModified(true);

				if (RPMUpgradeDialog.IsNumeric(value))
				{
					_PointSpeed = value;

					// Multiplier is assigned only when its rounded text differs. Without this
					// check the Multiplier and PointSpeed setters would keep calling each other.
					string multiplier = Math.Round(CalcPointMultiplier(Convert.ToDouble(value)), 3).ToString();
					if (multiplier != this.Multiplier)
						this.Multiplier = multiplier;

					CheckForAmbiguity();

					NotifyPropertyChanged("PointSpeed");
				}
			}
		}

		private double CalcPointSpeed()
		{
			if (_MachineNode.SpeedIsLinear)
			{
				if (_Point.DIAMETER_METRES != null && _Point.DIAMETER_METRES != 0.0)
				{
					//Actual
					//Point_Speed = (point_multiplier * si_speed / diameter_metres / PI) * 60.0
					return Math.Round(Convert.ToDouble(_Point.POINT_MULTIPLIER * (_MachineNode.SiSpeed / (Math.PI * _Point.DIAMETER_METRES) * 60.0)));
				}
				else
					return 0.0;
			}
			else
			{
				// Otherwise the speed is SiSpeed scaled by the multiplier, rounded to a whole
				// number.
				return Math.Round(Convert.ToDouble(_MachineNode.SiSpeed * _Point.POINT_MULTIPLIER));

			}
		}

		/// <summary>
		/// Inverse of CalcPointSpeed, rounded to 3 decimals. In linear mode, speed 60 with SiSpeed
		/// π and diameter 1 gives 1. It returns 0 when the diameter or SiSpeed would make the
		/// division meaningless.
		/// </summary>
		private double CalcPointMultiplier(double pointSpeed)
		{
			if (_MachineNode.SpeedIsLinear)
			{
				if (_Point.DIAMETER_METRES != null && _Point.DIAMETER_METRES != 0.0)
				{
					double point_speed = pointSpeed;
					double si_speed = _MachineNode.SiSpeed;
					double diameter_metres = (double)_Point.DIAMETER_METRES;

					//Actual
					//Point_Speed = (point_multiplier * si_speed / diameter_metres / PI) * 60.0
					return Math.Round(Convert.ToDouble(point_speed / ((si_speed / (Math.PI * diameter_metres)) * 60.0)),3);
				}
				else
					return 0.0;
			}
			else
			{
				if (_MachineNode.SiSpeed != 0.0)
					return Math.Round(Convert.ToDouble(pointSpeed / _MachineNode.SiSpeed), 3);
				else
					return 0.0;
			}
		}

		private bool _IsModified;
		private bool _IsRefreshing;

		private void NotifyPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Selects the default speed of every schedule entry whose measurement location maps to
		/// this point.
		/// </summary>
		private string C_SELECT_SE = @"select se.default_rpm FROM SCHEDULE_ENTRY se
				join meas_location ml on
					se.meas_loc_site = ml.meas_loc_site and
					se.meas_loc_id = ml.meas_loc_id

				join point p on
					p.vbprofile_site = ml.vbprofile_site and
					p.vbprofile_id = ml.vbprofile_id and
					p.machine_number = ml.machine_number and
					p.point_number = ml.point_number

				where p.vbprofile_site=@VBPROFILE_SITE and
					p.vbprofile_id=@VBPROFILE_ID and
					p.point_number=@POINT_NUMBER and
					p.machine_number=@MACHINE_NUMBER";

		public SpeedParams(FbConnection connection, MachineNode machineNode, Point point, RPMSystems rpmSystems)
		{
			_Connection = connection;
			_MachineNode = machineNode;
			_Point = point;
			_RPMSystems = rpmSystems;

			this.PointName = _Point.NAME;

			using (FbCommand command = new FbCommand(C_SELECT_SE, _Connection))
			{
				command.Parameters.Add("@VBPROFILE_SITE", _Point.ID.VBPROFILE_SITE);
				command.Parameters.Add("@VBPROFILE_ID", _Point.ID.VBPROFILE_ID);
				command.Parameters.Add("@POINT_NUMBER", _Point.ID.POINT_NUMBER);
				command.Parameters.Add("@MACHINE_NUMBER", _Point.ID.MACHINE_NUMBER);

				using (FbDataReader reader = command.ExecuteReader())
				{
					_seSpeedCollection = "";
					while (reader.Read())
					{
						object obj = reader.GetValue(0);
						if (obj != DBNull.Value)
							if (_seSpeedCollection == "")
								_seSpeedCollection = obj + ", ";
							else
								_seSpeedCollection += obj + ", ";
					}

				// Each value was appended as "value, ", so trimming and removing the final comma
				// leaves "1500, 1800".
				_seSpeedCollection = _seSpeedCollection.Trim();
					if ((_seSpeedCollection.Length > 0) && _seSpeedCollection[_seSpeedCollection.Length - 1] == ',')
						_seSpeedCollection = _seSpeedCollection.Remove(_seSpeedCollection.Length - 1);

				}//using
			}


			RefreshValues();
		}

		public void RefreshValues()
		{
			// Suppresses SetIsModified while the setters replay stored values; the finally block
			// clears the flag even if a setter throws.
			_IsRefreshing = true;

			try
			{
				// With no positive factor the Diameter setter is skipped, and bindings are only
				// told to re-read the value.
				if (_RPMSystems.RollerDiameterMFR > 0.0)
				{
					this.Diameter = (_Point.DIAMETER_METRES * _RPMSystems.RollerDiameterMFR).ToString();
				}
				else
					NotifyPropertyChanged("Diameter");

				this.Multiplier = _Point.POINT_MULTIPLIER.ToString();
				this.PointSpeed = CalcPointSpeed().ToString();


				CheckForAmbiguity();
			}
			finally
			{
				_IsRefreshing = false;
			}
		}

		public bool IsAmbiguous()
		{
			return _Ambiguous;
		}

		public void SetAmbiguous(bool value)
		{
			_Ambiguous = value;
		}

		AmbiguousField _AmbiguousField;
		public AmbiguousField GetAmbiguousField()
		{
			return _AmbiguousField;
		}

		private void CheckForAmbiguity()
		{
			_Ambiguous = false;

			// Linear speed needs a diameter, and non-linear speed expects none; breaking either
			// rule flags the diameter.
			if (_MachineNode.SpeedIsLinear)
				_Ambiguous = (_Point.DIAMETER_METRES == null || _Point.DIAMETER_METRES == 0.0) ? true : false;
			else
				_Ambiguous = (_Point.DIAMETER_METRES != null && _Point.DIAMETER_METRES > 0.0) ? true : false;

			if (_Ambiguous)
			{
				_AmbiguousField = AmbiguousField.Diameter;
			}

			// A missing or zero multiplier flags Tach on top of any diameter flag.
			if (_Point.POINT_MULTIPLIER == null || _Point.POINT_MULTIPLIER == 0.0)
			{
				_Ambiguous = true;
				_AmbiguousField |= AmbiguousField.Tach;
			}

			string[] arrayofSESpeed = _seSpeedCollection.Split(',');
			double calculatedRpm = CalcPointSpeed();
			// Entries are trimmed and compared with the whole-number calculated speed. Zero and
			// non-numeric entries are ignored, and the first mismatch flags DefaultSESpeed and
			// ends the check.
			for (int n = 0; n < arrayofSESpeed.Length; n++)
			{
				string strSpeed = arrayofSESpeed[n].Trim();
				if ((RPMUpgradeDialog.IsNumeric(strSpeed))
					&& (strSpeed != @"0")
					&& (Convert.ToDouble(strSpeed) != calculatedRpm))
				{
					_Ambiguous = true;
					_AmbiguousField |= AmbiguousField.DefaultSESpeed;

					return;
				}
			}//for
		}

		public Point GetPoint()
		{
			return _Point;
		}

		public void SetPoint(Point value)
		{
			_Point = value;
		}

		public bool GetIsModified()
		{
			return _IsModified;
		}

		public void SetIsModified(bool value)
		{
			// The node is written only when its flag differs, so a change on any point marks the
			// whole machine node.
			if (_MachineNode.IsModified != value)
				_MachineNode.IsModified = value;

			_IsModified = value;
		}


	}
}
