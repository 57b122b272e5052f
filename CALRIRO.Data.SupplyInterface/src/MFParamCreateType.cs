namespace CALRIRO.Data.SupplyInterface
{
    /// <summary>
    /// All is zero, so it is the default for unset values.
    /// </summary>
    public enum MFParamCreateType
    {
        All, // 모두적용
        Field, // 필드(INSERT나 PROCEDURE의 IN파라메터만 적용한다.)
        Where // Where(UPDATE나 PROCEDURE의 OUT파라메터만 적용한다.)
    }
}
