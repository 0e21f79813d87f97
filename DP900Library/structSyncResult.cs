/*
 * Value struct holding three long readings and flags for whether the start and finish modules
 * responded.
 */
namespace DP900Library
{
    public struct structSyncResult
    {
        public long MasterTimeHold02;
        public long MasterTimeHold03;
        public long SyncDiff;
        public bool StartModuleResponded;
        public bool FinishModuleResponded;
    }
}
