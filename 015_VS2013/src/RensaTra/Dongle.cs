/*
 * Describes the layout of a license dongle's data block as annotated fields. Each public field of
 * Dongle carries one Description label and one or more VersionRangeBytePosition attributes giving
 * its byte offset and length, tied to a dongle version range. Most fields take two-byte slots from
 * offset 0 to 26. Offset 12 is reused: it holds update license days up to 5.3 and the application
 * list from 6.0. Dongle also offers block read, write and wipe operations, plus static CheckHasp
 * and GetID queries.
 */
using System;
using System.Collections.Generic;
using Telveria.Common;
using Telveria.CLK;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;
using AKSHASP;
using Telveria.CLK.Properties;
using System.Management;


#pragma warning disable 0414

#pragma warning disable 0219
#pragma warning disable 0660
#pragma warning disable 0661

namespace RensaTra
{
    /// <summary>
    /// AllowMultiple is true, so one field can carry several placements, one per version range, as
    /// Instrument_list does.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class VersionRangeBytePosition : Attribute
    {
        public Version Min_Version;
        public Version Max_Version;
        public int start_index;
        public int length;
        public VersionRangeBytePosition(string min_version, string max_version, int start_index, int length)
        {
            
        }
    }

    /// <summary>
    /// AllowMultiple is false, so each field has at most one display label.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class Description:Attribute
    {
        public string Desc;
        public Description(string s)
        {
            
        }
	}

	public class Dongle
	{
	    /// <summary>
	    /// Together with the minor constant this gives version 6.0, the same value used as the
	    /// minimum on Application_list, CLK and the later Instrument_list placement.
	    /// </summary>
	    public const int  LastestDongleVersion_Major = 6;
	    public const int LastestDongleVersion_Minor = 0;
	    static int lastStatus = 0;
	    static int lastError = 0;
	    static int accessCode1 = 7325;
	    static int accessCode2 = 18413;
	    /// <summary>
	    /// Held as System.Version, the same type as the attributes' Min_Version and Max_Version
	    /// fields.
	    /// </summary>
	    public Version DongleVersion;
	    [Description("Version High")]
	    [VersionRangeBytePosition("", "", 0, 2)]
	    public string Version_high;

	    [Description("Version Low")] 
	    [VersionRangeBytePosition("", "", 2, 2)] 
	    public string Version_low;

	    [Description("Ascent Level")]
	    [VersionRangeBytePosition("", "", 4, 2)]
	    public Telveria.Common.Defines.AscentLevel Ascent_level;

	    [Description("License Start Date")]
	    [VersionRangeBytePosition("", "", 6, 2)]
	    public DateTime License_start_date;

	    [Description("Total License Days")]
	    [VersionRangeBytePosition("", "", 8, 2)]
	    public int Total_license_days;

	    [Description("Feature License Days")]
	    [VersionRangeBytePosition("", "", 10, 2)]
	    public int Feature_license_days;

	    /// <summary>
	    /// Shares offset 12 with Application_list but is bounded above by 5.3, so the two
	    /// placements belong to different layouts.
	    /// </summary>
	    [Description("Update License Days")]
	    [VersionRangeBytePosition("", "5.3", 12, 2)]
	    public int Update_license_days;

	    /// <summary>
	    /// Takes over offset 12 from 6.0, the slot that Update_license_days occupies up to 5.3.
	    /// </summary>
	    [Description("Application List")]
	    [VersionRangeBytePosition("6.0", "", 12, 2)]
	    public List<Telveria.Common.Defines.ApplicationType> Application_list;

	    [Description("Feature Set 1")]
	    [VersionRangeBytePosition("", "", 14, 2)]
	    public BinaryString Feature_set_1;

	    /// <summary>
	    /// Feature sets 2 and 3 carry a 5.0 minimum, while set 1 at offset 14 carries no version
	    /// bound string.
	    /// </summary>
	    [Description("Feature Set 2")]
	    [VersionRangeBytePosition("5.0", "", 16, 2)]
	    public BinaryString Feature_set_2;

	    [Description("Feature Set 3")]
	    [VersionRangeBytePosition("5.0", "", 18, 2)]
	    public BinaryString Feature_set_3;


	    /// <summary>
	    /// The run of two-byte count slots continues at 20, 22, 24 and 26, ending before the CLK
	    /// field at 28.
	    /// </summary>
	    [Description("Max Simul Users")]
	    [VersionRangeBytePosition("", "", 20, 2)]
	    public int Max_simul_users;

	    [Description("Datadog Licenses")]
	    [VersionRangeBytePosition("", "", 22, 2)]
	    public int Data_dog_licenses;

	    [Description("VBSeries Licenses")]
	    [VersionRangeBytePosition("", "", 24, 2)]
	    public int VB_series_licenses;

	    [Description("VBOnline Licenses")]
	    [VersionRangeBytePosition("", "", 26, 2)]
	    public int VB_online_licenses;

	    /// <summary>
	    /// The only fixed slot wider than two bytes: 11 bytes from 28, ending at 28 + 11 = 39.
	    /// </summary>
	    [Description("CLK")]
	    [VersionRangeBytePosition("6.0", "", 28, 11)]
	    public string CLK;

	    /// <summary>
	    /// Two placements: from 6.0 it starts at 29 + 10 = 39, right after CLK; up to 5.3 it starts
	    /// at 28, the offset CLK takes in later layouts.
	    /// </summary>
	    [Description("Instrument List")]
	    [VersionRangeBytePosition("6.0", "", 29 + 10, -1)]
	    [VersionRangeBytePosition("", "5.3", 28, -1)]
	    public List<string> Instrument_list;


        public Dongle()
        {
            
        }
        public string ReadBlock()
        {
            return null;
        }
        public void WriteBlock()
        {
        }
        public void WipeDongle()
        {
        }
        public static bool CheckHasp()
        {
            return false;
        }
        public static string GetID()
        {
            return null;
        }
	}
} //END Dongle Class
