/*
 * Ways a clip player may fit a clip: none, auto height or auto width.
 */
namespace EasyMobile
{
    public enum ClipPlayerScaleMode
    {
        None,
        AutoHeight,
        AutoWidth
    }
}
