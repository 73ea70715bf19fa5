/*
 * Policies an AEMDataChangeWatcher reports; its default constructor picks AllowsAllCalls.
 */
namespace ATI.ACE.NEWAEM.Foundation
{
    public enum SynchronizationPolicy
    {
        AllowsAllCalls,
        AllowsOnlyReadCalls,
        DiscardAllCalls
    }
}
