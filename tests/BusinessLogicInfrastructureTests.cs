using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.EntityClient;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Garratix.BusinessLogic.Caching;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Profile;
using Garratix.BusinessLogic.Rs;
using Garratix.Common;
using Garratix.Common.Xml;
using Xunit;

namespace Garratix.Tests
{
    public class BusinessLogicInfrastructureTests
    {
        [Fact]
        public void PagedListTakesThePageOfAllItemsOrKeepsThePageTheProcedureTook()
        {
            // The page index counts from zero: index 1 of size 2 skips two items and takes 3 and
            // 4.
            var all = new PagedList<int>(new List<int> { 1, 2, 3, 4, 5 }, 1, 2);
            Assert.Equal(new[] { 3, 4 }, all.ToArray());
            Assert.Equal(5, all.TotalCount);

            // Given a total, the list is taken as the page already cut, so 7 and 8 stay and
            // TotalCount is 40, not 2.
            var page = new PagedList<int>(new List<int> { 7, 8 }, 3, 2, 40);
            Assert.Equal(new[] { 7, 8 }, page.ToArray());
            Assert.Equal(40, page.TotalCount);
        }

        [Fact]
        public void StaticCacheRemovesTheKeysOfThePatternAndANullValue()
        {
            var cache = new AppStaticCache();
            cache.Add("Garratix.doctor.id-1", "d1");
            cache.Add("Garratix.doctor.id-2", "d2");
            cache.Add("Garratix.darokhane.id-1", "p1");

            // The pattern matches regardless of case: "DOCTOR." removes both doctor keys but not
            // the darokhane one.
            cache.RemoveByPattern("Garratix.DOCTOR.");
            Assert.Null(cache.Get("Garratix.doctor.id-1"));
            Assert.Null(cache.Get("Garratix.doctor.id-2"));
            Assert.Equal("p1", cache.Get("Garratix.darokhane.id-1"));

            // A second instance sees the same store: adding null under the key there makes Get on
            // the first instance give null.
            new AppStaticCache().Add("Garratix.darokhane.id-1", null);
            Assert.Null(cache.Get("Garratix.darokhane.id-1"));
        }

        [Fact]
        public void IniHelperReadsSectionsAndKeysAndForgetsTheTextReadBefore()
        {
            var old = "[Company]\nname=Old";
            IniHelper.ReadString(ref old);
            // This text starts with a byte-order mark and a ; comment line, uses CRLF and spaces
            // around =, and its last line holds more than one =.
            var text = "\uFEFF; licence\r\n[Company]\r\nname = Darou Co\r\n\r\n[ConnectionString]\r\nProductinfo=25\r\nLF7!eursZb.HVw3g=1km=x\r\n";
            IniHelper.ReadString(ref text);

            // Spaces around = are trimmed, and the second read replaced the "Old" name.
            Assert.Equal("Darou Co", IniHelper.GetSetting("Company", "name"));
            Assert.Equal("25", IniHelper.GetSetting("ConnectionString", "Productinfo"));
            // The line splits at the first =, so the value keeps the rest, later = signs included.
            Assert.Equal("1km=x", IniHelper.GetSetting("ConnectionString", "LF7!eursZb.HVw3g"));
            // Keys belong to their section: Productinfo asked for under Company gives null.
            Assert.Null(IniHelper.GetSetting("Company", "Productinfo"));
        }

