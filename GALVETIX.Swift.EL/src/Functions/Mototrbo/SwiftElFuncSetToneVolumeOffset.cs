namespace GALVETIX.Swift.EL.Functions.Mototrbo
{
   using Attributes;
   using Backbone;
   using System.IO;
   using System.Windows;
   using System.Xml.Serialization;

   /// <summary>
   /// Contains a description of the function SetToneVolumeOffset
   /// </summary>
   [XmlType(TypeName = "Radio_ToneVolume_Set")]
   [ElItemLocalization(ElCulture.En, "Set the volume of the tone alerts MOTOTRBO", "Set the volume of the tone alerts")]
   [ElItemLocalization(ElCulture.Ru, "Установить громкость тональных оповещений MOTOTRBO", "Установить громкость тональных оповещений")]
   [ElGroup(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio)]
   public class SwiftElFuncSetToneVolumeOffset : SwiftElFunction
   {
      /// <summary>
      /// Domestic variable that stores the deviation from the current volume
      /// </summary>
      private sbyte m_offset;
      
      /// <summary>
      /// Constructor
      /// </summary>
      public SwiftElFuncSetToneVolumeOffset() : base(SwiftFunID.SetToneVolumeOffset)
      {
      }

      /// <summary>
      /// Offset property
      /// </summary>
      [XmlAttribute]
      public sbyte Offset
      {
         get { return m_offset; }
         set
         {
            m_offset = value;
            OnPropertyChanged(nameof(Offset));
         }
      }

      /// <summary>
      /// Has made parameters in the form of bytes
      /// </summary>
      /// <param name="stream">The stream in which the rendering of the parameters</param>
      public override void RenderParameters(Stream stream)
      {
         // A nonzero offset uses subtype 1 with one signed byte, so -1 is sent as 0xFF. A zero
         // offset sends only the function ID and no data byte.
         if (Offset != 0)
         {
            // Byte 1. ID function (bits 0..4) and the subspecies (bits 7..5)
            stream.WriteByte((byte)((int)FunID | 0x20));
            // Byte 2. The deviation from the current volume
            stream.WriteByte((byte)Offset);
         }
         else
         {
            // Mode of absolute value
            stream.WriteByte((byte)(FunID));
         }
      }
   }
}
