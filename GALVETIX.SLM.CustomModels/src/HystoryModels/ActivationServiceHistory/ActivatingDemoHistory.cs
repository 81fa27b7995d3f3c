/*
 * Marks that demo mode was activated; the record carries no data, so Serialize yields an empty
 * string, Deserialize ignores its input and ToString returns one fixed message.
 */
using System.Runtime.Serialization;

namespace GALVETIX.SLM.CustomModels.HystoryModels.ActivationServiceHistory
{
    [DataContract]
    public class ActivatingDemoHistory : IActivitiesHistory
    {
        public int ActivityId { get { return (int)Activities.ActivatingDemo; } }

        public string Serialize()
        {
            return string.Empty;
        }

        public void Deserialize(string innerXml)
        {
        }

        public override string ToString()
        {
            return $"Демо-режим успешно активирован";
        }
    }
}
