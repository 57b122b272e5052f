/*
 * Adds no members, so it requires exactly IMFControlBase's members.
 */
namespace CALRIRO.UI.Interface
{
    public interface IMFPropertyGridControlBase : IMFControlBase
    {
    }
}
