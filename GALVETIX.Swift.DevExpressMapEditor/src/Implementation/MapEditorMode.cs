namespace GALVETIX.Swift.DevExpressMapEditor.Implementation
{
    /// <summary>
    /// Режим работы редактора.
    /// </summary>
    public enum MapEditorMode
    {
        /// <summary>
        /// Просмотр.
        /// </summary>
        View,

        /// <summary>
        /// Добавление. 
        /// </summary>
        Add,

        /// <summary>
        /// Добавление точки.
        /// </summary>
        AddPoint
    }
}
