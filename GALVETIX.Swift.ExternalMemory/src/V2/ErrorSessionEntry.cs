namespace GALVETIX.Swift.ExternalMemory.V2
{
  /// <summary>
  /// A record whose length or CRC failed, kept with its offset, tick and flags only.
  /// </summary>
  public class ErrorSessionEntry : SessionEntry
  {
  }
}
