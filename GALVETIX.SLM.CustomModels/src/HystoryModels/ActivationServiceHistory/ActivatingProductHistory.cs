/*
 * Records which products were activated and stores itself as XML text. Serialize writes the whole
 * object through a DataContractSerializer into a string. Deserialize reads such text into a
 * temporary instance and copies its product list into this one, rather than returning a new
 * object. ToString turns the list into one display line per product.
 */
using GALVETIX.SLM.CustomModels.Entities;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace GALVETIX.SLM.CustomModels.HystoryModels.ActivationServiceHistory
{
    [DataContract]
    public class ActivatingProductHistory : IActivitiesHistory
    {
        #region Fields

        private List<Product> _activatedProducts = new List<Product>();
        
        #endregion

        #region Properties

        [DataMember]
        public List<Product> ActivatedProducts
        {
            get { return _activatedProducts; }
            set
            {
                // Refusing null keeps a usable list in place for ToString's loop; the initializer
                // supplies an empty one.
                if (value == null)
                    return;

                _activatedProducts = value;
            }
        }

        #endregion

        #region Constructor

        public ActivatingProductHistory(List<Product> activatedProducts)
        {
            ActivatedProducts = activatedProducts;
        }

        public ActivatingProductHistory() { }

        #endregion

        public int ActivityId { get { return (int)Activities.ActivatingProduct; } }

        public string Serialize()
        {
            var dcs = new DataContractSerializer(typeof(ActivatingProductHistory));
            using (var stringWriter = new StringWriter()) {
                using (var writer = new XmlTextWriter(stringWriter)) {
                    dcs.WriteObject(writer, this);
                    // Flushing first makes sure all buffered XML reaches the StringWriter before
                    // its text is taken.
                    writer.Flush();
                    return stringWriter.ToString();
                }
            }
        }

        public void Deserialize(string innerXml)
        {
            var dcs = new DataContractSerializer(typeof(ActivatingProductHistory));
            using (XmlReader reader = XmlReader.Create(new StringReader(innerXml))) {
                // Malformed text throws here, before anything is assigned, so this instance stays
                // unchanged.
                var actProdHistory = dcs.ReadObject(reader) as ActivatingProductHistory;

                if (actProdHistory != null) {
                    // If the XML had no list, the read object's field is null and the setter drops
                    // it, so this instance keeps its current list.
                    ActivatedProducts = actProdHistory.ActivatedProducts;
                }
            }
        }

        public override string ToString()
        {
            string products = string.Empty;

            // Each product adds a line ending in ";\n", so an empty list gives an empty string and
            // a non-empty one ends with a newline.
            foreach (var prod in ActivatedProducts) {
                products += $"UID продукта: {prod.ProductUniqueId}, Продукт: {prod.ProductName};\n";
            }

            return products;
        }
    }
}
