/*
 * Picks a data-access layer from the settings' active type: Firebird builds a
 * FirebirdDatabaseLayer from the settings, and every other type returns null.
 */
namespace Telveria.ReportingFramework
{
    internal class DALFactory
    {
        #region Internal Methods

        internal static IDatabaseAccessLayer OpenDAL(IDALSettings settings)
        {
            eDALType dalType = settings.ActiveDAL;
            if (dalType == eDALType.DAL_Firebird)
                return new FirebirdDatabaseLayer(settings);
            return null;
        }

        #endregion
    }
}
