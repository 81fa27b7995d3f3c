namespace GALVETIX.Swift.Messages.Swift.Data
{
    /// <summary>
    /// A radio by its 32-bit radio address, as the target of tracker reports.
    /// </summary>
    public class Radio
    {
        public Radio(uint address)
        {
            Address = address;
        }

        public uint Address { get; set; }

        public override string ToString()
        {
            return Address.ToString();
        }
    }
}
