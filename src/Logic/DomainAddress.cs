namespace Logic
{
    /// <summary>
    /// Rids inside domain addresses: a user's address is "account@rid.server", an object's domain
    /// is "rid@domain#n".
    /// </summary>
    public static class DomainAddress
    {
        public static string GetRidByDomainAddress(string domainAddress)
        {
            string rest = domainAddress.Substring(domainAddress.IndexOf('@') + 1);
            return rest.Split('.')[0];
        }

        public static string GetRidByDomain(string domain)
        {
            return domain.Split('@')[0];
        }
    }
}
