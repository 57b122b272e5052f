/*
 * Describes one field by a type code, a name, whether it may be null and whether it is a key.
 * FieldAttributeList and FieldTypeList read these values to build text.
 */
namespace Test
{
    /// <summary>
    /// Type codes that FieldTypeList maps to type names; the Field constructor casts plain ints
    /// into this enum.
    /// </summary>
    public enum EFieldType
    {
        adBigInt = 20,
        adBinary = 128,
        adBoolean = 11,
        adChar = 129,
        adWChar = 130,
        adCurrency = 6,
        adDate = 7,
        adDBTimeStamp = 135,
        adDecimal = 14,
        adDouble = 5,
        adGUID = 72,
        adIDispatch = 9,
        adInteger = 3,
        adLongVarBinary = 205,
        adLongVarChar = 201,
        adLongVarWChar = 203,
        adNumeric = 131,
        adSingle = 4,
        adSmallInt = 2,
        adUnsignedTinyInt = 17,
        adVarBinary = 204,
        adVarChar = 200,
        adVarWChar = 202,
        adVariant = 12
    }

    public class Field
    {
        private EFieldType mFieldType;
        private string mFieldName;
        private bool mAllowNull; // 是否允许为空
        private bool mIsKey;     // 是否主键

        public Field(int iFieldType, string sFieldName, bool bAllowNull)
        {
            // The cast does no range check, so an int outside the listed values is stored as an
            // unnamed enum value.
            this.FieldType = (EFieldType)iFieldType;
            this.FieldName = sFieldName;
            // No constructor argument sets the key flag, so it starts false and has to be set
            // through IsKey afterwards.
            this.IsKey = false;
            this.AllowNull = bAllowNull;
        }

        public EFieldType FieldType
        {
            get { return mFieldType; }
            set { mFieldType = value; }
        }

        public string FieldName
        {
            get { return mFieldName; }
            set { mFieldName = value; }
        }

        public bool AllowNull
        {
            get { return mAllowNull; }
            set { mAllowNull = value; }
        }

        public bool IsKey
        {
            get { return mIsKey; }
            set { mIsKey = value; }
        }
    }
}
