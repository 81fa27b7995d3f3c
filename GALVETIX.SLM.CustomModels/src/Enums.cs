/*
 * Declares the integer codes the models share: connection kinds, license-service actions, history
 * activity ids and user roles. None of the enums names 0, so default(T) matches no member.
 */
namespace GALVETIX.SLM.CustomModels
{
    public enum ConnectionType
    {
        LAN = 1,
        USB_Serial = 2
    }

    public enum LicenseServiceActivity
    {
        AddingClient = 1,
        EditingClient = 2,
        ActivatingClient = 3,
        DeactivatingClient = 4,
        AddingDevice = 5,
        EditingDevice = 6,
        ActivatingDevice = 7,
        DeactivatingDevice = 8,
        AddingFirmware = 9,
        EditingFirmware = 10,
        BindingFirmwareToDevice = 11,
        UnbindingFirmwareFromDevice = 12,
        AddingNewLicense = 13,
        ActivatingLicense = 14,
        DeactivatingLicense = 15,
        EditingLicense = 16,
        AddingProductToLicense = 17,
        EditingProductInLicense = 18,
        ActivatingProductInLicense = 19,
        DeactivatingProductInLicense = 20,
        AddingProduct = 21,
        ActivatingProduct = 22,
        DeactivatingProduct = 23,
        EditingProduct = 24,
        BindingProductToDeviceFirmware = 25,
        UnbindingProductFromDeviceFirmware = 26,
        Authorizing = 27,
        AddingUser = 28,
        EditingUser = 29,
        ActivatingUser = 30,
        DeactivatingUser = 31
    }

    /// <summary>
    /// Activity ids that the history records give: a license service one takes the value of its
    /// LicenseServiceActivity, the activation service ones follow after them.
    /// </summary>
    public enum Activities
    {
        /// <summary>
        /// These reuse the LicenseServiceActivity numbers, for example EditLicense is 16 and
        /// EditUser is 29, so a cast between the two enums keeps the meaning for these entries.
        /// </summary>
        UnbindingFirmwareFromDevice = LicenseServiceActivity.UnbindingFirmwareFromDevice,
        EditLicense = LicenseServiceActivity.EditingLicense,
        EditProductInLicense = LicenseServiceActivity.EditingProductInLicense,
        ActivatingProduct = LicenseServiceActivity.ActivatingProduct,
        EditProduct = LicenseServiceActivity.EditingProduct,
        UnbindingProductFromDeviceFirmware = LicenseServiceActivity.UnbindingProductFromDeviceFirmware,
        EditUser = LicenseServiceActivity.EditingUser,
        /// <summary>
        /// These continue after DeactivatingUser = 31, so they collide with no
        /// LicenseServiceActivity value.
        /// </summary>
        ActivatingDemo = 32,
        RestoringProducts = 33
    }

    public enum UserRole
    {
        Administrator = 1,
        Manager = 2,
        RegularUser = 3
    }

}
