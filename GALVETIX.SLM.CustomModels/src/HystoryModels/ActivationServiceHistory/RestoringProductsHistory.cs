/*
 * Records a list of restored products and converts itself to and from XML text with a
 * DataContractSerializer. Serialize writes the entire object to a string. Deserialize parses such
 * a string into a temporary instance and copies its list into this one. ToString lists each
 * product's unique id and name on its own line.
 */
using GALVETIX.SLM.CustomModels.Entities;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace GALVETIX.SLM.CustomModels.HystoryModels.ActivationServiceHistory
{
    [DataContract]
    public class RestoringProductsHistory : IActivitiesHistory
    {
        #region Fields

        private List<Product> _restoredProducts = new List<Product>();
        
        #endregion

        #region Properties

        [DataMember]
        public List<Product> RestoredProducts
        {
            get { return _restoredProducts; }
            set
            {
                // Assigning null changes nothing, so a constructor call with null keeps the empty
                // list from the initializer.
                if (value == null)
                    return;

                _restoredProducts = value;
            }
        }

        #endregion

        #region Constructor

        public RestoringProductsHistory(List<Product> restoredProducts)
        {
            RestoredProducts = restoredProducts;
        }

        public RestoringProductsHistory() { }

        #endregion

        public int ActivityId { get { return (int)Activities.RestoringProducts; } }

        public string Serialize()
        {
            var dcs = new DataContractSerializer(typeof(RestoringProductsHistory));
            using (var stringWriter = new StringWriter()) {
                using (var writer = new XmlTextWriter(stringWriter)) {
                    dcs.WriteObject(writer, this);
                    // Without the flush, part of the XML could still sit in the writer's buffer
                    // when the text is read out.
                    writer.Flush();
                    return stringWriter.ToString();
                }
            }
        }

        public void Deserialize(string innerXml)
        {
            var dcs = new DataContractSerializer(typeof(RestoringProductsHistory));
            using (XmlReader reader = XmlReader.Create(new StringReader(innerXml))) {
                // Any parsing failure throws at this point, before the copy, so the instance stays
                // as it was.
                var resProdHistory = dcs.ReadObject(reader) as RestoringProductsHistory;

                if (resProdHistory != null) {
                    // A null list in the read object is ignored by the setter, and the current
                    // list survives.
                    RestoredProducts = resProdHistory.RestoredProducts;
                }
            }
        }

        public override string ToString()
        {
            string products = string.Empty;

            foreach (var prod in RestoredProducts) {
                // For one product with id 3 and name X, this appends "UID продукта: 3, Продукт:
                // X;" plus a newline; the trailing newline is not trimmed.
                products += $"UID продукта: {prod.ProductUniqueId}, Продукт: {prod.ProductName};\n";
            }

            return products;
        }
    }
}
