/*
 * Holds a machine's site, profile, id, name, folder and tree node, and ToString returns Name so
 * list controls show it by name.
 */
using System.Windows.Forms;

namespace Telveria.ReportingFramework.ViewModels
{
    public class MachineViewModel
    {
        public int Site { get; set; }
        public int Profile { get; set; }
        public int MachineId { get; set; }
        public string Name { get; set; }
        public string FolderName { get; set; }
        public TreeNode MyNode { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
