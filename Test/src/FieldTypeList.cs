/*
 * Maps EFieldType codes to C# type names. Find looks up a raw int code and falls back to "string"
 * when no entry matches.
 */
namespace Test
{
    using System;
    using System.Collections.Generic;

    public class FieldTypeList : Dictionary<EFieldType, string>
    {
        /// <summary>
        /// Add throws on a duplicate key, so each code appears once; adDate has no entry, so Find
        /// gives "string" for it.
        /// </summary>
        public FieldTypeList()
        {
            Add(EFieldType.adBigInt, "long");
            Add(EFieldType.adBinary, "byte[]");
            Add(EFieldType.adBoolean, "bool");
            Add(EFieldType.adChar, "string");
            Add(EFieldType.adWChar, "string");
            Add(EFieldType.adCurrency, "double");
            Add(EFieldType.adDBTimeStamp, "DateTime");
            Add(EFieldType.adDecimal, "decimal");
            Add(EFieldType.adDouble, "double");
            Add(EFieldType.adGUID, "Guid");
            Add(EFieldType.adIDispatch, "int");
            Add(EFieldType.adInteger, "int");
            Add(EFieldType.adLongVarBinary, "byte[]");
            Add(EFieldType.adLongVarChar, "string");
            Add(EFieldType.adLongVarWChar, "string");
            Add(EFieldType.adNumeric, "double");
            Add(EFieldType.adSingle, "float");
            Add(EFieldType.adSmallInt, "int");
            Add(EFieldType.adUnsignedTinyInt, "int");
            Add(EFieldType.adVarBinary, "byte[]");
            Add(EFieldType.adVarChar, "string");
            Add(EFieldType.adVariant, "object");
            Add(EFieldType.adVarWChar, "string");
        }

        public string Find(int iType)
        {
            // Scans the entries one by one, comparing the int value of each key. For example,
            // Find(3) matches adInteger and returns "int", while Find(999) matches nothing and
            // returns "string".
            foreach (KeyValuePair<EFieldType, string> kvp in this)
            {
                if ((int)kvp.Key == iType)
                    return kvp.Value;
            }
            return "string";
        }
    }
}
