/*
 * Reads the provider XML file into a list with one entry for each element directly under the root
 * that has a Name attribute. Each entry's child elements fill in SupplyDllPath, SupplyClass and
 * ConnectionString. Lookups by name return the first entry whose name matches without regard to
 * case.
 */
using System.Collections.Generic;
using System.Xml;
using System.IO;
using CALRIRO.Core;

namespace CALRIRO.Data.Manager
{
    public class MFXmlConfigurations:List<MFXmlConfiguration>
    {
        public const string cProviderName = "Name";
        public const string cConnectionString = "ConnectionString";
        public const string cSupplyClass = "SupplyClass";
        public const string cSupplyDllPath = "SupplyDllPath";
        public const string cDefaultProvider = "DefaultProvider";
        /// <summary>
        /// A missing file leaves the list empty without throwing; errors from loading or parsing
        /// are rethrown to the caller.
        /// </summary>
        public MFXmlConfigurations(string sXmlPath)
        {
            sXmlPath = MFPath.GetRealPath(sXmlPath);
            if (File.Exists(sXmlPath))
            {
                XmlDocument xmlDocument = new XmlDocument();
                // With no resolver set, external resources referenced by the document are not
                // fetched while it loads.
                xmlDocument.XmlResolver = null;
                try
                {

                    xmlDocument.Load(sXmlPath);
                    XmlNode root = xmlDocument.DocumentElement;
                    foreach (XmlNode p in root.ChildNodes)
                    {
                        // Only the Name attribute is checked, not the element's tag, so comments,
                        // text nodes and unnamed elements are skipped.
                        if (p.NodeType != XmlNodeType.Element || p.Attributes[cProviderName] == null)
                            continue;
                        MFXmlConfiguration _Configuration = new MFXmlConfiguration();
                        _Configuration.Name = p.Attributes[cProviderName].Value;
                        foreach (XmlNode pSon in p.ChildNodes)
                        {
                            // The tests are independent and run in document order, so if the same
                            // child tag appears twice, the last one wins.
                            if (MFString.ComparerNoCase(pSon.Name, cSupplyDllPath) )
                            {
                                _Configuration.SupplyDllPath = pSon.InnerText;
                            }

                            if (MFString.ComparerNoCase(pSon.Name, cSupplyClass))
                            {
                                _Configuration.SupplyClass = pSon.InnerText;
                            }
                            if (MFString.ComparerNoCase(pSon.Name, cConnectionString))
                            {
                                _Configuration.ConnectString = pSon.InnerText;
                            }
                        }

                        // The entry is added even if some of its child elements are missing.
                        this.Add(_Configuration);
                    }
                }
                catch
                {
                    throw;
                }
            }

        }

        public MFXmlConfiguration GetDefaultProvider()
        {
            MFXmlConfiguration Result = GetProvider(cDefaultProvider);
            return Result;
        }
        /// <summary>
        /// string.Compare with ignoreCase true makes the match case-insensitive. If two entries
        /// share a name, only the first is returned, and null means no entry matched.
        /// </summary>
        public MFXmlConfiguration GetProvider(string sProviderName)
        {
            MFXmlConfiguration Result;
            foreach (MFXmlConfiguration MyConfiguration in this)
            {
                if (string.Compare( MyConfiguration.Name,sProviderName,true)==0)
                {
                    Result = MyConfiguration;
                    return Result;
                }
            }
            Result = null;
            return Result;
        }
    }
}
