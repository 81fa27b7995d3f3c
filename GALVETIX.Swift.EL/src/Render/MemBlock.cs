namespace GALVETIX.Swift.EL.Render
{
    /// <summary>
    /// Bytes of one rendered element placed at a page offset of the device memory.
    /// </summary>
    public class MemBlock
    {
        public const int PageSize = 16;

        public MemBlock(byte[] data, int pageOffset)
        {
            Data = data;
            PageOffset = pageOffset;
        }

        public byte[] Data { get; set; }

        public int PageOffset { get; }

        /// <summary>
        /// Pages the data takes, at least one.
        /// </summary>
        public int PageCount()
        {
            var length = Data?.Length ?? 0;
            return length == 0 ? 1 : (length + PageSize - 1) / PageSize;
        }
    }
}
