/*
 * Plain value types shared by the COM-facing code: keys that locate a point or machine by site,
 * profile and number, alarm severity levels, list sort choices, RPM unit settings, and flags for
 * ambiguous fields.
 */
using System;

namespace Telveria.MasterEntity.ComIF
{
    public struct PointID
    {
        public int VBPROFILE_SITE;
        public int VBPROFILE_ID;
        public int POINT_NUMBER;
        public int MACHINE_NUMBER;
    }

    public struct MachineID
    {
        public int VBPROFILE_SITE;
        public int VBPROFILE_ID;
        public int MACHINE_NUMBER;
    }
    
    public enum AlarmLevel
    {
        NOT_ASSIGNED = -1,
        OK = 0,
        WARNING = 2,
        ALERT = 5,
        DANGER = 8,
        INOPERATIVE = 11
    }

    public enum SortType
    {
        None = 0,
        Alarm,
        Alpha,
        Machine
    }

    public struct RPMSystems
    {
        public string LinearSpeedUnit;
        public double LinearSpeedMFR;
        public string RollerDiameterUnit;
        public double RollerDiameterMFR;
        public int CurrentSite;
        public int CurrentProfile;
        public SortType SortType;
    }

    /// <summary>
    /// Each member is a separate bit, so members combine with OR; for example Diameter | Tach is
    /// 0x06.
    /// </summary>
    [FlagsAttribute]
    public enum AmbiguousField
    {
        DefaultSESpeed = 0x01,
        Diameter = 0x02,
        Tach = 0x04
    }
}
