// Stand-in for the SOFT_DESIGNUI vendor library (not available): text rendering quality of its controls.
namespace SOFT_DESIGNUI
{
    public static partial class DesignModule
    {
        public enum TextRendering
        {
            SystemDefault,
            AntiAlias,
            ClearType
        }
    }
}
