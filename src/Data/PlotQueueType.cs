/*
 * Plot queue kinds, implicitly numbered; DosFile is 0, the default.
 */
namespace Talnonex.AccuMark.Data
{
    public enum PlotQueueType
    {
        DosFile,
        Local        
    }
}
