/*
 * Holds one profile entry for display; ToString returns Name, so a control that lists these
 * objects shows the name.
 */
using Telveria.ReportingFramework.View;

namespace Telveria.ReportingFramework.ViewModels
{
    public class ProfileViewModel
    {
        public int Site { get; set; }
        public int Profile { get; set; }
        public string Name { get; set; }
        public string ReportId { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
