/*
 * Defines an extended function on the ValueToUserData sub-id, passing the same count of 3 to its
 * base as the PackData functions do. Its RenderParameters writes nothing beyond what the base
 * class writes.
 */
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Functions.PackDataFunctions
{
    public class NSwiftElExtFuncSetVariable : SwiftElFincEx
    {
        public string Name;

        public NSwiftElExtFuncSetVariable()
          : base(SwiftExFunID.ValueToUserData, 3)
        {
        }

        public override void RenderParameters(System.IO.Stream stream)
        {
            base.RenderParameters(stream);
        }
    }
}
