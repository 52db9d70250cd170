/*
 * Serves script-callable web methods that handle sign-in and render the sign-in state as HTML:
 * Login checks credentials and issues the forms authentication cookie, while DoLogin and
 * DoWithLogin read the identity that cookie establishes on later requests. DoWithLogin returns one
 * of two HTML templates depending on whether that name resolves to a membership user, filling the
 * signed-in template with the user's name and a display name. Templates are read from disk on each
 * call.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.Services;
using System.Web.Services.Protocols;

[WebService(Namespace = "http://tempuri.org/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
[System.Web.Script.Services.ScriptService]
public class NewLoginService : System.Web.Services.WebService
{
    public NewLoginService()
    {
       
    }
    [WebMethod]
    public string HelloWorld()
    {

        return "Hello World" ;
    }
    [WebMethod]
    public string Link(){
    string html="";
    string netPath = "";


    netPath = HttpContext.Current.Server.MapPath("");
     if (System.IO.File.Exists(netPath))
     {
         System.IO.TextReader reader = new System.IO.StringReader(netPath);
            html = reader.ReadToEnd() ;
            reader.Close();
     }

    return html;
    }
    [WebMethod]
    public string DoWithLogin()
    {
        //获取用户是否登陆
        string uname = HttpContext.Current.User.Identity.Name;
        string html = "";
        string netPath = "";
        string NickName = "";
        string UserName = "";
        // An empty or unknown name yields null here, which selects the sign-in template.
        MembershipUser user = Membership.GetUser(uname);
        if (user == null) //没有登陆到跳转到登陆界面
        {
            netPath = HttpContext.Current.Server.MapPath("../Template/NewLoginView.htm");
            if (System.IO.File.Exists(netPath))
            {

                System.IO.TextReader reader = new System.IO.StreamReader(netPath);
                html = reader.ReadToEnd();
                reader.Close();

            }

            // If the template file is missing, the empty string is returned.
            return html;
        }
        else//用户登陆结果
        {
            netPath = HttpContext.Current.Server.MapPath("../Template/NewLoggedIn.htm");
            if (System.IO.File.Exists(netPath))
            {
                System.IO.TextReader reader = new System.IO.StreamReader(netPath);
                html = reader.ReadToEnd();
                reader.Close();
            }
            // Enterprise accounts show their company name; when no record or an empty name is
            // found, the check below falls back to the login name.
            if (HttpContext.Current.User.IsInRole("Enterprise"))
            {
                JALVIRIO.BLL.T_Enterprise entBll = new JALVIRIO.BLL.T_Enterprise();
                var myEnt = entBll.GetModelUserName(uname);
                if (myEnt != null)
                    NickName = myEnt.CompanyName;
            }
            else
            {
                NickName = uname;
            }
            UserName = uname;
            if (string.IsNullOrEmpty(NickName)) NickName = uname;

            // Both values are HTML-encoded before substitution so that characters such as < in a
            // name are escaped rather than read as markup.
            html = html.Replace(@"{data:UserName}", HttpUtility.HtmlEncode(UserName)).Replace(@"{data:CompanyName}", HttpUtility.HtmlEncode(NickName));
        }
        return html;
    }
    [WebMethod]
    public string Login(string userName, string password)  //登陆
    {
        string ret = "fail";
        if (!string.IsNullOrEmpty(userName) && !string.IsNullOrEmpty(password))
        {
            if (Membership.ValidateUser(userName, password))
            {
                // Any earlier ticket is cleared before the new persistent cookie is set for the
                // validated name.
                FormsAuthentication.SignOut();
                FormsAuthentication.SetAuthCookie(userName, true, FormsAuthentication.FormsCookiePath);
                ret = "success";
            }

        }
        return ret;
    }
    [WebMethod]
    public bool DoLogin()
    {
        bool ret = false;

        string uname = HttpContext.Current.User.Identity.Name;

        MembershipUser user = Membership.GetUser(uname);
        if (user != null)
        {

            ret = true;
        }
        return ret;
    }
}
