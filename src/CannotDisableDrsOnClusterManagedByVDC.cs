/*
 * Fault type that adds no members of its own to RuntimeFault.
 */
namespace EvteTo.Vim {
    public class CannotDisableDrsOnClusterManagedByVDC : RuntimeFault { 
        public CannotDisableDrsOnClusterManagedByVDC() {
        }
    }


}
