using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Hosting;
using Xunit;

namespace OrgDoc.Tests
{
    /// <summary>
    /// Serves the pages of tests/web (Default.aspx is the README's example) through Mono's ASP.NET
    /// runtime with the built library in its bin folder, and checks what the HierarchyWeb control on
    /// them answers.
    /// The licence gate stays in force, so the control refuses to draw the chart.
    /// </summary>
    public sealed class WebTests : IClassFixture<WebTests.Site>
    {
        private readonly Site site;

        public WebTests(Site site)
        {
            this.site = site;
        }

        /// <summary>
        /// The page renders the control, which writes the gate's refusal and no chart markup.
        /// </summary>
        [Fact]
        public void PageRendersTheGatesRefusal()
        {
            string[] page = site.Host.Send("Default.aspx", string.Empty, null);

            Assert.Equal("200", page[0]);
            Assert.Contains("<span id=\"Chart1\"", page[1]);
            Assert.Contains(Xx(584155680), page[1]);
            Assert.DoesNotContain(Xx(584156406), page[1]);
        }

        /// <summary>
        /// A postback reaches the control's handler, which reads its source and argument from the
        /// posted form, copies the two style values of the argument into the control's style and
        /// registers its script block; the render still shows the refusal. Plain.aspx attaches no
        /// render handler.
        /// </summary>
        [Theory]
        [InlineData("Default.aspx")]
        [InlineData("Plain.aspx")]
        public void PostbackIsHandledBehindTheGate(string pageName)
        {
            string html = site.Host.Send(pageName, string.Empty, null)[1];
            string viewState = Regex.Match(html, "id=\"__VIEWSTATE\" value=\"([^\"]*)\"").Groups[1].Value;
            string body = "__EVENTTARGET=Chart1&__EVENTARGUMENT=&__VIEWSTATE=" + HttpUtility.UrlEncode(viewState)
                + "&" + HttpUtility.UrlEncode(Xx(584170125)) + "=" + HttpUtility.UrlEncode(Xx(584163073))
                + "&" + HttpUtility.UrlEncode(Xx(584170137)) + "=" + HttpUtility.UrlEncode(Xx(584170215) + "&321px&241px");

            string[] page = site.Host.Send(pageName, string.Empty, body);

            Assert.Equal("200", page[0]);
            string tag = Regex.Match(page[1], "<span id=\"Chart1\"[^>]*>").Value;
            Assert.Contains(Xx(584163316) + ":321px", tag);
            Assert.Contains(Xx(584163310) + ":241px", tag);
            Assert.Contains(Xx(584170149), page[1]);
            Assert.Contains(Xx(584155680), page[1]);
        }

        /// <summary>
        /// The library's own opaque text for a hidden-string id.
        /// </summary>
        private static string Xx(int id)
        {
            Type resolver = typeof(HierarchyWeb).Assembly.GetTypes().First(t => t.Name == "StringResolver");
            return (string)resolver.GetMethod("xx", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, new object[] { id });
        }

        /// <summary>
        /// A web application folder holding the example page and, in bin, the library and this
        /// assembly; its ASP.NET host lives in its own application domain.
        /// </summary>
        public sealed class Site : IDisposable
        {
            public readonly PageHost Host;
            private readonly string dir;

            public Site()
            {
                dir = Path.Combine(Path.GetTempPath(), "hweb-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(Path.Combine(dir, "bin"));
                foreach (string page in Directory.GetFiles(WebFolder(), "*.aspx"))
                    File.Copy(page, Path.Combine(dir, Path.GetFileName(page)));
                foreach (Assembly a in new[] { typeof(HierarchyWeb).Assembly, typeof(PageHost).Assembly })
                    File.Copy(a.Location, Path.Combine(dir, "bin", Path.GetFileName(a.Location)));
                Host = (PageHost)ApplicationHost.CreateApplicationHost(typeof(PageHost), "/", dir);
            }

            /// <summary>
            /// tests/web, three levels above the test assembly (tests/bin/Configuration/net48).
            /// </summary>
            private static string WebFolder()
            {
                string bin = Path.GetDirectoryName(new Uri(typeof(WebTests).Assembly.CodeBase).LocalPath);
                return Path.GetFullPath(Path.Combine(bin, "..", "..", "..", "web"));
            }

            public void Dispose()
            {
                Directory.Delete(dir, true);
            }
        }
    }

    /// <summary>
    /// Runs requests through HttpRuntime inside the web application's domain.
    /// </summary>
    public sealed class PageHost : MarshalByRefObject
    {
        /// <summary>
        /// Sends a GET (body null) or a form POST and returns the status and the body.
        /// </summary>
        public string[] Send(string page, string query, string body)
        {
            StringWriter output = new StringWriter();
            Request request = new Request(page, query, body, output);
            HttpRuntime.ProcessRequest(request);
            request.Done.WaitOne(TimeSpan.FromMinutes(2));
            return new[] { request.Status.ToString(), output.ToString() };
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }

        private sealed class Request : SimpleWorkerRequest
        {
            private readonly byte[] body;
            public readonly System.Threading.ManualResetEvent Done = new System.Threading.ManualResetEvent(false);
            public int Status;

            public Request(string page, string query, string body, TextWriter output)
                : base(page, query, output)
            {
                this.body = body == null ? null : Encoding.ASCII.GetBytes(body);
            }

            public override string GetHttpVerbName()
            {
                return body == null ? "GET" : "POST";
            }

            public override string GetKnownRequestHeader(int index)
            {
                if (body != null && index == HeaderContentType)
                    return "application/x-www-form-urlencoded";
                if (body != null && index == HeaderContentLength)
                    return body.Length.ToString();
                return base.GetKnownRequestHeader(index);
            }

            public override byte[] GetPreloadedEntityBody()
            {
                return body;
            }

            public override bool IsEntireEntityBodyIsPreloaded()
            {
                return true;
            }

            public override void SendStatus(int statusCode, string statusDescription)
            {
                Status = statusCode;
            }

            public override void EndOfRequest()
            {
                Done.Set();
            }
        }
    }
}
