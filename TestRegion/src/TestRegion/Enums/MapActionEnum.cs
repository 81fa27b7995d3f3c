namespace TestRegion.Enums
{
    /// <summary>
    /// Current map interaction mode. Nothing means a click neither draws nor prints.
    /// </summary>
    public enum MapActionEnum
    {
        /// <summary>
        /// Ни чего
        /// </summary>
        Nothing,
        /// <summary>
        /// Рисуем путь.
        /// </summary>

        DrawRoute,
        /// <summary>
        /// Рисуем регион.
        /// </summary>
        DrawRegion,
        /// <summary>
        /// Печать
        /// </summary>
        Print,

    }

}
