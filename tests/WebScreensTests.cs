using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Web.Mvc;
using System.Web.Services;
using Garratix.Controllers;
using Garratix.Web.API.DTO;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Garratix.Tests
{
    // the MVC screens find their views and the .asmx services answer through the class their markup names.
    public class WebScreensTests
    {
        [Fact]
        public void EveryManagementPageReturnsTheViewOfItsName()
        {
            Site.Request(userId: 1);
            // all but JsonUploads, which lists the files of a folder of the server
            var actions = typeof(ManagementController).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Where(a => a.Name != "JsonUploads").ToArray();
            foreach (var action in actions)
            {
                // Value-type parameters get their default value and all others get null.
                var result = Assert.IsAssignableFrom<ViewResultBase>(action.Invoke(new ManagementController(), action.GetParameters().Select(p => p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null).ToArray()));
                // An empty ViewName means the view is named after the action. The action name is
                // the failure message.
                Assert.True(File.Exists(Path.Combine(Site.Root, "Views", "Management", (string.IsNullOrEmpty(result.ViewName) ? action.Name : result.ViewName) + ".cshtml")), action.Name);
            }
        }

        [Fact]
        public void AsmxServiceAnswersThroughTheClassItsMarkupNames()
        {
            Site.Request();
            Site.Start();
            var markup = File.ReadAllText(Path.Combine(Site.Root, "API", "Services", "DoctorWService.asmx"));
            // throwOnError makes a class name that does not resolve fail here rather than as a
            // null.
            var service = (WebService)Activator.CreateInstance(Type.GetType(Regex.Match(markup, "Class=\"([^\"]+)\"").Groups[1].Value, true));
            var checkLogin = service.GetType().GetMethod("CheckLogin");
            Assert.NotNull(checkLogin.GetCustomAttribute<WebMethodAttribute>());

            // This password is refused before any database call.
            var refused = (JsonResponse)checkLogin.Invoke(service, new object[] { "admin", "رمز" });
            Assert.Equal("-3", refused.Data);
            Assert.False(refused.Success);
            // Reflection wraps the thrown exception, and ToString includes the inner SqlException
            // and its frames.
            var error = Assert.Throws<TargetInvocationException>(() => checkLogin.Invoke(service, new object[] { "admin", "Secret1!" }));
            Assert.Contains("System.Data.SqlClient.SqlException", error.ToString());
            Assert.Contains("GetAllUsersForLogin", error.ToString());
        }

        // Every page's data-api form, posted as garratix.js posts it (its inputs with their starting values, by a
        // logged-in web user), reaches its action's own code: the database call or an answer of the action.
        [Fact]
        public void EveryPageFormReachesItsWebApiAction()
        {
            var failures = new List<string>();
            var forms = 0;
            foreach (var view in Directory.GetFiles(Path.Combine(Site.Root, "Views"), "*.cshtml", SearchOption.AllDirectories))
            {
                foreach (Match form in Regex.Matches(File.ReadAllText(view), "<form[^>]*data-api=\"~/([^\"]+)\"[^>]*>(.*?)</form>", RegexOptions.Singleline))
                {
                    forms++;
                    // A fresh request is made for every form so that one post cannot leave its
                    // context to the next. The logged-in user passes SessionTimeout without the
                    // App header.
                    Site.Request(7);
                    var response = Site.Post(form.Groups[1].Value, FormJson(form.Groups[2].Value).ToString(), fromApp: false);
                    var body = response.Body();
                    // A form fails on 404, on a body with neither a SqlException nor a "Success"
                    // field, or on any sign of a null error.
                    if (response.StatusCode == HttpStatusCode.NotFound || !(body.Contains("System.Data.SqlClient.SqlException") || body.Contains("\"Success\""))
                        || body.Contains("NullReferenceException") || body.Contains("Object reference not set") || body.Contains("Can not convert Null"))
                        failures.Add(Path.GetFileName(view) + " -> " + form.Groups[1].Value + ": " + (int)response.StatusCode + " " + body.Substring(0, Math.Min(body.Length, 600)));
                }
            }
            // This keeps the test from passing when the form pattern matches nothing.
            Assert.True(forms > 0);
            Assert.True(failures.Count == 0, string.Join("\n", failures));
        }

        // The JSON object garratix.js makes of a form's named inputs.
        private static JObject FormJson(string form)
        {
            var json = new JObject();
            // Groups 1 and 2 are an input's tag and attributes. Groups 3, 4 and 5 are a select or
            // textarea, whose closing tag must match through \3.
            foreach (Match input in Regex.Matches(form, "<(input)\\b([^>]*)>|<(select|textarea)\\b([^>]*)>(.*?)</\\3>", RegexOptions.Singleline))
            {
                var tag = input.Groups[1].Value + input.Groups[3].Value;
                var attributes = input.Groups[2].Value + input.Groups[4].Value;
                var name = Attribute(attributes, "name");
                if (name == null)
                    continue;
                // data-type wins over type.
                var type = Attribute(attributes, "data-type") ?? Attribute(attributes, "type");
                var value = tag == "input" ? Attribute(attributes, "value") ?? "" : tag == "textarea" ? input.Groups[5].Value : SelectedOption(input.Groups[5].Value);
                JToken token;
                // A checkbox sends whether it is checked, never its value.
                if (Attribute(attributes, "type") == "checkbox")
                    token = Regex.IsMatch(attributes, "\\bchecked\\b");
                else if (value == "")
                    token = JValue.CreateNull();
                else if (type == "number")
                {
                    var number = decimal.Parse(value, CultureInfo.InvariantCulture);
                    // Whole numbers go as long and others as decimal: "5.0" gives 5, and "2.5"
                    // gives 2.5.
                    token = number % 1 == 0 ? new JValue((long)number) : new JValue(number);
                }
                else if (type == "bool")
                    token = value == "true";
                else
                    token = value;
                // A dotted name nests: "a.b" gives {"a":{"b":value}}.
                var path = name.Split('.');
                var target = json;
                foreach (var part in path.Take(path.Length - 1))
                    target = (JObject)(target[part] ?? (target[part] = new JObject()));
                target[path.Last()] = token;
            }
            return json;
        }

        private static string Attribute(string attributes, string name)
        {
            // The lookbehind keeps "name" from matching inside "data-name" or "username". The
            // value is HTML-decoded.
            var match = Regex.Match(attributes, "(?<![\\w-])" + name + "=\"([^\"]*)\"");
            return match.Success ? WebUtility.HtmlDecode(match.Groups[1].Value) : null;
        }

        private static string SelectedOption(string options)
        {
            var all = Regex.Matches(options, "<option\\b([^>]*)>").Cast<Match>().Select(o => o.Groups[1].Value).ToList();
            // The first selected option is used, or else the first option. An option without a
            // value attribute gives "".
            var chosen = all.FirstOrDefault(o => Regex.IsMatch(o, "\\bselected\\b")) ?? all.FirstOrDefault();
            return chosen == null ? "" : Attribute(chosen, "value") ?? "";
        }
    }
}
