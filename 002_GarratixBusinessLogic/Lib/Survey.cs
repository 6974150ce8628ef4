using System.Collections.Generic;
using System.Linq;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Infrastructure;

namespace Garratix.BusinessLogic.Lib
{
    /// <summary>
    /// Builds the SQL scaffolding that narrows survey forms to those that apply to one doctor. It
    /// loads the doctor by entityObjectId, then opens one nested "FormID IN (" filter per location,
    /// skill, grade and Hamayesh record, appending a matching ")" each time. Because the filters
    /// nest, a form survives only if it passes every level. The caller receives the open prefix and
    /// the closing parentheses separately and must place its own inner FormID query between them.
    /// </summary>
    public static class Survey
    {
        public static string[] GetSelectFormQuestion(int entityId, int entityObjectId)
        {

            Doctor currentDoctor = IoC.Resolve<IDoctorService>().GetDoctorById(entityObjectId);

            string sql = "";

            string sqlFormId = "";

            string LocationIds = "";

            // Builds a leading-comma list: IDs 4 and 9 give ",4,9", which the Substring(1) below
            // trims to "4,9" for the service lookup.
            for (int i = 0; i < currentDoctor.NpDoctorAddresses.Count; i++)
            {
                LocationIds += "," + currentDoctor.NpDoctorAddresses.ElementAt(i).LocationID.ToString();
            }

            string SkillIds = "";

            for (int i = 0; i < currentDoctor.NpDoctorSkills.Count; i++)
            {
                SkillIds += "," + currentDoctor.NpDoctorSkills.ElementAt(i).SkillID.ToString();
            }

            // Outermost wrapper; each opened IN gets exactly one ")" added to sqlFormId, keeping
            // the parentheses balanced.
            sql += ("SELECT DISTINCT FormID FROM Tbl_FormEntity WHERE FormID IN (");
            sqlFormId += ")";

            //بخش اول تنظیم فرمهای مرتبط با محل

            if (LocationIds != "")
            {

                LocationIds = LocationIds.Substring(1);

                List<Location> LocationsList = IoC.Resolve<IDoctorService>().GetAllLocationsByIds(LocationIds);

                if (LocationsList.Count > 0)
                {
                    foreach (Location loc in LocationsList)
                    {
                        // A form passes if it has no dimension split, or if it is split by
                        // location (type 1) and this location's TreeCode starts with the linked
                        // location's TreeCode, so forms on an ancestor location also match; single
                        // quotes are doubled so the value stays one SQL literal.
                        sql += ("SELECT DISTINCT FormID FROM Tbl_FormEntity LEFT OUTER JOIN Tbl_Location ON Tbl_FormEntity.ID1=Tbl_Location.LocationID WHERE Tbl_FormEntity.EntityID=" + entityId + " AND ((Tbl_FormEntity.SepDimensionType IS NULL) OR (Tbl_FormEntity.SepDimensionType=1 AND '" + (loc.TreeCode ?? "").Replace("'", "''") + "' LIKE Tbl_Location.TreeCode + '%')) AND FormID IN (");
                        sqlFormId += ")";
                    }
                }
                else
                {
                    // When none of the IDs resolve to locations, only forms with no dimension
                    // split pass this level.
                    sql += ("SELECT DISTINCT FormID FROM Tbl_FormEntity WHERE Tbl_FormEntity.EntityID=" + entityId + " AND Tbl_FormEntity.SepDimensionType IS NULL AND FormID IN (");
                    sqlFormId += ")";
                }
            }

            //بخش دوم تنظیم فرمهای مرتبط با مهارت
            if (SkillIds != "")
            {
                SkillIds = SkillIds.Substring(1);
                List<Skill> SkillsList = IoC.Resolve<IDoctorService>().GetAllSkillsByIds(SkillIds);
                if (SkillsList.Count > 0)
                {
                    foreach (Skill skl in SkillsList)
                    {
                        // Uses the same prefix match as locations, with skill tree codes and
                        // dimension type 2.
                        sql += ("SELECT DISTINCT FormID FROM Tbl_FormEntity LEFT OUTER JOIN Tbl_Skill ON Tbl_FormEntity.ID1=Tbl_Skill.SkillID WHERE Tbl_FormEntity.EntityID=" + entityId + " AND ((Tbl_FormEntity.SepDimensionType IS NULL) OR (Tbl_FormEntity.SepDimensionType=2 AND '" + (skl.TreeCode ?? "").Replace("'", "''") + "' LIKE Tbl_Skill.TreeCode + '%')) AND FormID IN (");
                        sqlFormId += ")";
                    }
                }
                else
                {
                    sql += ("SELECT DISTINCT FormID FROM Tbl_FormEntity WHERE Tbl_FormEntity.EntityID=" + entityId + " AND Tbl_FormEntity.SepDimensionType IS NULL AND FormID IN (");
                    sqlFormId += ")";
                }
            }

            //بخش سوم تنظیم فرمهای مرتبط با درجه
            if (currentDoctor.NpGrade != null)
            {
                // Grade uses an exact ID match with dimension type 3 instead of a tree prefix, and
                // only when the doctor has a grade object.
                sql += ("SELECT DISTINCT FormID FROM Tbl_FormEntity LEFT OUTER JOIN Tbl_Grade ON Tbl_FormEntity.ID1=Tbl_Grade.GradeID WHERE Tbl_FormEntity.EntityID=" + entityId + " AND ((Tbl_FormEntity.SepDimensionType IS NULL) OR (Tbl_FormEntity.SepDimensionType=3 AND Tbl_FormEntity.ID1 = " + currentDoctor.GradeID.ToString() + " )) AND FormID IN (");
                sqlFormId += ")";
            }

            //بخش چهارم تنظیم فرمهای مرتبط با  همایش
            for (int i = 0; i < currentDoctor.NpDoctorHamayeshs.Count; i++)
            {
                // Adds one level per Hamayesh record with an exact match on dimension type 6; with
                // no records, no level is added.
                sql += ("SELECT DISTINCT FormID FROM Tbl_FormEntity LEFT OUTER JOIN Tbl_Hamayesh ON Tbl_FormEntity.ID1=Tbl_Hamayesh.HamayeshID WHERE Tbl_FormEntity.EntityID=" + entityId + " AND (Tbl_FormEntity.SepDimensionType IS NULL  OR (Tbl_FormEntity.SepDimensionType=6 AND Tbl_FormEntity.ID1 = " + currentDoctor.NpDoctorHamayeshs.ElementAt(i).HamayeshId.ToString() + " )) AND FormID IN (");
                sqlFormId += ")";
            }
            // Index 0 is the open query and index 1 holds the matching closing parentheses.
            string[] res = new string[2] { sql, sqlFormId };
            return res;
        }

    }

}
