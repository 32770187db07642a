/*
 * Holds the device's display and feature setup: release mode, measurement units, sound, backlight
 * and LCD levels, idle sleep and power-down, time zone, date format and sync, and balance display
 * options. decode reads thirteen values from a SlipStream and encode writes them in the same
 * order: a bool, ten Int32 values, a bool, then one more Int32. Enum fields travel as Int32 and
 * are cast back without checking that the number names a member. ToString lists every field, and
 * the properties read or replace each one with no range checks.
 */
using System;
using Telveria.Common.IO;
using Telveria.Common.Defines;

namespace Telveria.Protocol.VBPC
{
    /// <summary>
    /// Display and feature setup.
    /// </summary>
    [VBPCType(VBPCType.vbXUISetup)]
    public class VBPCvbXUISetup : VBPCEntity
    {
        // Release Mode (disables all setup functions from the user)
        private bool releaseMode = false;

        // Measurement Units (English vs. Metric)
        private GraphUnits measurementUnit = 0;

        // Key Sound On/Off
        private int sound = 0;

        // Backlight Power On/Off
        private int backlightPower = 0;

        // LCD Level Percentage, 0-100
        private int lcdLevel = 0;

        // Backlight level UNUSED
        private int backlight = 0;

        // Sleep when idle (0 disables, else minutes of idle time)
        private int sleepMode = 0;

        // Power down when idle
        private int powerDown = 0;

        // Time zone
        private VBPCTimeZoneID timeZone = (VBPCTimeZoneID)VBPCTimeZoneID.Hawaii;

        // Date format
        private DateFormat dateFormat = 0;

        // Ascent time sync
        private AscentTimeSyn dateSync = 0;

        // display balance in horizontal = true or vertical = false orientaion
        private bool balanceOrientation = false;

        // filter the balance output to squelch value changes
        private BalanceFilter balanceFilter = 0;

        /// <summary>
        /// Prints every field in declaration order, including the backlight level that the field
        /// comment marks as unused.
        /// </summary>
        public override string ToString()
        {
            return
                "ReleaseMode-" + releaseMode + ", " +
                "MeasurementUnit-" + measurementUnit + ", " +
                "Sound-" + sound + ", " +
                "BackLightPower-" + backlightPower + ", " +
                "LCDLevel-" + lcdLevel + ", " +
                "Backlight-" + backlight + ", " +
                "SleepMode-" + sleepMode + ", " +
                "PowerDown-" + powerDown + ", " +
                "TimeZone-" + timeZone + ", " +
                "DateFormat-" + dateFormat + ", " +
                "DateSync-" + dateSync + ", " +
                "BalanceOrientation-" + balanceOrientation + ", " +
                "BalanceFilter-" + balanceFilter + ".";
        }

        /// <summary>
        /// Reads strictly by position, with the two bools first and twelfth. Inserting a field
        /// anywhere shifts every later value unless encode changes at the same point.
        /// </summary>
        public override bool decode(SlipStream data, UInt16 protocolID)
        {
            this.releaseMode = data.deserializeBool();
            // Enum casts accept any Int32, so unknown numbers are kept rather than rejected.
            this.measurementUnit = (GraphUnits)data.deserializeInt32();
            this.sound = data.deserializeInt32();
            this.backlightPower = data.deserializeInt32();
            this.lcdLevel = data.deserializeInt32();
            this.backlight = data.deserializeInt32();
            this.sleepMode = data.deserializeInt32();
            this.powerDown = data.deserializeInt32();
            this.timeZone = (VBPCTimeZoneID)data.deserializeInt32();
            this.dateFormat = (DateFormat)data.deserializeInt32();
            this.dateSync = (AscentTimeSyn)data.deserializeInt32();
            this.balanceOrientation = data.deserializeBool();
            this.balanceFilter = (BalanceFilter)data.deserializeInt32();

            return true;
        }

        /// <summary>
        /// Enum fields are cast to int so that each is written with the same Int32 width that
        /// decode reads.
        /// </summary>
        public override bool encode(ref SlipStream data, UInt16 protocolID)
        {
            data.append(this.releaseMode);
            data.append((int)this.measurementUnit);
            data.append(this.sound);
            data.append(this.backlightPower);
            data.append(this.lcdLevel);
            data.append(this.backlight);
            data.append(this.sleepMode);
            data.append(this.powerDown);
            data.append((int)this.timeZone);
            data.append((int)this.dateFormat);
            data.append((int)this.dateSync);
            // The orientation flag is written between two Int32 values to match its twelfth
            // position in decode.
            data.append(this.balanceOrientation);
            data.append((int)this.balanceFilter);

            return true;
        }

        public bool ReleaseMode { get { return releaseMode; } set { releaseMode = value; } }
        public GraphUnits MeasurementUnit { get { return measurementUnit; } set { measurementUnit = value; } }
        public int Sound { get { return sound; } set { sound = value; } }
        public int BackLightPower { get { return backlightPower; } set { backlightPower = value; } }
        /// <summary>
        /// The setter stores any int; the 0-100 range noted on the field is not enforced here.
        /// </summary>
        public int LCDLevel { get { return lcdLevel; } set { lcdLevel = value; } }
        public int Backlight { get { return backlight; } set { backlight = value; } }
        public int SleepMode { get { return sleepMode; } set { sleepMode = value; } }
        public int PowerDown { get { return powerDown; } set { powerDown = value; } }
        public VBPCTimeZoneID TimeZone { get { return timeZone; } set { timeZone = value; } }
        public DateFormat DateFormat { get { return dateFormat; } set { dateFormat = value; } }
        public AscentTimeSyn DateSync { get { return dateSync; } set { dateSync = value; } }
        public bool BalanceOrientation { get { return balanceOrientation; } set { balanceOrientation = value; } }
        public BalanceFilter BalanceFilter { get { return balanceFilter; } set { balanceFilter = value; } }
    }
}
