/*
 * Records one user action for data-contract transfer: who acted, when, which
 * LicenseServiceActivity it was, and a history object holding the action's details. ActivityData
 * is typed as the IActivitiesHistory interface, so the KnownType list names the concrete history
 * classes the serializer may meet there. A history type can be read back only if it appears in
 * that list.
 */
using System;
using System.Runtime.Serialization;
using GALVETIX.SLM.CustomModels.HystoryModels;
using GALVETIX.SLM.CustomModels.HystoryModels.LicenseServiceHistory;

namespace GALVETIX.SLM.CustomModels.Entities
{
    [DataContract]
    [KnownType(typeof(AddingClientHistory))]
    [KnownType(typeof(EditingClientHistory))]
    [KnownType(typeof(ActivatingClientHistory))]
    [KnownType(typeof(DeactivatingClientHistory))]
    [KnownType(typeof(AddingDeviceHistory))]
    [KnownType(typeof(EditingDeviceHistory))]
    [KnownType(typeof(ActivatingDeviceHistory))]
    [KnownType(typeof(DeactivatingDeviceHistory))]
    [KnownType(typeof(AddingFirmwareHistory))]
    [KnownType(typeof(EditingFirmwareHistory))]
    [KnownType(typeof(BindingFirmwareToDeviceHistory))]
    [KnownType(typeof(UnbindingFirmwareFromDeviceHistory))]
    [KnownType(typeof(AddingNewLicenseHistory))]
    [KnownType(typeof(ActivatingLicenseHistory))]
    [KnownType(typeof(DeactivatingLicenseHistory))]
    [KnownType(typeof(EditingLicenseHistory))]
    [KnownType(typeof(AddingProductToLicenseHistory))]
    [KnownType(typeof(EditingProductInLicenseHistory))]
    [KnownType(typeof(ActivatingProductInLicenseHistory))]
    [KnownType(typeof(DeactivatingProductInLicenseHistory))]
    [KnownType(typeof(AddingProductHistory))]
    [KnownType(typeof(ActivatingProductHistory))]
    [KnownType(typeof(DeactivatingProductHistory))]
    [KnownType(typeof(EditingProductHistory))]
    [KnownType(typeof(BindingProductToDeviceFirmwareHistory))]
    [KnownType(typeof(UnbindingProductFromDeviceFirmwareHistory))]
    [KnownType(typeof(AuthorizingHistory))]
    [KnownType(typeof(ActivatingUserHistory))]
    [KnownType(typeof(AddingUserHistory))]
    [KnownType(typeof(DeactivatingUserHistory))]
    [KnownType(typeof(EditingUserHistory))]
    public class UserActivity
    {
        // Neither field has an initializer, so both are null until set. Their setters skip null,
        // so once a value is set it cannot be cleared through the property.
        private IActivitiesHistory _activityData;
        private string _userMadeActionName;

        [DataMember]
        public int ActivityId { get; set; }
        [DataMember]
        public int UserMadeActionId { get; set; }
        [DataMember]
        public string UserMadeActionName
        {
            get { return _userMadeActionName; }
            set
            {
                if (value == null) return;

                _userMadeActionName = value;
            }
        }
        [DataMember]
        public DateTime ActivityDate { get; set; }
        [DataMember]
        public LicenseServiceActivity Activity { get; set; }
        // This class does not check that the history object's type matches the Activity value.
        [DataMember]
        public IActivitiesHistory ActivityData
        {
            get { return _activityData; }
            set
            {
                if (value == null) return;

                _activityData = value;
            }
        }
    }
}
