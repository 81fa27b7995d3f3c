/*
 * Lists the groups that EL objects are sorted into, each with an English and a Russian display
 * name given through ElEnumLocalization attributes. Every member's number is written out, and
 * together they run from 0x00 to 0x25 with no gaps or repeats. Moving a line therefore changes no
 * value, but renumbering a member changes which member a given number maps to. The regions gather
 * related groups, but the last region's members take numbers after the message groups, so number
 * ranges only roughly follow the topics.
 */
using System;

namespace GALVETIX.Swift.EL.Attributes
{
    /// <summary>
    /// No underlying type is given, so values are int, though every value from 0x00 to 0x25 would
    /// also fit in a byte.
    /// </summary>
    public enum ElGroup
    {
        #region CPS groups

        /// <summary>
        /// At 0x00 this is default(ElGroup), so an ElGroup field left unset reads as CpsWrappers.
        /// </summary>
        [ElEnumLocalization(ElCulture.En, "Cps wrappers")]
        [ElEnumLocalization(ElCulture.Ru, "Cps wrappers")]
        CpsWrappers = 0x00,
        /// <summary>
        /// The two Cps sub-groups follow at 0x01 and 0x02, and for them both cultures carry the
        /// same English text.
        /// </summary>
        [ElEnumLocalization(ElCulture.En, "Cps Actions")]
        [ElEnumLocalization(ElCulture.Ru, "Cps Actions")]
        CpsWrappersActions = 0x01,
        /// <summary>
        /// The next number, 0x03, opens the events region.
        /// </summary>
        [ElEnumLocalization(ElCulture.En, "Cps Conditions")]
        [ElEnumLocalization(ElCulture.Ru, "Cps Conditions")]
        CpsWrappersConditions = 0x02,



        #endregion

        #region Events groups

        /// <summary>
        /// The general events group is 0x03, and the specific event groups follow at 0x04–0x07,
        /// while RegionsEvents sits apart at 0x21.
        /// </summary>
        [ElEnumLocalization(ElCulture.En, "Events")]
        [ElEnumLocalization(ElCulture.Ru, "События")] Events = 0x03,
        [ElEnumLocalization(ElCulture.En, "Pins & keys events")]
        [ElEnumLocalization(ElCulture.Ru, "События контактов и кнопок")] PinsAndKeysEvents = 0x04,
        /// <summary>
        /// The matching condition group for the accelerometer is ConditionsForAccelerometer at
        /// 0x0C.
        /// </summary>
        [ElEnumLocalization(ElCulture.En, "Accelerometer Events")]
        [ElEnumLocalization(ElCulture.Ru, "События акселлерометра")] AccelerometerEvents = 0x05,
        [ElEnumLocalization(ElCulture.En, "Message Received")]
        [ElEnumLocalization(ElCulture.Ru, "Принято сообщение")] MsgReceivedEvents = 0x06,
        /// <summary>
        /// RadioStatusEvents at 0x07 closes the events run, and 0x08 starts the conditions.
        /// </summary>
        [ElEnumLocalization(ElCulture.En, "Radio Status events")]
        [ElEnumLocalization(ElCulture.Ru, "События статуса радио")] RadioStatusEvents = 0x07,

        #endregion

        #region Conditions groups

        ///<summary> Общая группа условий </summary>
        [ElEnumLocalization(ElCulture.En, "Conditions")]
        [ElEnumLocalization(ElCulture.Ru, "Условия")] Conditions = 0x08,
        ///<summary> Устаревшие условия - помечаются ### 18.02.2014 ###, объекты EsxObject.Obsolete не удаляются,
        /// но в ESX-редакторе не отображается в списке кондишнов и не прожимается в схему </summary>
        [ElEnumLocalization(ElCulture.En, "Obsolete Conditions")]
        [ElEnumLocalization(ElCulture.Ru, "Obsolete Условия")] ObsoleteConditions = 0x9,

