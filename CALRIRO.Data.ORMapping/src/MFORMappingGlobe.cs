/*
 * Keeps one static MFDataAdapter for the process. The first read of DataAdapter creates it with
 * the default provider, while Init with a name builds a new adapter and replaces any earlier one.
 */
using CALRIRO.Data.SupplyInterface;

namespace CALRIRO.Data.ORMapping
{
    public class MFORMappingGlobe
    {
        private static MFDataAdapter dataAdapter = null;
        public static MFDataAdapter DataAdapter
        {
            get
            {
                if (dataAdapter == null)
                {
                    Init(string.Empty);
                }
                return dataAdapter;
            }
        }

        public static bool Init(string providerName)
        {            
            dataAdapter = new MFDataAdapter(providerName);
            // The constructor either returns an adapter or throws, so a call that returns always
            // returns true.
            return dataAdapter != null;
        } 
    }

}
