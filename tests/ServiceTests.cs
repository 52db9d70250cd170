/*
 * Drives the running site over HTTP: Call posts a JSON body to an ASMX script-service method and
 * returns the reply's "d" value, and Login and AddMarket wrap two such methods. All calls in one
 * test share the handler's cookie jar, so the cookie set by a successful Login goes with that
 * test's later calls. Expectations assume site data for the accounts plain, ent, ent0 and ent2.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Web.Script.Serialization;
using Xunit;

// Run by "./start.sh test"; each test has its own cookie jar.
public class ServiceTests
{
    const string Site = "http://127.0.0.1:8080/";
    /// <summary>
    /// xUnit makes a new instance for each test, so each test starts with an empty jar; Call passes
    /// false so HttpClient leaves the handler undisposed for the next call.
    /// </summary>
    readonly HttpClientHandler handler = new HttpClientHandler();

    object Call(string method, object args = null)
    {
        JavaScriptSerializer json = new JavaScriptSerializer();
        StringContent content = new StringContent(json.Serialize(args ?? new { }), Encoding.UTF8, "application/json");
        string reply = new HttpClient(handler, false).PostAsync(Site + "WebService/" + method, content).Result.Content.ReadAsStringAsync().Result;
        // ASP.NET script services wrap a method's return value in a "d" property.
        return json.Deserialize<Dictionary<string, object>>(reply)["d"];
    }

    object Login(string userName, string password = "pw")
    {
        return Call("NewLoginService.asmx/Login", new { userName, password });
    }

    object AddMarket(string MarkerId, string MarketName = "Market")
    {
        return Call("MallService.asmx/AddMarket", new { MarkerId, MarketName });
    }

    [Fact]
    public void HelloWorld()
    {
        Assert.Equal("Hello World", Call("NewLoginService.asmx/HelloWorld"));
    }

    [Fact]
    public void LoginGivesTicketOnlyForRightPassword()
    {
        Assert.Equal("fail", Login("plain", "wrong"));
        Assert.Equal("fail", Login("plain", ""));
        // Failed logins leave the jar empty; the successful one adds exactly one cookie.
        Assert.Equal(0, handler.CookieContainer.Count);
        Assert.Equal("success", Login("plain"));
        Assert.Equal(1, handler.CookieContainer.Count);
    }

    [Fact]
    public void DoLoginKnowsMemberOnLaterCall()
    {
        Assert.Equal(false, Call("NewLoginService.asmx/DoLogin"));
        Login("plain");
        Assert.Equal(true, Call("NewLoginService.asmx/DoLogin"));
    }

    [Fact]
    public void DoWithLoginSendsTemplateForVisitorOrMember()
    {
        string method = "NewLoginService.asmx/DoWithLogin";
        Assert.Contains("loginBox", (string)Call(method));
        Login("ent");
        // The company name is expected HTML-encoded, followed by the user name in parentheses.
        Assert.Contains("Welcome, A&lt;B &amp; Co (ent)", (string)Call(method));
        // In the Enterprise role with no enterprise row, then outside that role.
        Login("ent0");
        Assert.Contains("Welcome, ent0 (ent0)", (string)Call(method));
        Login("plain");
        Assert.Contains("Welcome, plain (plain)", (string)Call(method));
    }

    [Fact]
    public void AddMarketAnswersStatus()
    {
        Assert.Equal("nologin", AddMarket("1"));
        Login("plain");
        // Each Login replaces the cookie, so these calls run as plain, then ent2, then ent; only
        // ent gets past the shop check.
        Assert.Equal("noshop", AddMarket("1"));
        Login("ent2");
        Assert.Equal("noshop", AddMarket("1"));
        Login("ent");
        Assert.Equal("incomplete", AddMarket(""));
        Assert.Equal("incomplete", AddMarket("1", ""));
        Assert.Equal("success", AddMarket("1"));
        // The same market id again gives repeat; another id succeeds.
        Assert.Equal("repeat", AddMarket("1"));
        Assert.Equal("success", AddMarket("2"));
    }

    [Fact]
    public void ProfileSavesForThatMemberOnly()
    {
        // Places the README's example, tests/ProfileTest.ashx, into the site for this test alone.
        string site = Environment.GetEnvironmentVariable("SITE_DIR");
        File.Copy(site + "/../tests/ProfileTest.ashx", site + "/ProfileTest.ashx", true);
        try
        {
            WebClient client = new WebClient();
            // The second request sets nothing yet still gets 555, so the value was saved; plain's
            // empty reply shows it stays with ent.
            Assert.Equal("555|", client.DownloadString(Site + "ProfileTest.ashx?user=ent&mobile=555"));
            Assert.Equal("555|", client.DownloadString(Site + "ProfileTest.ashx?user=ent"));
            Assert.Equal("|", client.DownloadString(Site + "ProfileTest.ashx?user=plain"));
        }
        finally
        {
            // The copied handler is removed even when an assertion fails.
            File.Delete(site + "/ProfileTest.ashx");
        }
    }
}
