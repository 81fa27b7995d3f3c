/*
 * Wraps a ProductInLicense for display, exposing its fields read-only and keeping its own
 * activation flag that raises change notifications.
 */
using GALVETIX.Swift.CPS.UIModels;
using GALVETIX.Swift.CPS.Rules;
using GALVETIX.SLM.CustomModels.Entities;

namespace GALVETIX.Swift.CPS.Models {
    public class LicenseModel : BusinessEntityBase {
        private readonly ProductInLicense m_product;
        private bool m_activated;

        public LicenseModel(ProductInLicense product, bool activated) {
            m_product = product;

            // Computed once: true when the product is not activated now, both product status flags
            // are set and some remnant remains. For example, activated false with both flags true
            // and remnant 3 gives true; remnant 0 gives false.
            ActivatedBefor = !activated && m_product.ProductInLicenseStatus && m_product.Status && m_product.ProductRemnant > 0;

            m_activated = activated;
        }

        public int ProductUniqueId {
            get { return m_product.ProductUniqueId; }
        }

        public string ProductCode {
            get { return m_product.ProductCode; }
        }

        public string ProductName {
            get { return m_product.ProductName; }
        }

        public int ProductCount {
            get { return m_product.ProductCount; }
        }

        public bool ActivatedBefor { get; }

        public int ProductRemnant {
            get { return m_product.ProductRemnant; }
        }

        /// <summary>
        /// Returns the local activation flag, not m_product.ProductInLicenseStatus. A notification
        /// is raised only when the value actually changes.
        /// </summary>
        public bool ProductInLicenseStatus {
            get {
                return m_activated;
            }

            set {
                if(m_activated != value) {
                    m_activated = value;

                    RaisePropertyChanged(nameof(ProductInLicenseStatus));
                }
            }
        }
    }
}
