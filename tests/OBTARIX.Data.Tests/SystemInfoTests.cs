/*
 * Checks how HSSystemInfo picks its run type and user for a web page and for a form, and that
 * DataManager.GetDataBaseType rejects an unrecognised database type. The web-page case and the
 * config case run in throwaway AppDomains through InOwnDomain, each with a chosen configuration
 * file; the form case runs in the test's own domain. UnknownDataBaseTypeThrows writes an altered
 * copy of the test's config to a temporary file and deletes it afterwards.
 */
using System;
using System.IO;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Windows.Forms;
using OBTARIX.Data.Manager;
using Xunit;

namespace OBTARIX.Data.Tests
{
    public class SystemInfoTests
    {
        /// <summary>
        /// Runs the action in a domain of its own with the given config: under Mono a Page hooks the
        /// configuration system of its domain, and DataManager reads its settings once per domain.
        /// </summary>
        private static void InOwnDomain(string config, CrossAppDomainDelegate action)
        {
            // The new domain loads assemblies from the test's own directory and reads the given
            // configuration file.
            AppDomainSetup setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config };
            AppDomain domain = AppDomain.CreateDomain("OBTARIX.Data.Tests", null, setup);
            try
            {
                // The action runs inside the new domain. An exception it throws is rethrown here,
                // which is how the ArgumentException below reaches Assert.Throws.
                domain.DoCallBack(action);
            }
            finally
            {
                // Unloaded even when the action throws.
                AppDomain.Unload(domain);
            }
        }

        [Fact]
        public void HSSystemInfoAnswersFromPageSessionOrFromForm()
        {
            InOwnDomain(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, ReadUserFromPageSession);
            HSSystemInfo form = new HSSystemInfo(new Form());
            Assert.Equal(SystemRunType.SRForm, form.RunType);
            // With a Form, the user id and name must equal the session key strings themselves.
            Assert.Equal(new[] { "_LogonSupply_UserId", "_LogonSupply_UserIdName" }, new[] { form.GetUserID(), form.GetUserName() });
        }

        private static void ReadUserFromPageSession()
        {
            // Mono's Page is built outside a request; it reads the session of the current request when asked.
            HSSystemInfo web = new HSSystemInfo(new Page());
            HttpContext context = new HttpContext(new HttpRequest("", "http://127.0.0.1/", ""), new HttpResponse(new StringWriter()));
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("s1",
                new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true,
                HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            // These are the two keys that GetUserID and GetUserName must read back as "u7" and
            // "Ann".
            context.Session["_LogonSupply_UserId"] = "u7";
            context.Session["_LogonSupply_UserIdName"] = "Ann";
            HttpContext.Current = context;
            Assert.Equal(SystemRunType.SRWeb, web.RunType);
            Assert.Equal(new[] { "u7", "Ann" }, new[] { web.GetUserID(), web.GetUserName() });
        }

        [Fact]
        public void UnknownDataBaseTypeThrows()
        {
            string config = Path.GetTempFileName();
            // Only the letter case of the "DBSQL" value changes. The lower-case value must be
            // rejected, so the type match is case-sensitive.
            File.WriteAllText(config, File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile).Replace("\"DBSQL\"", "\"dbsql\""));
            try
            {
                Assert.Throws<ArgumentException>(() => InOwnDomain(config, ReadDataBaseType));
            }
            finally
            {
                File.Delete(config);
            }
        }

        private static void ReadDataBaseType()
        {
            // Reads the type from the configuration the domain was created with.
            DataManager.GetDataBaseType();
        }
    }
}
