/*
 * Adds IsAttached, an extension on ObjectContext that reports whether the context's
 * ObjectStateManager tracks the given entity in any state other than Detached.
 */
using System;
using System.Diagnostics;

namespace Garratix.BusinessLogic.Data
{
    public static class Extensions
    {
        public static bool IsAttached(this System.Data.Objects.ObjectContext context, System.Object entity)
        {
            if (entity == null)
            {

                throw new ArgumentNullException("entity");
            }

            // A null entity throws before the lookup. Any exception inside the try, such as
            // GetObjectStateEntry finding no entry or a null context, is written to Debug output
            // and yields false.
            try
            {
                System.Data.Objects.ObjectStateEntry entry = context.ObjectStateManager.GetObjectStateEntry(entity);
                return (entry.State != System.Data.EntityState.Detached);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
            return false;
        }


    }


}
