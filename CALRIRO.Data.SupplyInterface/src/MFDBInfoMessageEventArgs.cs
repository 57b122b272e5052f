/*
 * Event data carrying a list of database errors to info-message handlers, created empty so
 * handlers can read or append without allocating it first.
 */
using System;
using System.Collections.Generic;

namespace CALRIRO.Data.SupplyInterface
{
    public class MFDBErrors : List<MFDBError>
    {
       
    }

    public class MFDBInfoMessageEventArgs : EventArgs
    {
        private MFDBErrors m_DBErrors;

        public MFDBInfoMessageEventArgs()
        {
            DBErrors = new MFDBErrors();
        }


        public MFDBErrors DBErrors
        {
            set { m_DBErrors = value; }
            get { return m_DBErrors; }
        }
    }
}
