/*
 * Each method opens its own GarratixObjectContext on ConnectionString, runs one query against the
 * Definitions table, the Forosh/Pakhsh tables or a stored procedure, and materializes the result
 * before the context is disposed. No state is shared between calls beyond ConnectionString, and no
 * call order is required. Definitions form a tree, linked both by ParentDfnID and by a Path
 * string.
 */
using Garratix.BusinessLogic.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Garratix.BusinessLogic.Cmn
{
    public partial class CmnService : ICmnService
    {


        #region Definition

        public List<Definition> GetAllDefByParentIDDfnIDForForosh(int ForoshId, int ForoshDailyId)
        {
            using (var model = new GarratixObjectContext(ConnectionString))
            {
                // Concat keeps duplicates, so if ForoshId equals ForoshDailyId every matching row
                // is returned twice.
                var query = model.Definitions.Where(d => d.ParentDfnID == ForoshId && d.IsActive == true).OrderBy(d => d.ValNum1).Concat(model.Definitions.Where(f => f.ParentDfnID == ForoshDailyId && f.IsActive == true).OrderBy(f => f.ValNum1));
                // The final order comes from this outer sort over both groups combined, so the two
                // parents' rows interleave by ValNum1. Rows with equal ValNum1 have no defined
                // order.
                var query1 = query.OrderBy(x => x.ValNum1);
                return query1.ToList();
            }
        }

        public List<Definition> GetAllNotActiveDefByParentIDDfnID(int ForoshId, int ForoshDailyId)
        {
            using (var model = new GarratixObjectContext(ConnectionString))
            {
                // Despite the name, this returns active rows whose ValNum is 0. Union removes
                // duplicates, so passing the same ID twice yields each row once.
                var query1 = model.Definitions.Where(d => d.ParentDfnID == ForoshId && d.IsActive && d.ValNum == 0).Union(model.Definitions.Where(f => f.ParentDfnID == ForoshDailyId && f.IsActive && f.ValNum == 0));
                return query1.ToList();
            }
        }

        public Definition GetAllChildDefinitionByParentID(int childID)
        {
            using (var model = new GarratixObjectContext(ConnectionString))
            {
                // Matches on DfnID itself, not ParentDfnID, so at most the one row with that key
                // comes back.
                var query = (from d in model.Definitions where d.DfnID == childID select d);
                // Returns null when nothing matches and throws if more than one row has the DfnID.
                return query.SingleOrDefault();
            }
        }

        public List<Definition> GetAllDefinition()
        {
            using (var model = new GarratixObjectContext(ConnectionString))
            {
                var query = from s in model.Definitions select s;
                // ToList runs the query while the context is still open; a deferred query returned
                // past the using block would fail on enumeration.
                var list = query.ToList();
                return list;
            }
        }

        public List<Definition> GetAllChildDefinitionByPath(string path)
        {
            using (var model = new GarratixObjectContext(ConnectionString))
            {
                // Contains is a substring test, so it matches any Path containing path anywhere
                // and excludes only the node itself. For path "1/2", this matches "1/2/5" and also
                // "1/23".
                var query = (from s in model.Definitions where s.Path.Contains(path) && !s.Path.Equals(path) select s);
                return query.ToList();
            }
        }

        public List<Definition> GetAllChildDefinitionByID(int parentID)
        {
            using (var model = new GarratixObjectContext(ConnectionString))
            {
                var query = model.Definitions.Where(d => d.ParentDfnID == parentID);
                return query.ToList();
            }
        }

        public List<Definition> GetAllChildDefinitionByIDOrderVal1(int parentID)
        {
            using (var model = new GarratixObjectContext(ConnectionString))
            {
                var query = model.Definitions.Where(d => d.ParentDfnID == parentID).OrderBy(d => d.ValNum1);
                return query.ToList();
            }
        }

        public List<Definition> GetAllChildDefinitionByPath1Level(string path)
        {
            using (var model = new GarratixObjectContext(ConnectionString))
            {
                var query = model.Definitions.Where(d => d.Path.Contains(path));
                // Narrows the substring matches to direct children of the first node whose Path
                // equals path exactly. This makes the result one level deep.
                var query1 = query.Where(sd => sd.ParentDfnID == model.Definitions.Where(p => p.Path == path).FirstOrDefault().DfnID);
                return query1.ToList();
            }
        }

        public Definition GetDefinitionById(int definitionId)
        {
            using (var model = new GarratixObjectContext(ConnectionString))
            {
                var query = from dfn in model.Definitions where dfn.DfnID == definitionId select dfn;
                // Returns null when no row has that DfnID.
                return query.FirstOrDefault();
            }
        }

        public Definition GetDefinitionByPath(string path)
        {
            using (var model = new GarratixObjectContext(ConnectionString))
            {
                var query = from dfn in model.Definitions where dfn.Path == path select dfn;
                return query.FirstOrDefault();
            }
        }



        #endregion

        #region Forosh

        public Foroshes.Forosh GetforoshByProductID(int productid, string code, int pakhshID)
        {
            using (var model = new GarratixObjectContext(ConnectionString))
            {
                // The inner join keeps only centre IDs whose Pakhsh row exists. The list is
                // materialized so the next query can use it in Contains.
                var pakhshMarkazIDList = (from c in model.Pakhshes join p in model.PakhshMarkazs on c.PakhshID equals p.PakhshID where p.PakhshID == pakhshID select p.PakhshMarkazID).ToList();

                // If pakhshID has no centres, the list is empty, no Forosh can match, and the
                // method returns null.
                var query = model.Foroshes.Where(c => (c.ProductID == productid)
                                                            && c.Code == code
                                                            && pakhshMarkazIDList.Contains(c.PakhshMarkazID));
                // There is no OrderBy, so when several rows match, which one is returned is not
                // defined.
                return query.FirstOrDefault();
            }
        }
        #endregion
        public LastDarokhaneProductStatusForVisit GetLastDarokhaneProductStatusForVisit(int NemaiandeID, int DarokhaneID, int? ProductID, int BrandID)
        {
            using (var model = new GarratixObjectContext(ConnectionString))
            {
                // The stored procedure takes DarokhaneID last, unlike this method's signature, so
                // argument order matters here.
                var lastDarokhaneProductStatusForVisit = model.SP_MW_GetLastDarokhaneProductStatusForVisit(NemaiandeID, ProductID, BrandID, DarokhaneID);
                return lastDarokhaneProductStatusForVisit.FirstOrDefault();
            }
        }
        public LastDoctorProductStatusForVisit GetLastDoctorProductStatusForVisit(int NemaiandeID, int DoctorID, int? ProductID, int BrandID)
        {
            using (var model = new GarratixObjectContext(ConnectionString))
            {
                // As in the pharmacy version, DoctorID is passed last to the procedure. Only the
                // first result row is kept.
                var lastDoctorProductStatusForVisit = model.SP_MW_GetLastDoctorProductStatusForVisit(NemaiandeID, ProductID, BrandID, DoctorID);
                return lastDoctorProductStatusForVisit.FirstOrDefault();
            }
        }
        public Definition GetDefinitionByPathAndValNum(string path, int valNum)
        {
            using (var model = new GarratixObjectContext(ConnectionString))
            {
                // Self-join in which d1 is the parent and d is its child; the cast makes the key
                // types comparable. For example, if the node at path has DfnID 7, a row with
                // ParentDfnID 7 and ValNum equal to valNum is returned.
                var query = from d in model.Definitions
                            join d1 in model.Definitions
                            on d.ParentDfnID equals (decimal?)d1.DfnID
                            where d1.Path == path && d.ValNum == valNum
                            select d;
                return query.FirstOrDefault();
                
            }
        }
    }
}
