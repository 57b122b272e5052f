/*
 * Empty interface: implementing it adds no members, only this type.
 */
namespace CALRIRO.UI.Interface
{
    public interface IMFDXErrorProviderBase
    {
    }
}
