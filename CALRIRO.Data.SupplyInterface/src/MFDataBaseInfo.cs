/*
 * Describes a database by version, type name, name, type value and a list of database names,
 * marked for both binary and data contract serialization.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CALRIRO.Data.SupplyInterface
{
    [SerializableAttribute]
    [DataContractAttribute]
    public class MFDataBaseInfo
    {
        private string m_DataBaseVersion;
        private string m_DataBaseTypeName;
        private string m_DataBaseName;
        private MFDataBaseType m_DataBaseType;
        private List<string> m_DataBaseList;

        [DataMemberAttribute]
        public string DataBaseVersion
        {
            set { m_DataBaseVersion = value; }
            get { return m_DataBaseVersion; }
        }
        [DataMemberAttribute]
        public string DataBaseTypeName
        {
            set { m_DataBaseTypeName = value; }
            get { return m_DataBaseTypeName; }
        }
        [DataMemberAttribute]
        public string DataBaseName
        {
            set { m_DataBaseName = value; }
            get { return m_DataBaseName; }
        }

        [DataMemberAttribute]
        public MFDataBaseType DataBaseType
        {
            set { m_DataBaseType = value; }
            get { return m_DataBaseType; }
        }
        [DataMemberAttribute]
        public List<string> DataBaseList
        {
            set { m_DataBaseList = value; }
            get { return m_DataBaseList; }
        }

        /// <summary>
        /// Only the list gets a default here; the strings stay null and DataBaseType holds the
        /// enum's zero value until set.
        /// </summary>
        public MFDataBaseInfo()
        {
            // Deserialization with either serializer skips this constructor, so DataBaseList can
            // be null afterwards if the stream lacks it.
            DataBaseList = new List<string>();
        }

    }
}