        [Fact]
        public void ResourcesOfAUserComeFromTheUsersResourceRow()
        {
            var rows = new Dictionary<int, UserRes>
            {
                [5] = new UserRes { UserWhere = "1=1", UserWhereIn = "3,4", LocationWhere = "TreeCode LIKE '1.%'", LocationWhereIn = "7,8", TourWhere = "1=0", TourWhereIn = "9" },
                [7] = new UserRes { TourWhere = "1=1", TourWhereIn = null }
            };
            // The resolver hands this proxy out for every type, so the ResourceManager gets its
            // rows only through it.
            IoC.InitializeWith(new Resolver(new UserServiceRows(rows).GetTransparentProxy()));
            var resources = new ResourceManager();

            Assert.Equal(new[] { 3, 4 }, resources.GetResManager<UserResource>(5).UserWhereArr);
            // The where text is prefixed with "it.", the alias Entity SQL query builder methods
            // use.
            Assert.Equal("it.TreeCode LIKE '1.%'", resources.GetResManager<LocationResource>(5).LocationWhereProp);
            Assert.Equal(new[] { 7, 8 }, resources.GetResManager<LocationResource>(5).LocationWhereArr);
            // Both tour cases give { -1 }: user 5 has "9" in TourWhereIn under "1=0", and user 7
            // has no list under "1=1".
            Assert.Equal(new[] { -1 }, resources.GetResManager<TourResource>(5).TourWhereArr);
            Assert.Equal(new[] { -1 }, resources.GetResManager<TourResource>(7).TourWhereArr);
            // User 6 has no row, so the proxy returns null and UserWhere comes back as "1=0".
            Assert.Equal("1=0", resources.GetResManager<UserResource>(6).UserWhere);
        }

        [Fact]
        public void IoCBuildsARegisteredServiceWithItsArgumentsOncePerRequest()
        {
            Site.Request();
            Site.Start();
            var service = IoC.Resolve<IDarokhaneService>();
            Assert.IsType<DarokhaneService>(service);
            // The repository is read by reflection from the private _repository field, so renaming
            // that field breaks this test.
            Assert.IsType<TELLEVELDbRepository>(typeof(DarokhaneService).GetField("_repository", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(service));
            // Within one request the same service instance comes back.
            Assert.Same(service, IoC.Resolve<IDarokhaneService>());
            var context = IoC.Resolve<GarratixObjectContext>();
            // The context's store connection must come from the TELLEVELConnectionString entry of
            // the config file.
            Assert.Equal(ConfigurationManager.ConnectionStrings["TELLEVELConnectionString"].ConnectionString, ((EntityConnection)context.Connection).StoreConnection.ConnectionString);

            Site.Request();
            // After a new request, both the service and the object context are built again.
            Assert.NotSame(service, IoC.Resolve<IDarokhaneService>());
            Assert.NotSame(context, IoC.Resolve<GarratixObjectContext>());
        }

        // IUserService with only GetAllUserResByUserId, over the given rows.
        private class UserServiceRows : RealProxy
        {
            private readonly Dictionary<int, UserRes> _rows;

            public UserServiceRows(Dictionary<int, UserRes> rows) : base(typeof(IUserService)) { _rows = rows; }

            /// <summary>
            /// Method names are not checked, so any call whose first argument is an int is answered
            /// from the rows.
            /// </summary>
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                // A user id with no row leaves row null, and null is returned.
                _rows.TryGetValue((int)call.Args[0], out var row);
                return new ReturnMessage(row, null, 0, call.LogicalCallContext, call);
            }
        }

        internal class Resolver : IDependencyResolver, IDependencyResolverFactory
        {
            private readonly object _userService;
            public Resolver(object userService) { _userService = userService; }
            /// <summary>
            /// Returns itself, so the factory and the resolver are one object.
            /// </summary>
            public IDependencyResolver CreateInstance() { return this; }
            /// <summary>
            /// Every parameterless Resolve call gets the user service proxy, whatever type is asked
            /// for.
            /// </summary>
            public T Resolve<T>() { return (T)_userService; }
            public void Register<T>(T instance) { throw new NotSupportedException(); }
            public void Inject<T>(T existing) { throw new NotSupportedException(); }
            public T Resolve<T>(Type type) { throw new NotSupportedException(); }
            public T Resolve<T>(Type type, string name) { throw new NotSupportedException(); }
            public T Resolve<T>(string name) { throw new NotSupportedException(); }
            public IEnumerable<T> ResolveAll<T>() { throw new NotSupportedException(); }
        }
    }
}
