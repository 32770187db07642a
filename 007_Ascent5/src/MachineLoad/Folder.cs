/*
 * Plain holder for a folder's name, ID and the machine nodes it groups.
 */
using System.Collections.Generic;
using System.Windows.Controls;

namespace Telveria.MasterEntity.ComIF
{
    public class Folder
    {
        public string Name { get; set; }

        public string ID { get; set; }
    
        public List<MachineNode> Machines { get; set; }
    }
}
