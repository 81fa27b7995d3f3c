using System.IO;

namespace GALVETIX.Swift.Configurations.Models.Audio
{
    /// <summary>
    /// Version 7 of the A200 audio block: the four bytes of <see cref="StmF2CoreAudioSettings"/>,
    /// then the flags byte (CSQ control 0x1, mode 0x2, route 0x4) and three reserved bytes, as in
    /// <see cref="A100AudioSettingsV7"/>.
    /// </summary>
    public class A200AudioSettingsV7 : StmF2CoreAudioSettings
    {
        public A200AudioSettingsV7()
        {
            CsqControl = CsqControls.CsqIgnore;
            Mode = Modes.Simplex;
            AudioRoute = AudioRoutes.None;
        }

        public A200AudioSettingsV7(byte[] data, ref int index) : this()
        {
            ParseBlock(data, ref index);

            byte flags = data[index++];
            CsqControl = (CsqControls)(flags & 0x1);
            Mode = (Modes)(flags & 0x2);
            AudioRoute = (AudioRoutes)(flags & 0x4);
            index += 3;
        }

        public override void Render(Stream stream)
        {
            base.Render(stream);
            stream.WriteByte((byte)((byte)CsqControl.Value | (byte)Mode.Value | (byte)AudioRoute.Value));
            stream.WriteByte(0);
            stream.WriteByte(0);
            stream.WriteByte(0);
        }
    }
}
