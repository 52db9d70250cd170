/*
 * Looks up an account's enterprise row by user name and maps its company name and status into a
 * Model.T_Enterprise, or gives null when no row matches; GetModelUserName only forwards to
 * GetModel.
 */
using System;
using System.Data;

namespace JALVIRIO.BLL
{
    public class T_Enterprise
    {
        // The enterprise record of the account userName, or null when it has none.
        public JALVIRIO.Model.T_Enterprise GetModel(string userName)
        {
            DataTable table = DbHelper.Query("SELECT CompanyName, Status FROM T_Enterprise WHERE UserName = @p0", userName);
            if (table.Rows.Count == 0)
                return null;
            JALVIRIO.Model.T_Enterprise model = new JALVIRIO.Model.T_Enterprise();
            // Only the first matching row is read, and a NULL company name comes through "as
            // string" as null.
            model.CompanyName = table.Rows[0][0] as string;
            model.Status = Convert.ToInt32(table.Rows[0][1]);
            return model;
        }

        public JALVIRIO.Model.T_Enterprise GetModelUserName(string userName)
        {
            return GetModel(userName);
        }
    }
}
