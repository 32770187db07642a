using System.Linq;
using Telveria.OPCClient.AscentDAL;
using Xunit;

namespace Telveria.Tests.OPC
{
    // 002's AscentConnection: the small ORM over MEAS_LOCATION, SCHEDULE_ENTRY, REF_UNIT_TYPE, ENG_UNIT_TYPE, SENSOR
    public class AscentConnectionTests
    {
        [Fact]
        public void Reads_searches_loads_inserts_and_updates_rows()
        {
            string path = TestDatabase.Create("ascentconnection");
            TestDatabase.Execute(path, "INSERT INTO REF_UNIT_TYPE (RU_TYPE_CODE, PHYSICS_DESCR) VALUES (5, 'Temperature');"
                + "INSERT INTO ENG_UNIT_TYPE (EU_DB_SITE, EU_DB_ID, EU_TYPE_CODE, NAME, ABBREV, RU_TYPE_CODE, MULT_FACT_TO_REF, REFER_OFF_TO_REF) VALUES (0, 0, 5, 'Celsius', 'C', 5, 1, 0);"
                + "INSERT INTO ENG_UNIT_TYPE (EU_DB_SITE, EU_DB_ID, EU_TYPE_CODE, NAME, ABBREV, RU_TYPE_CODE, MULT_FACT_TO_REF, REFER_OFF_TO_REF) VALUES (0, 0, 6, 'Fahrenheit', 'F', 5, 1.8, 32);");
            using (AscentConnection db = new AscentConnection(TestDatabase.ConnectionString(path)))
            {
                Assert.Equal("Temperature", ((AscentDALRefUnitType)db.GetTable(Entity.RefUnitType).Single()).PhysicsDescr);
                Assert.Equal(new[] { "Celsius", "Fahrenheit" }, db.GetTable(Entity.EngUnitType).Cast<AscentDALEngUnitType>().Select(u => u.Name).OrderBy(n => n));

                AscentDALEngUnitType search = new AscentDALEngUnitType();
                search.Abbrev = "F";
                AscentDALEngUnitType found = (AscentDALEngUnitType)db.SearchTable(search).Single();
                Assert.Equal(new object[] { 6, 1.8, 32.0 }, new object[] { found.EUTypeCode, found.MultFactToRef, found.ReferOffToRef });

                AscentDALEngUnitType kelvin = new AscentDALEngUnitType(db);
                kelvin.EUDBSite = 0; kelvin.EUDBID = 0; kelvin.EUTypeCode = -1;
                kelvin.Name = "Kelvin"; kelvin.Abbrev = "K"; kelvin.RUTypeCode = 5; kelvin.MultFactToRef = 1; kelvin.ReferOffToRef = -273.15; kelvin.FormatStr = "%g";
                Assert.True(kelvin.SaveEntity());
                Assert.True(kelvin.SaveEntity()); // saved: nothing left to write

                AscentDALEngUnitType loaded = new AscentDALEngUnitType(db);
                loaded.Name = "Kelvin";
                Assert.True(loaded.LoadEntity());
                Assert.Equal(-273.15, loaded.ReferOffToRef);
                loaded.Abbrev = "degK";
                Assert.True(loaded.SaveEntity());

                AscentDALEngUnitType again = new AscentDALEngUnitType(db);
                again.Abbrev = "degK";
                Assert.True(again.LoadEntity());
                Assert.Equal(loaded.EUTypeCode, again.EUTypeCode);
                Assert.Equal(3, db.GetTable(Entity.EngUnitType).Count);
            }
        }
    }
}
