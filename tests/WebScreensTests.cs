using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Web.Mvc;
using System.Web.Services;
using Garratix.Controllers;
using Garratix.Web.API.DTO;
using Xunit;

namespace Garratix.Tests
{
    // Issue 9: the MVC screens find their views and the .asmx services answer through the class their markup names.
    public class WebScreensTests
    {
        private static string SiteRoot()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "003_Garratix", "Web.config")))
                dir = dir.Parent;
            return Path.Combine(dir.FullName, "003_Garratix");
        }

        [Fact]
        public void EveryManagementPageReturnsTheViewOfItsName()
        {
            Site.Request(userId: 1);
            // all but JsonUploads, which lists the files of a folder of the server
            var actions = typeof(ManagementController).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Where(a => a.Name != "JsonUploads").ToArray();
            foreach (var action in actions)
            {
                var result = Assert.IsAssignableFrom<ViewResultBase>(action.Invoke(new ManagementController(), action.GetParameters().Select(p => p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null).ToArray()));
                Assert.True(File.Exists(Path.Combine(SiteRoot(), "Views", "Management", (string.IsNullOrEmpty(result.ViewName) ? action.Name : result.ViewName) + ".cshtml")), action.Name);
            }
        }

        [Fact]
        public void AsmxServiceAnswersThroughTheClassItsMarkupNames()
        {
            Site.Request();
            Site.Start();
            var markup = File.ReadAllText(Path.Combine(SiteRoot(), "API", "Services", "DoctorWService.asmx"));
            var service = (WebService)Activator.CreateInstance(Type.GetType(Regex.Match(markup, "Class=\"([^\"]+)\"").Groups[1].Value, true));
            var checkLogin = service.GetType().GetMethod("CheckLogin");
            Assert.NotNull(checkLogin.GetCustomAttribute<WebMethodAttribute>());

            var refused = (JsonResponse)checkLogin.Invoke(service, new object[] { "admin", "رمز" });
            Assert.Equal("-3", refused.Data);
            Assert.False(refused.Success);
            var error = Assert.Throws<TargetInvocationException>(() => checkLogin.Invoke(service, new object[] { "admin", "Secret1!" }));
            Assert.Contains("System.Data.SqlClient.SqlException", error.ToString());
            Assert.Contains("GetAllUsersForLogin", error.ToString());
        }
    }
}
