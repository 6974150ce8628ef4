/*
 * Wraps one page of items with its page number, page size and a derived page count that tells
 * whether earlier or later pages exist.
 */
using System; 
using System.Collections.Generic; 
using System.Web;
using System.Data.Entity;


namespace Garratix.BusinessLogic.App
{
    public class PaginatedList<T>
    {
        public List<T> Items { get; set; }
        public int PageNumber { get; private set; }
        public int PageSize { get; private set; }
        public int TotalPages { get; private set; }
        public bool HasPreviousPage => PageNumber > 1;
        public bool HasNextPage => PageNumber < TotalPages;

        public PaginatedList(List<T> items, int pageIndex, int totalRecordsCount,int pageSize = 10)
        {
            Items = items;
            PageNumber = pageIndex;
            PageSize = pageSize;
            // Rounds up so a partial last page counts: 25 records at size 10 give 3 pages, while
            // zero records give 0, which is raised to 1 below so an empty list still reports one
            // page.
            TotalPages = (int)Math.Ceiling(totalRecordsCount / (double)PageSize);
            if (TotalPages < 1)
            {
                TotalPages = 1;
            }
        }

    }
}
