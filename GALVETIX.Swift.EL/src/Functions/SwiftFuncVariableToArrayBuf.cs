using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;

namespace GALVETIX.Swift.EL.Functions
{
}
