namespace CALRIRO.UI.Interface
{
    /// <summary>
    /// A control whose text can be read and written through the interface.
    /// </summary>
    public interface IMFControlTextBase
    {
        string Text { get; set; }
    }
}
