using System;
using System.Collections.Generic;
using Telveria.Ascent.DAL;
using System.Data.Objects.DataClasses;
using Telveria.Ascent.UI;

namespace Telveria.MasterEntity
{
    [Serializable]
    public class MEOnlineCollectionList
    {
        // Each of the items in here should be added as a 'new object'
        // so they should have no 'state' - i.e. they are NOT attached to any context

        public string ServiceVersion;
        public int DatabaseVersion;
        public int OnlineSN;
        public string Description;
        public string Address;
        public List<VB> vb = new List<VB>();
        public List<VB_ONLINE_CAPS> vbCaps = new List<VB_ONLINE_CAPS>();
    }
}
