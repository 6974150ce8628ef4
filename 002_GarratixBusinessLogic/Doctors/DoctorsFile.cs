/*
 * Lightweight entity with a counter, a name and an integer type code.
 */
using Garratix.BusinessLogic.Cmn;
using System;

namespace Garratix.BusinessLogic.Doctors
{
   public class DoctorsFile : BaseEntity
    {
        public int Counter { get; set; }
        public string Name { get; set; }
        public int Type { get; set; }
    }
}
