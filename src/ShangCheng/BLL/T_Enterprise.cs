namespace JALVIRIO.ShangCheng.BLL
{
    public class T_Enterprise
    {
        // Links the account userName to market marketId; false, writing nothing, if already linked.
        public bool EntAddUserName(int marketId, string userName, string marketName)
        {
            return (long)DbHelper.Query("INSERT OR IGNORE INTO T_MarketUser VALUES (@p0, @p1, @p2); SELECT changes()",
                marketId, userName, marketName).Rows[0][0] == 1;
        }
    }
}
