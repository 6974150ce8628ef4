/*
 * Three response envelopes for API results: one with string data, one generic, and one paginated
 * list.
 */
namespace Garratix.Web.API.DTO
{
    public class JsonResponse
    {
        public string Data { get; set; }
        public string Message { get; set; }
        public bool Success { get; set; }
        public bool HasPermission { get; set; }
        /// <summary>
        /// Starts as true, so a response shows an active user unless code sets it to false.
        /// </summary>
        public bool UserStatus { get; set; } = true; 
    }

    public class JsonResponse<T>
    {
        public T Data { get; set; }
        public string Message { get; set; }
        public bool Success { get; set; }
        public bool HasPermission { get; set; }
        /// <summary>
        /// A count of items, separate from Data. A caller can set it, for example, to the full
        /// total while Data holds only one page.
        /// </summary>
        public int TotalCount { get; set; }
        public bool UserStatus { get; set; } = true;
    }
    public class JsonPaginationResponse<T>
    {
        public System.Collections.Generic.List<T> Data { get; set; }
        public string Message { get; set; }
        public bool Success { get; set; }
        public int TotalPages { get; set; }
        /// <summary>
        /// Starts at page 1 with 10 items per page when no values are assigned.
        /// </summary>
        public int PageNumber { get; set; } = 1;
        public int PageSize { get; set; } = 10;
    }
}
