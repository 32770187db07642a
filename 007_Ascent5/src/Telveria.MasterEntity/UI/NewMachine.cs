using Telveria.Ascent.DAL;

namespace Telveria.MasterEntity.UI
{
    /// <summary>
    /// A machine to be made in a folder of a site (FormNewMachine), to which the template is then applied (FormImportTemplate).
    /// </summary>
    public class NewMachine
    {
        public SITE Site { get; set; }
        public VBPROFILE Folder { get; set; }
        public string MachineName { get; set; }
    }
}
