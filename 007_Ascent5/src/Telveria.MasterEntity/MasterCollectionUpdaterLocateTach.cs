using Telveria.Ascent.DAL;
using Telveria.Common.INI;
using System.Data.Objects.DataClasses;
using System.Data.Objects;
using System.Linq;
using Telveria.Ascent.UI;
using Telveria.Common.Language;

namespace Telveria.MasterEntity
{
    public partial class MasterCollectionUpdater
    {
        private ONLINE_TACH LocateTach(int tachID, int targetSN, MyXmlNode reportNode)
        {
            //first, look in the collection of tachos
            ONLINE_TACH x = null;
            int i, cnt;
            cnt = _Collection.OnlineTachs.Count;
            for (i = 0; i < cnt; i++)
            {
                if (_Collection.OnlineTachs[i].ONLINE_TACH_ID == tachID)
                {
                    x = _Collection.OnlineTachs[i];
                    break;
                }
            }
            if (x != null)
            {
                //if we found the entry in our collection list,
                //we need to look it up in the DB to see if it
                //should be updated or added
                int key1 = x.TACH_NUMBER.Value;

                ONLINE_TACH z =
                (from s in _DALIF.DAL.ONLINE_TACH
                 where s.VB.VB_SERIAL_NUMBER == targetSN && s.TACH_NUMBER == key1
                 select s).FirstOrDefault<ONLINE_TACH>();

                if (z != null)
                {
                    _UpdatedItems.Add(z);
                    return z;
                }
            }

            //if we are still here, we have passed in an invalid collection...
            x = new ONLINE_TACH();
            x.ONLINE_TACH_ID = (int)tachID;
            x.DESCRIPTION = "unknown";

            reportNode = ReportMissing(reportNode, x);

            return null;
        }

        private void Setup()
        {
        }

        private static int[] _SupportedDBVersions =
            {      208, 212,
                        237, 241, 242, 243, 244, 245, 246, 247, 248
           };

    }

}
