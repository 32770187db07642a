/*
 * Declares a DAL class whose three constructors pass their arguments unchanged to the
 * AscentDALNameHelper base and add nothing of their own.
 */
namespace Telveria.Ascent.DAL
{
    public class AscentDALIF : AscentDALNameHelper
    {
        public AscentDALIF(string connectionString, bool isConnectionString) : base(connectionString, isConnectionString)
        {
        }

        public AscentDALIF(string dbFile) : base(dbFile)
        {
        }

        public AscentDALIF(string dbFile, string username, string password) : base(dbFile, username, password)
        {
        }
    }
}
