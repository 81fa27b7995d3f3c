using System;
using System.Collections.Generic;
using GALVETIX.SLM.CustomModels;
using GALVETIX.SLM.CustomModels.AdditionalModels;
using GALVETIX.SLM.CustomModels.Entities;
using ActivatingProductHistory = GALVETIX.SLM.CustomModels.HystoryModels.ActivationServiceHistory.ActivatingProductHistory;
using GALVETIX.SLM.CustomModels.HystoryModels.LicenseServiceHistory;
using Xunit;

namespace GALVETIX.SLM.CustomModels.Tests
{
    public class ActivityHistoryTests
    {
        [Fact]
        public void Activity_history_saved_to_xml_reads_back()
        {
            var saved = new ActivatingProductHistory(new List<Product>
            {
                new Product { ProductUniqueId = 7, ProductName = "GPS", ProductCode = "P-7", Status = true }
            });
            var read = new ActivatingProductHistory();
            read.Deserialize(saved.Serialize());
            // The lists are compared element by element, so the products must read back in the
            // same order.
            Assert.Equal(saved.ActivatedProducts, read.ActivatedProducts);

            var key = Guid.NewGuid();
            // The arguments are the key, the old owner, the new owner, then two flags.
            var edit = new EditingLicenseHistory(key, "old owner", "new owner", false, true);
            var editRead = new EditingLicenseHistory();
            editRead.Deserialize(edit.Serialize());
            Assert.Equal(key, editRead.LicenseKey);
            Assert.Equal("new owner", editRead.NewLicenseOwner);
            // ActivityId comes from the history type itself, not from anything passed to the
            // constructor.
            Assert.Equal((int)LicenseServiceActivity.EditingLicense, editRead.ActivityId);
        }

        // A device edit read back from its XML, where only the name changed.
        [Fact]
        public void A_device_edit_lists_only_what_changed()
        {
            var types = new DeviceConnectionTypes();
            types.Add(ConnectionType.LAN);
            // Old and new values differ only in the name ("Radio" to "Radio 2"), so the text lists
            // a single change.
            var edit = new EditingDeviceHistory(1, 1, "Radio", "Radio 2", "R-1", "R-1", true, true, "", "",
                types, types, new List<Firmware> { new Firmware { FirmwareName = "1.0" } }, new List<Firmware> { new Firmware { FirmwareName = "1.0" } });
            var read = new EditingDeviceHistory();
            read.Deserialize(edit.Serialize());

            // The exact text is checked, including the "\n" between the heading and the change, so
            // any change to wording or order fails.
            Assert.Equal("Отредактировано устройство Radio. Обновленные данные:\nИмя устройства изменилось на: Radio 2", read.ToString());
        }
    }
}
