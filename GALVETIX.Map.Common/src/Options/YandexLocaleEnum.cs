namespace GALVETIX.Map.Common.Options
{
    /// <summary>
    /// Map language of the Yandex tiles; the name is the culture name with '_' for '-'. Stored as
    /// its number; en_us (1) is what a settings file without the value loads as.
    /// </summary>
    public enum YandexLocaleEnum
    {
        en_us = 1,
        en_ru = 2
    }
}
