namespace JALVIRIO.Model
{
    // An enterprise account's record; only Status 1 may link a market.
    public class T_Enterprise
    {
        public string CompanyName { get; set; }
        public int Status { get; set; }
    }
}
