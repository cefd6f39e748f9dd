// Stand-in of MoreMountains' NiceVibrations (a haptics plug-in, not available here): the namespace
// the code imports; nothing calls it.
namespace MoreMountains.NiceVibrations
{
    public static class Haptics { }
}