        ///<summary> Условия регионов </summary>
        [ElEnumLocalization(ElCulture.En, "Conditions for regions")]
        [ElEnumLocalization(ElCulture.Ru, "Условия для регионов")] ConditionsForRegions = 0xA,
        ///<summary> Условия pin-контактов </summary>
        [ElEnumLocalization(ElCulture.En, "Conditions for pins")]
        [ElEnumLocalization(ElCulture.Ru, "Условия для контактов")] ConditionsForInputPins = 0xB,
        ///<summary> Условия акселлерометра </summary>
        [ElEnumLocalization(ElCulture.En, "Conditions for accelerometer")]
        [ElEnumLocalization(ElCulture.Ru, "Условия для акселлерометра")] ConditionsForAccelerometer = 0xC,
        ///<summary> Условия таймеров </summary>
        [ElEnumLocalization(ElCulture.En, "Conditions for timer")]
        [ElEnumLocalization(ElCulture.Ru, "Условия для таймеров")] ConditionsForTimer = 0xD,
        ///<summary> Условия для данных </summary>
        [ElEnumLocalization(ElCulture.En, "Conditions for data")]
        [ElEnumLocalization(ElCulture.Ru, "Условия для данных")] ConditionsForData = 0xE,
        ///<summary> Условия для обработчиков </summary>
        [ElEnumLocalization(ElCulture.En, "Conditions for handlers")]
        [ElEnumLocalization(ElCulture.Ru, "Условия для обработчиков")] ConditionsForHandlers = 0xF,

        #endregion

        #region Actions groups

        ///<summary> Общая группа действий </summary>
        [ElEnumLocalization(ElCulture.En, "Actions")]
        [ElEnumLocalization(ElCulture.Ru, "Действия")] Actions = 0x10,
        ///<summary> Устаревшие действия - помечаются ### 18.02.2014 ###, объекты EsxObject.Obsolete не удаляются,
        /// но в ESX-редакторе не отображается в списке кондишнов и не прожимается в схему </summary>
        [ElEnumLocalization(ElCulture.En, "Obsolete Actions")]
        [ElEnumLocalization(ElCulture.Ru, "Obsolete Действия")] ObsoleteActions = 0x11,
        /// <summary>
        /// ParametrsSetting sits at 0x12 inside the actions run 0x10–0x1D, after the general and
        /// obsolete action groups.
        /// </summary>
        [ElEnumLocalization(ElCulture.En, "Parametrs setting")]
        [ElEnumLocalization(ElCulture.Ru, "Установка параметров")] ParametrsSetting = 0x12,
        ///<summary> Действия с передатчиком </summary>
        [ElEnumLocalization(ElCulture.En, "Actions with MOTOTRBO radio")]
        [ElEnumLocalization(ElCulture.Ru, "Действия с радиостанцией MOTOTRBO")] ActionsWithMototrboRadio = 0x13,
        ///<summary> Действия с каналами передатчика </summary>
        [ElEnumLocalization(ElCulture.En, "Actions with MOTOTRBO Channels")]
        [ElEnumLocalization(ElCulture.Ru, "Действия с каналами MOTOTRBO")] ActionsWithMototrboRadioChannels = 0x14,
        ///<summary>Действия с меню радиостанции</summary>
        [ElEnumLocalization(ElCulture.En, "Actions with MOTOTRBO Menu")]
        [ElEnumLocalization(ElCulture.Ru, "Действия с меню MOTOTRBO")] ActionsWithMototrboRadioMenu = 0x15,
        ///<summary> Действия c выходами </summary>
        [ElEnumLocalization(ElCulture.En, "Actions with pins")]
        [ElEnumLocalization(ElCulture.Ru, "Действия с контактами")] ActionsWithOutputPins = 0x16,

