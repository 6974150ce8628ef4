/*
 * Paging settings that default to the first page with nine items.
 */
using System.Web;

namespace Garratix.BusinessLogic.ActionPlans
{
    public class PaginationParameters
    {
        public int PageNumber { get; set; } = 1;
        public int PageSize { get; set; } = 9;
    }
}
