/*
 * Lookup entity keyed by a nullable byte ID, so at most 256 distinct IDs fit. It names the entity
 * and exposes collections of action plans, dimension types, form answers and form links that point
 * to it.
 */
using Garratix.BusinessLogic.QGs;
using System.Collections.Generic;

namespace Garratix.BusinessLogic.Doctors
{
   public class Entity
    {
        public byte? EntityID { get; set; }
        public string Name { get; set; }
        public int? InsertEditDateID { get; set; }
        public int? InsertEditUserID { get; set; }
        public virtual ICollection<ActionPlan> NpActionPlans { get; set; }
        public virtual ICollection<EntitySepDimensionType> NpEntitySepDimensionTypes { get; set; }
        public virtual ICollection<FormAnswer> NpFormAnswers { get; set; }
        public virtual ICollection<FormEntity> NpFormEntitys { get; set; }
    }
}
