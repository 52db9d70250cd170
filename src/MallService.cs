/*
 * Exposes a script-callable web method that lets a signed-in enterprise account register a market,
 * answering with a status word. Checks run in order: nologin, then noshop when no enterprise
 * record has Status 1, then incomplete for empty arguments; only then does the shop layer decide
 * success or repeat.
 */
using System.Web;
using System.Web.Security;
using System.Web.Services;
using System.Web.Services.Protocols;
using JALVIRIO.ShangCheng.BLL;

[WebService(Namespace = "http://tempuri.org/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
[System.Web.Script.Services.ScriptService]
public class MallService : System.Web.Services.WebService
{
    JALVIRIO.ShangCheng.BLL.T_Enterprise SCEntBll = new JALVIRIO.ShangCheng.BLL.T_Enterprise();
    JALVIRIO.BLL.T_Enterprise entBll = new JALVIRIO.BLL.T_Enterprise();
    public MallService()
    {
       

    }
    [WebMethod]
    public string AddMarket(string MarkerId, string MarketName)
    {
        if (!string.IsNullOrEmpty(User.Identity.Name))
        {
            JALVIRIO.Model.T_Enterprise Ent = entBll.GetModel(User.Identity.Name);
            if (Ent != null && Ent.Status == 1)
            {
                if (!string.IsNullOrEmpty(MarkerId) && !string.IsNullOrEmpty(MarketName))
                {
                    // int.Parse throws on a non-numeric MarkerId, so that case surfaces as a
                    // fault, not a status word.
                    if (SCEntBll.EntAddUserName(int.Parse(MarkerId), User.Identity.Name, MarketName))
                        return "success";
                    else
                        return "repeat";
                }
                else
                {
                    return "incomplete";
                }
            }
            else
            {
                return "noshop";
            }

        }
        else
        {
            return "nologin";
        }

    }
}
