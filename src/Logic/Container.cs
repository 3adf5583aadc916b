using System.Collections.Generic;
using Logic.LPC;

namespace Logic
{
    /// <summary>
    /// An object that carries others, by pages: a carried object's pos is "page-x-y".
    /// </summary>
    public class Container : Property
    {
        Dictionary<int, Dictionary<string, Property>> pages = new Dictionary<int, Dictionary<string, Property>>();

        /// <summary>
        /// Puts p at pos, on that pos's page.
        /// </summary>
        public void LoadProperty(Property p, string pos)
        {
            p.owner = this;
            p.dbase.Set("pos", LPCValueFactory.Create(pos));
            GetPageCarry(PageOf(pos))[pos] = p;
        }

        /// <summary>
        /// The objects on page, by pos.
        /// </summary>
        public Dictionary<string, Property> GetPageCarry(int page)
        {
            Dictionary<string, Property> carry;
            if (!pages.TryGetValue(page, out carry))
            {
                carry = new Dictionary<string, Property>();
                pages[page] = carry;
            }
            return carry;
        }

        public static int PageOf(string pos)
        {
            return int.Parse(pos.Split('-')[0]);
        }
    }
}
