using System;

namespace CALRIRO.UI.Interface
{
    /// <summary>
    /// A control whose Click can be handled through the interface.
    /// </summary>
    public interface IMFButtonBase
    {
        event EventHandler Click;
    }
}
