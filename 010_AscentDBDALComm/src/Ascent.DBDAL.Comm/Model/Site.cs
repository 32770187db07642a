/*
 * Pairs a site's numeric ID with its name.
 */
namespace Telveria.Ascent.DBDAL.Common.Model
{
    public class Site
    {
        public int ID { get; set; }//DSID
        public string Name { get; set; }//DBNAME
    }
}
