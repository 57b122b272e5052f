namespace CALRIRO.UI.Interface
{
    /// <summary>
    /// Name, size, position and state of a wrapped control. It inherits IMFButtonBase and
    /// IMFControlTextBase, so one IMFControlBase reference also reaches Click and Text.
    /// </summary>
    public interface IMFControlBase : IMFButtonBase, IMFControlTextBase
    {
        string Name { get; set; }
        int Height { get; set; }
        int Width { get; set; }
        int Left { get; set; }
        int Top { get; set; }
        bool Visible { get; set; }
        bool Enabled { get; set; }
        int TabIndex { get; set; }
    }
}
