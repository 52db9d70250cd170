/*
 * Gives typed string access to per-user profile values stored through the ASP.NET profile system,
 * each property reading or writing the profile entry of the same name.
 */
using System.Web;
using System.Web.Security;
using System.Web.Profile;
using System.Web.Configuration;

namespace BackEnd
{
public class ProfileCommon : ProfileBase
{
    public virtual string IDCard
    {
        get { return ((string)(GetPropertyValue("IDCard"))); }
        set { SetPropertyValue("IDCard", value); }
    }

    public virtual string TrueName
    {
        get { return ((string)(GetPropertyValue("TrueName"))); }
        set { SetPropertyValue("TrueName", value); }
    }

    public virtual string Mobile
    {
        get { return ((string)(GetPropertyValue("Mobile"))); }
        set { SetPropertyValue("Mobile", value); }
    }

    public virtual string Tel
    {
        get { return ((string)(GetPropertyValue("Tel"))); }
        set { SetPropertyValue("Tel", value); }
    }

    public virtual string Address
    {
        get { return ((string)(GetPropertyValue("Address"))); }
        set { SetPropertyValue("Address", value); }
    }

    public virtual string Gender
    {
        get { return ((string)(GetPropertyValue("Gender"))); }
        set { SetPropertyValue("Gender", value); }
    }


    /// <summary>
    /// ProfileBase.Create builds the profile for the given name; the cast throws
    /// InvalidCastException unless the configured profile type is this class or derives from it.
    /// </summary>
    public virtual ProfileCommon GetProfile(string username)
    {
        return ((ProfileCommon)(ProfileBase.Create(username)));
    }
}
}
