using System;
using System.Collections.Generic;
using GALVETIX.SLM.CustomModels;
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
            Assert.Equal(saved.ActivatedProducts, read.ActivatedProducts);

            var key = Guid.NewGuid();
            var edit = new EditingLicenseHistory(key, "old owner", "new owner", false, true);
            var editRead = new EditingLicenseHistory();
            editRead.Deserialize(edit.Serialize());
            Assert.Equal(key, editRead.LicenseKey);
            Assert.Equal("new owner", editRead.NewLicenseOwner);
            Assert.Equal((int)LicenseServiceActivity.EditingLicense, editRead.ActivityId);
        }
    }
}
