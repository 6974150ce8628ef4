// Stands in for the T4MVC runtime (the T4MVC.Extensions library and the shared part of T4MVC.cs): the result
// interface of the T4MVC action results, reading it back from an ActionResult, adding an action's arguments to
// its route values, and the Dummy that selects the T4MVC constructor of a controller.
using System;
using System.Web.Routing;

namespace System.Web.Mvc
{
    /// <summary>
    /// An action result that only carries the route of an action.
    /// </summary>
    public interface IT4MVCActionResult
    {
        RouteValueDictionary RouteValueDictionary { get; }
    }

    public static class T4Extensions
    {
        /// <summary>
        /// The route of a result that a T4MVC controller's action gave back; any other result is a mistake of the caller.
        /// </summary>
        public static IT4MVCActionResult GetT4MVCResult(this ActionResult result)
        {
            var t4MvcResult = result as IT4MVCActionResult;
            if (t4MvcResult == null)
                throw new InvalidOperationException("T4MVC was called incorrectly: the result is not the route of a T4MVC action.");
            return t4MvcResult;
        }
    }

    public static class ModelUnbinderHelpers
    {
        /// <summary>
        /// Adds an action argument to the route values: simple values as they are, null arguments not at all.
        /// </summary>
        public static void AddRouteValues(RouteValueDictionary routeValues, string routeName, object routeValue)
        {
            if (routeValue != null)
                routeValues[routeName] = routeValue;
        }
    }
}

namespace T4MVC
{
    /// <summary>
    /// The argument that selects a controller's T4MVC constructor.
    /// </summary>
    public class Dummy
    {
        private Dummy() { }

        public static readonly Dummy Instance = new Dummy();
    }
}
