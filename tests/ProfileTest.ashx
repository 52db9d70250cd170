<%@ WebHandler Language="C#" Class="ProfileTest" %>
public class ProfileTest : System.Web.IHttpHandler
{
    public bool IsReusable { get { return false; } }

    public void ProcessRequest(System.Web.HttpContext context)
    {
        BackEnd.ProfileCommon profile = ((BackEnd.ProfileCommon)context.Profile).GetProfile(context.Request["user"]);
        if (context.Request["mobile"] != null)
        {
            profile.Mobile = context.Request["mobile"];
            profile.Save();
        }
        context.Response.Write(profile.Mobile + "|" + profile.TrueName);
    }
}
