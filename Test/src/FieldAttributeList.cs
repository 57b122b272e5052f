/*
 * Turns a Field's flags into an attribute line: the constructor records only the flags that differ
 * from their defaults, and GetAttributeString joins them.
 */
namespace Test
{
    using System.Collections.Generic;
    using System.Text;

    public class FieldAttributeList : Dictionary<string, string>
    {
        public FieldAttributeList(Field AField)
        {
            if (AField.AllowNull == false)
                this.Add("AllowNull", "false");
            if (AField.IsKey == true)
                this.Add("PrimaryKey", "true");
        }

        public string GetAttributeString()
        {
            StringBuilder s = new StringBuilder();

            foreach (KeyValuePair<string, string> kvp in this)
            {
                // A comma goes before every pair but the first, so a field with both flags gives a
                // line such as AllowNull=false,PrimaryKey=true.
                if (s.Length > 0)
                    s.Append(",");
                s.Append(kvp.Key + "=" + kvp.Value);
            }
            string Result = string.Empty;
            // A nullable, non-key field adds no entries, so the result is an empty string rather
            // than an empty attribute.
            if (s.Length > 0)
            {
                Result = "   [MFField(" + s.ToString() + ")]";
            }
            return Result;
        }
    }
}
