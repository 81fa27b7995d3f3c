/*
 * Contract for history records that expose an activity id and convert to and from a string.
 */
namespace GALVETIX.SLM.CustomModels.HystoryModels
{
    public interface IActivitiesHistory
    {
        int ActivityId { get; }

        string Serialize();

        void Deserialize(string innerXml);
    }
}
