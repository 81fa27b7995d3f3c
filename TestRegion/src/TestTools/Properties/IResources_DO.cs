namespace TestTools.Properties
{
    using LocalizationCore;

    [System.CodeDom.Compiler.GeneratedCode("LocalizationTool.LocalizationCore", "1.0.0.0")]
    internal interface IResources_DO
    {
        [MetaInfo("Отменить")]
        string _cancel { get; }

        [MetaInfo("Не показывать это боьше")]
        string _dlg_never_show_again { get; }

        [MetaInfo("Неверное имя пути до файла")]
        string _ex_file_argument_exception { get; }

        [MetaInfo("Неверное значение имени файла")]
        string _ex_file_argument_null_exception { get; }

        [MetaInfo("Возникла ошибка чтения или записи файла")]
        string _ex_file_io_exception { get; }

        [MetaInfo("Слишком длинное имя до файла")]
        string _ex_file_io_path_too_long_exception { get; }

        [MetaInfo("Указанный файл не найден")]
        string _ex_file_not_found_exception { get; }

        [MetaInfo("Операция не является допустимой для данного файла, например, когда делается попытка вернуться на позицию до начала файла")]
        string _ex_file_not_supported_exception { get; }

        [MetaInfo("У пользователя отсутствуют соответствующие права на чтение или запись")]
        string _ex_file_security_exception { get; }

        [MetaInfo("Ошибка открытия файла")]
        string _ex_file_unable_to_open { get; }

        [MetaInfo("Операции по чтению и записи файла не поддерживаются")]
        string _ex_file_unauthorized_access_exception { get; }

        [MetaInfo("Загружена конфигурация по умолчанию")]
        string _log_app_config_not_loaded { get; }

        [MetaInfo("Приложение")]
        string _log_cat_app { get; }

        [MetaInfo("Устройство")]
        string _log_cat_device { get; }

        [MetaInfo("GPS")]
        string _log_cat_gps { get; }

        [MetaInfo("Конфигурация невалидна")]
        string _log_cfg_invalid { get; }

        [MetaInfo("Конфигурация загружена из файла")]
        string _log_cfg_loaded { get; }

        [MetaInfo("Конфигурация сохранена в файл")]
        string _log_cfg_saved { get; }

        [MetaInfo("просит конфиг, но таймер связи с устройством занят")]
        string _log_device_busy { get; }

        [MetaInfo("конфигурация устройства пуста")]
        string _log_device_conf_empty { get; }

        [MetaInfo("ошибка конфигурации устройства: {0}")]
        string _log_device_conf_fail { get; }

        [MetaInfo("конфигурация: объект невалиден")]
        string _log_device_conf_invalid { get; }

        [MetaInfo("конфигурация успешно установлена")]
        string _log_device_conf_ok { get; }

        [MetaInfo("ошибка остановки эмуляции оборудования")]
        string _log_device_emu_end_fail { get; }

        [MetaInfo("эмуляция оборудования остановлена")]
        string _log_device_emu_end_ok { get; }

        [MetaInfo("просит остановить эмуляцию оборудования")]
        string _log_device_emu_end_rq { get; }

        [MetaInfo("ошибка запуска эмуляции: {0}")]
        string _log_device_emu_fail { get; }

        [MetaInfo("эмуляция оборудования запущена")]
        string _log_device_emu_ok { get; }

        [MetaInfo("тип устройства не установлен")]
        string _log_device_not_set { get; }

        [MetaInfo("указаный порт занят и не может быть открыт")]
        string _log_device_ports_busy { get; }

        [MetaInfo("указанный порты всё ещё заняты")]
        string _log_device_port_in_use { get; }

        [MetaInfo("эмулируемое оборудование - отправитель")]
        string _log_device_role_emu { get; }

        [MetaInfo("эмулируемое оборудование - получатель")]
        string _log_device_role_rcv { get; }

        [MetaInfo("периодичность работы таймера: {0}")]
        string _log_device_transport_params { get; }

        [MetaInfo("GPS: не возможно построить маршрут из-за отсутствия реперных точек")]
        string _log_gps_exc_route { get; }

        [MetaInfo("GPS: воспроизведение маршрута приостановлено")]
        string _log_gps_paused { get; }

        [MetaInfo("GPS: проигрывание маршрута start")]
        string _log_gps_playing { get; }

        [MetaInfo("GPS: проигрывание маршрута остановлено")]
        string _log_gps_stopped { get; }

        [MetaInfo("GPS: передача навигационной информации (lat: {0}, lon: {1}, speed: {2} км/ч, #sats: {3})")]
        string _log_gps_tx_coords { get; }

        [MetaInfo("Получены данные: {0}")]
        string _log_received { get; }

        [MetaInfo("Получен отчёт устройства: {0}")]
        string _log_received_report { get; }

        [MetaInfo("эмулируемое устройство перешло в состояние: получатель")]
        string _log_receiver_device { get; }

        [MetaInfo("эмулируемое устройство перешло в состояние: отправитель")]
        string _log_sender_device { get; }

        [MetaInfo("Файл")]
        string _mi_File { get; }

        [MetaInfo("Следить за GPS-эмулятором")]
        string _mi_follow_gps { get; }

        [MetaInfo("Система помощи")]
        string _mi_help { get; }

        [MetaInfo("Загрузить конфигурацию из файла")]
        string _mi_load_elconf { get; }

        [MetaInfo("Загрузить маршруты")]
        string _mi_load_routes { get; }

        [MetaInfo("Языки")]
        string _mi_Locale { get; }

        [MetaInfo("Новый конфиг.")]
        string _mi_new_elconf { get; }

        [MetaInfo("Опции эмулятора")]
        string _mi_options { get; }

        [MetaInfo("Выход")]
        string _mi_quit { get; }

        [MetaInfo("Сохранить конфигурацию")]
        string _mi_save_elconf { get; }

        [MetaInfo("Сохранить конфигурацию в файл...")]
        string _mi_save_elconf_as { get; }

        [MetaInfo("Сохранить маршруты")]
        string _mi_save_routes { get; }

        [MetaInfo("Эмулировать только устройство")]
        string _mi_single_device { get; }

        [MetaInfo("Синхронизировать выбранные порты с GPS")]
        string _mi_sync_vports { get; }

        [MetaInfo("Вызвать справку")]
        string _mi_view_help { get; }

        [MetaInfo("Конфигурация изменена. Сохранить последние изменения?")]
        string _msg_config_changed { get; }

        [MetaInfo("Конфигурация уже существует. Переписать?")]
        string _msg_el_overwrite { get; }

        [MetaInfo("Запустить режим эмуляции?")]
        string _msg_emulation_mode { get; }

        [MetaInfo("OK")]
        string _ok { get; }

        [MetaInfo("Запустить режим эмуляции?")]
        string _txt_emulation_mode { get; }

        [MetaInfo("Получатель")]
        string _txt_receiver { get; }

        [MetaInfo("Выберите устройство:")]
        string _txt_select_device { get; }

        [MetaInfo("Отправитель")]
        string _txt_sender { get; }

        [MetaInfo("Внимание!")]
        string _warning { get; }

        [MetaInfo("Устройство")]
        string MenuDevice { get; }

        [MetaInfo("Два устройства")]
        string TwoDevice { get; }

        [MetaInfo("Копировать первую в очередь")]
        string button_Clone { get; }
        
        [MetaInfo("Создать радиус")]
        string Create_Radial_Region { get; }

        [MetaInfo("Создать регион")]
        string Create_Region { get; }

        [MetaInfo("Создать маршрут")]
        string Create_Route { get; }

        [MetaInfo("Ошибка")]
        string Error { get; }

        string Event { get; }

        string Param1 { get; }

        string Param2 { get; }

        string Position { get; }

        string Radial_Regions { get; }

        string Receive { get; }

        string Regions { get; }

        string Roulette { get; }

        string Routes { get; }

        string Send { get; }

        string Speed { get; }

        string Speed_max { get; }

        string Speed_min { get; }

        string Time { get; }

        string Apply { get; }

        string Map_Settings { get; }
        [MetaInfo("Радиус")]
        string Radius { get; }
        [MetaInfo("Открыть KML")]
        string OpenKML { get; }
        [MetaInfo("Удалить")]
        string Delete { get; }


    }
}
