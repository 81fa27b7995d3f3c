namespace GALVETIX.Map.Common.NMEA.Sentences
{
    /// <summary>
    /// NONE marks a sentence of no listed kind.
    /// </summary>
    public enum NmeaSentencesEnum
    {
        NONE,
        GPGGA,  //Time, position, and fix type data.
        GPRMC   //Time, date, position, course and speed data.
    }
}
