/*
 * Adds no members to DynamicData, so it carries no data of its own.
 */
namespace EvteTo.Vim {
    public class OptionValue : DynamicData {
    }
}
