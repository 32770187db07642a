/*
 * Exposes message text for an integer error code through the static Item method, backed by a
 * shared static Hashtable field.
 */
using System.Collections;
using Telveria.CLK.Properties;

namespace RensaTra
{
    public class Helper
    {
        static Hashtable errorMessages = null;
        public Helper()
        {
        }

        protected static void Init()
		{
		}
		
		public static string Item(int error)
		{
			return null;
		}
	}
} //END Helper Class
