/*
 * Loads provider entries from an XML file into a list. Each element child of the root element that
 * has a Name attribute becomes one entry. Its SupplyDllPath and SupplyClass come from child
 * elements matched by name without regard to case. When the file is absent the list stays empty.
 * Lookups scan the list in order and compare names case-insensitively, and the default is simply
 * the entry named DefaultProvider.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using CALRIRO.Core;

namespace CALRIRO.Data.ORMapping
{
    /// <summary>
    /// One entry per named element under the root, kept in file order.
    /// </summary>
    public class MFDataServiceConfigurations : List<MFDataServiceConfiguration>
    {
        #region comstatntValue
        public const string cProviderName = "Name";
        public const string cSupplyClass = "SupplyClass";
        public const string cSupplyDllPath = "SupplyDllPath";
        public const string cDefaultProvider= "DefaultProvider";
        #endregion
        public MFDataServiceConfigurations(string sXmlPath)
        {
            // The path is resolved here even when the caller already resolved it, as MFDataAdapter
            // does.
            sXmlPath = CALRIRO.Core.MFPath.GetRealPath(sXmlPath);
            if (File.Exists(sXmlPath))
            {
                XmlDocument mxd = new XmlDocument();
                // With no resolver, external DTDs and entities referenced by the file are not
                // fetched.
                mxd.XmlResolver = null;
                try
                {
                    mxd.Load(sXmlPath);
                    XmlNode node = mxd.DocumentElement;
                    foreach (XmlNode xn in node.ChildNodes)
                    {
                        // Comments and entries without a Name attribute are skipped.
                        if (xn.NodeType != XmlNodeType.Element || xn.Attributes[cProviderName] == null)
                            continue;
                        MFDataServiceConfiguration config = new MFDataServiceConfiguration();
                        config.Name = xn.Attributes[cProviderName].Value;                        
                        foreach (XmlNode nodechild in xn.ChildNodes)
                        {
                            // When a child element repeats, the later one overwrites the earlier
                            // value. Unmatched children are ignored, and missing ones leave the
                            // property null.
                            if (MFString.ComparerNoCase(nodechild.Name, cSupplyDllPath))
                                config.SupplyDllPath = nodechild.InnerText;
                            if (MFString.ComparerNoCase(nodechild.Name, cSupplyClass))
                                config.SupplyClass = nodechild.InnerText;
                        }
                        // Entries with duplicate names are all added, but GetProvider only ever
                        // returns the first of them.
                        this.Add(config);
                    }
                }
                catch
                {
                    // A malformed file surfaces as the XmlException from Load, and the constructor
                    // does not complete.
                    throw;
                }
            }
        }

        /// <summary>
        /// 获得缺省提供者的名称
        /// </summary>
        /// <returns></returns>
        public MFDataServiceConfiguration GetDefaultProvider()
        {
            return GetProvider(cDefaultProvider );
        }

        /// <summary>
        /// 获得提供者配置的信息
        /// </summary>
        /// <param name="sProviderName"></param>
        /// <returns></returns>
        public MFDataServiceConfiguration GetProvider(string sProviderName)
        {
            foreach (MFDataServiceConfiguration config in this)
            {
                // The third argument makes the comparison case-insensitive, so "defaultprovider"
                // also matches DefaultProvider.
                if (string.Compare(config.Name, sProviderName, true) == 0)
                {
                    return config;
                }
            }
            return null;
        }




    }
}
