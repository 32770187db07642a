using System.Linq;
using Telveria.Ascent.DBDAL.Common;
using Xunit;

namespace Telveria.Tests.DAL
{
    public class FBDatabaseTests
    {
        [Fact]
        public void Open_reads_the_asset_tree()
        {
            string path = TestDatabase.Create("fbdatabase");
            TestDatabase.Execute(path, "INSERT INTO SITE (SITE_CODE, SITE_NAME) VALUES (1, 'Plant');");
            using (FBDatabase db = new FBDatabase(TestDatabase.Host, path))
            {
                Assert.Equal(248, db.DBVersion);
                Assert.Equal("Plant", db.GetAllSites().Single().Name);
            }
        }
    }
}
