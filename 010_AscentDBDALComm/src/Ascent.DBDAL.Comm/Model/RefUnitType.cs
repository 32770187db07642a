/*
 * Describes a reference unit type and gives a short label for its code.
 */
using System;

namespace Telveria.Ascent.DBDAL.Common.Model
{
    public class RefUnitType
    {
        public int TypeCode { get; set; }//TYPE_CODE SMALLINT NOT NULL,
        public string Name { get; set; }//TYPE_NAME VARCHAR(50), Acceleration
        public string PhysicsDescription { get; set; }//PHYS_DESC VARCHAR(80),

        /// <summary>
        /// Maps TypeCode 10 to "Disp", 21 to "Acc" and 16 to "Vel", and anything else to "unknown".
        /// The setter discards its value, so ShowName always follows TypeCode.
        /// </summary>
        public string ShowName
        {
            get
            {
                string showName = "unknown";
                switch (this.TypeCode)
                {
                    case 10:
                        return "Disp";
                    case 21:
                        return "Acc";
                    case 16:
                        return "Vel";
                    default:
                        return showName;
                }
            }
            set
            {

            }
        }
    }
}
