/*
 * Sort directions numbered from 1, so the default value 0 names no member.
 */
namespace GALVETIX.Swift.CPS.UIModels.ConnectionManager
{
    public enum SortType
    {
        Acsending = 1,
        Descendeing = 2
    }
}
