namespace DravoTia
{
    /// <summary>
    /// The signed-in user's limits and this month's use, as pbmUser.loadQuotaInfo reads them from the
    /// server (pic_payments, pbmQuotaAllotedThisMonth); -1 is unlimited.
    /// </summary>
    public class pbmQuotaInfo
    {
        public bool isPaidAccount;
        public int photoMax, photoUsed;
        public int videoMax, videoUsed;
        public int multiActMax, multiActUsed;
        public int migrateMax, migrateUsed;
        public int dedupeMax, dedupeUsed;
    }
}