        ///<summary> Действия по отправке данных </summary>
        [ElEnumLocalization(ElCulture.En, "Sending data")]
        [ElEnumLocalization(ElCulture.Ru, "Отправка данных")] ActionsForSendingData = 0x17,
        ///<summary> Действия по отправке событий </summary>
        [ElEnumLocalization(ElCulture.En, "Sending events")]
        [ElEnumLocalization(ElCulture.Ru, "Отправка событий")] ActionsForSendingEvents = 0x18,
        ///<summary> Арифмитические действия </summary>
        [ElEnumLocalization(ElCulture.En, "Arithmetical operations")]
        [ElEnumLocalization(ElCulture.Ru, "Арифметические действия")] ArithmeticalOperations = 0x19,
        ///<summary> Действия с данными </summary>
        [ElEnumLocalization(ElCulture.En, "Actions with the data")]
        [ElEnumLocalization(ElCulture.Ru, "Действия с данными")] ActionsWithTheData = 0x1A,
        ///<summary> Действия с пользовательскими данными </summary>
        [ElEnumLocalization(ElCulture.En, "Actions with user data")]
        [ElEnumLocalization(ElCulture.Ru, "Действия с пользовательскими данными")] ActionsWithUserData = 0x1B,

        ///<summary> Сборка сообщения </summary>
        [ElEnumLocalization(ElCulture.En, "Adding data to the report")]
        [ElEnumLocalization(ElCulture.Ru, "Добавление данных в отчет")] ActionOfAddingDataToTheReport = 0x1C,

        ///<summary> Действия с обработчиками </summary>
        [ElEnumLocalization(ElCulture.En, "Actions with handler")]
        [ElEnumLocalization(ElCulture.Ru, "Действия с обработчиками")] ActionsWithHandler = 0x1D,

        #endregion

        #region Messages groups

        ///<summary> Сообщения </summary>
        [ElEnumLocalization(ElCulture.En, "Messages")]
        [ElEnumLocalization(ElCulture.Ru, "Сообщения")] Messages = 0x1E,

        ///<summary> Сообщения </summary>
        [ElEnumLocalization(ElCulture.En, "RalreNex Messages")]
        [ElEnumLocalization(ElCulture.Ru, "Сообщения RalreNex ")] RalrenexMessages = 0x1F,
        ///<summary> Сообщения </summary>
        [ElEnumLocalization(ElCulture.En, "Other messages")]
        [ElEnumLocalization(ElCulture.Ru, "Сообщения")] OtherMessages = 0x20,

        #endregion

        #region Groups the items name that the list above lacked (numbered in the order they are used)

        /// <summary>
        /// RegionsEvents, 0x21, belongs by topic with the event groups 0x03–0x07 but takes the
        /// first number after OtherMessages (0x20).
        /// </summary>
        [ElEnumLocalization(ElCulture.En, "Regions events")]
        [ElEnumLocalization(ElCulture.Ru, "События регионов")] RegionsEvents = 0x21,
        /// <summary>
        /// ConditionsForTasks is 0x22, outside the range 0x08–0x0F where the other condition groups
        /// lie, so a test on that range alone would not include it.
        /// </summary>
        [ElEnumLocalization(ElCulture.En, "Conditions for tasks")]
        [ElEnumLocalization(ElCulture.Ru, "Условия для задач")] ConditionsForTasks = 0x22,
        /// <summary>
        /// AwaitActions (0x23) and the two groups after it are action groups that lie outside the
        /// 0x10–0x1D actions run.
        /// </summary>
        [ElEnumLocalization(ElCulture.En, "Await actions")]
        [ElEnumLocalization(ElCulture.Ru, "Действия ожидания")] AwaitActions = 0x23,
        [ElEnumLocalization(ElCulture.En, "Actions with tasks")]
        [ElEnumLocalization(ElCulture.Ru, "Действия с задачами")] ActionsWithTasks = 0x24,
        /// <summary>
        /// ActionsWithTimer, 0x25, is the highest value, so a new group continuing the gap-free run
        /// would take 0x26.
        /// </summary>
        [ElEnumLocalization(ElCulture.En, "Actions with timer")]
        [ElEnumLocalization(ElCulture.Ru, "Действия с таймером")] ActionsWithTimer = 0x25,

        #endregion
    }
}
