/*
 * Feature bundles a position code, name and description. Features keeps them in a static
 * dictionary keyed by string, offers Name and Description as per-key lookups, and uses Load as its
 * private setup step.
 */
using System.Collections.Generic;
namespace Telveria.CLK
{
	public struct Feature
	{
        public string POS;
        public string Name;
        public string Description;
        public Feature(string pos, string name, string desc)
		{
            POS = pos;
            Name = name;
            Description = desc;
		}
	}
	
	public static class Features
	{
	    static Dictionary<string, Feature> features;
	    
		static void Load()
		{
        }
		public static string Name(string key)
		{
			return null;
		}
		public static string Description(string key)
		{
			return null;
		}
	}
} //END Features Class
