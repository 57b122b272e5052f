using Xunit;

namespace Test.Tests
{
    public class FieldTests
    {
        [Fact]
        public void FindGivesTheMappedTypeNameAndStringForACodeTheListLacks()
        {
            FieldTypeList list = new FieldTypeList();
            // Find turns a numeric column type code into the C# type name emitted for it, so 72
            // maps to Guid and 135 to DateTime.
            Assert.Equal("Guid", list.Find(72));
            Assert.Equal("DateTime", list.Find(135));
            // Code 7 is expected to fall back to string rather than throw or return null.
            Assert.Equal("string", list.Find(7));
            // 64-bit integer, binary, long text, single and variant columns
            Assert.Equal(new[] { "long", "byte[]", "byte[]", "byte[]", "string", "string", "float", "object" },
                new[] { list.Find(20), list.Find(128), list.Find(204), list.Find(205), list.Find(201), list.Find(203), list.Find(4), list.Find(12) });
        }

        [Fact]
        public void AttributeLineNamesNonNullAndKeyAndIsEmptyWithNeither()
        {
            Field key = new Field(72, "Guid", false);
            // The constructor takes only code, name and nullability, so the key flag is set
            // afterwards.
            key.IsKey = true;
            // Both flags go into one bracketed attribute, comma-separated without spaces, after
            // three leading spaces.
            Assert.Equal("   [MFField(AllowNull=false,PrimaryKey=true)]", new FieldAttributeList(key).GetAttributeString());
            Assert.Equal("   [MFField(AllowNull=false)]", new FieldAttributeList(new Field(200, "sID", false)).GetAttributeString());
            // A nullable, non-key field yields an empty string, not an empty attribute.
            Assert.Equal("", new FieldAttributeList(new Field(200, "sName", true)).GetAttributeString());
        }

        [Fact]
        public void DefaultTableTypeIsAView()
        {
            // default gives the enum's zero value, so tView must stay the member valued zero.
            Assert.Equal(ETableType.tView, default(ETableType));
        }
    }
}
