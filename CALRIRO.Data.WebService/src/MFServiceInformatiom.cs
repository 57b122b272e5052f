/*
 * Carries descriptive service details as a plain serializable object, and each property only
 * stores and returns its backing field, without checks.
 */
using System;
using System.Web;
using System.Web.Services;
using CALRIRO.Data;
using System.Data.SqlClient;
namespace CALRIRO.Data.WebService {
    [Serializable]
    public class MFServiceInformatiom {
        private string _Version;
        private string _ServerType;
        /// <summary>
        /// Until assigned, this holds DateTime.MinValue, while both string fields stay null.
        /// </summary>
        private DateTime _ServerTime;
        public string Version {
            get { return _Version; }
            set { _Version = value; }
        }
        public string ServerType {
            get { return _ServerType; }
            set { _ServerType = value; }
        }
        public DateTime ServerTime {
            get { return _ServerTime; }
            set { _ServerTime = value; }
        }
    }
}
