/*
 * Deletion and clipboard-copy modes numbered -1 to 2, used by IF_Base.IsCutable and SetCutable.
 */
namespace BRAMETRA.Ofml.Packages.brametra.found
{
    public enum CutableMode
    {
        NotDeletable = -1,
        DeletableThroughHigherLevelInstance = 0,
        DeletableAndCopyableToClipboard = 1,
        DeletableButNotCopyableToClipboard = 2
    }
}
