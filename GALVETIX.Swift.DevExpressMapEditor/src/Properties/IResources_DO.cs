using System.CodeDom.Compiler;

namespace GALVETIX.Swift.DevExpressMapEditor.Properties
{
    /// <summary>
    /// / Контракт ресурсов для компонента
    /// Component resources contract
    /// </summary>
    ///	<summary>Перечисляет локализуемые ресурсы для component.</summary>
    [GeneratedCode("LocalizationTool.LocalizationCore", "1.0.0.0")]
    internal interface IResources_DO
    {
        /// <summary>
        ///   Looks up a localized string similar to Добавление региона типа "Радиус".
        /// </summary>
        string AddRadialRegionToolTip { get; }

        /// <summary>
        ///   Looks up a localized string similar to Добавление региона.
        /// </summary>
        string AddRegionToolTip { get; }

        /// <summary>
        ///   Looks up a localized string similar to Закачать карту.
        /// </summary>
        string CachMapToolTip { get; }

        /// <summary>
        ///   Looks up a localized string similar to Удаление региона.
        /// </summary>
        string DeleteRegionToolTip { get; }

        /// <summary>
        ///   Looks up a localized string similar to "Менеджер зоны покрытия".
        /// </summary>
        string MapEditorToolTip { get; }

        /// <summary>
        ///   Looks up a localized string similar to Открыть KML-файл.
        /// </summary>
        string OpenKMLFile { get; }

        /// <summary>
        ///   Looks up a localized string similar to Переключение отображения региона на карте.
        /// </summary>
        string ShowOrHideRegionToolTip { get; }

        /// <summary>
        ///   Looks up a localized string similar to Просмотр регионов.
        /// </summary>
        string ViewRegionToolTip { get; }
    }
}
