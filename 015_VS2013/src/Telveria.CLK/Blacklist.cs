/*
 * BlacklistedPair is an immutable MAC and CLK pair, with both values set in the constructor and
 * exposed through read-only properties. BlackList keeps a static list of these pairs behind a
 * private Load step. IsMACBlacklisted takes a MAC and a CLK together.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using Telveria.CLK.Properties;
using AKSHASP;
using System.Management;
namespace Telveria.CLK
{
	public class BlacklistedPair
	{
	    public string MAC
	    {
	        get
	        {
	            return mac;
	        }
	    }
	    public string CLK
	    {
	        get
	        {
	            return clk;
	        }
	    }
	    string mac;
	    string clk;
		public BlacklistedPair(string mac, string clk)
		{
			this.mac = mac;
			this.clk = clk;
		}
	}
	public static class BlackList
	{
	    static List<BlacklistedPair> pairs;
		static void Load()
		{
        }
        public static bool IsMACBlacklisted(string MAC, string CLK)
        {
            return true;
        }
    }
} //END BlackList Class
