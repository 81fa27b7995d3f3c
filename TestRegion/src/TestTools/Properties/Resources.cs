/*
 * Supplies the tool's display texts by key through two routes that meet in GetString: static
 * properties for code in this program, and the single Resources_DO object behind Instance for
 * bound screens. Every property is computed on each read rather than stored, so each access
 * repeats the lookup and a switched language shows on the next read. GetString asks
 * LocalizationStorage for the prefixed key first and falls back to the embedded neutral resources
 * only when that returns null. The property names double as keys through nameof, which ties each
 * name to an entry in the language files and in Resources.resx.
 */
using System.Globalization;
using System.Resources;
using GALVETIX.Localization;

namespace TestTools.Properties
{
    /// <summary>
    /// The texts of the test tool. Each is read from the chosen language file of
    /// GALVETIX.Localization under "TestTools.Properties.Resources." and its name, else from the
    /// English texts embedded in this assembly (Resources.resx); a text in neither gives null.
    /// Instance is the object that ResourcesBindingExtension binds screens to.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("LocalizationTool.LocalizationCore", "1.0.0.0")]
    internal static class Resources
    {
        /// <summary>
        /// Built once for the type; its base name must match the manifest name of the embedded
        /// Resources.resx, or the first fallback lookup throws MissingManifestResourceException
        /// instead of returning null.
        /// </summary>
        private static readonly ResourceManager s_embedded =
            new ResourceManager("TestTools.Properties.Resources", typeof(Resources).Assembly);

        /// <summary>
        /// Created during type initialization and never replaced, so every binding shares one
        /// stateless object whose properties all read through GetString.
        /// </summary>
        public static IResources_DO Instance { get; } = new Resources_DO();

        /// <summary>
        /// Names of the three lists of the main view; they must differ, as the lists are found by
        /// them.
        /// </summary>
        internal static string Regions => GetString(nameof(Regions));

        /// <summary>
        /// The same key is also exposed through Instance, so a bound screen and code read the same
        /// text for it.
        /// </summary>
        internal static string Radial_Regions => GetString(nameof(Radial_Regions));

        /// <summary>
        /// Not cached: MainWindow reads Routes and Regions at each use, so a category name follows
        /// the language that is current at the time of the call.
        /// </summary>
        internal static string Routes => GetString(nameof(Routes));

        /// <summary>
        /// The name is the bare key. For example, GetString("Routes") asks LocalizationStorage for
        /// "TestTools.Properties.Resources.Routes", and only if that gives null is the embedded set
        /// asked for "Routes". An empty string from the language file counts as found, because ??
        /// only skips null.
        /// </summary>
        internal static string GetString(string name)
        {
            // InvariantCulture makes the fallback read the neutral resources of this assembly
            // whatever the thread's UI culture is, so satellite assemblies play no part in this
            // step.
            return LocalizationStorage.GetLocalizedString("TestTools.Properties.Resources." + name)
                   ?? s_embedded.GetString(name, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Private, so screens reach it only through Instance as IResources_DO. Each member's key
        /// is its own name via nameof, so renaming a member changes which entry it reads, and a key
        /// absent from both sources then yields null.
        /// </summary>
        private class Resources_DO : IResources_DO
        {
            /// <summary>
            /// The leading underscore is part of the key, so the entry is named "_cancel", not
            /// "cancel".
            /// </summary>
            public string _cancel => GetString(nameof(_cancel));
            public string _dlg_never_show_again => GetString(nameof(_dlg_never_show_again));
            public string _ex_file_argument_exception => GetString(nameof(_ex_file_argument_exception));
            public string _ex_file_argument_null_exception => GetString(nameof(_ex_file_argument_null_exception));
            public string _ex_file_io_exception => GetString(nameof(_ex_file_io_exception));
            public string _ex_file_io_path_too_long_exception => GetString(nameof(_ex_file_io_path_too_long_exception));
            public string _ex_file_not_found_exception => GetString(nameof(_ex_file_not_found_exception));
            public string _ex_file_not_supported_exception => GetString(nameof(_ex_file_not_supported_exception));
            public string _ex_file_security_exception => GetString(nameof(_ex_file_security_exception));
            public string _ex_file_unable_to_open => GetString(nameof(_ex_file_unable_to_open));
            public string _ex_file_unauthorized_access_exception => GetString(nameof(_ex_file_unauthorized_access_exception));
            public string _log_app_config_not_loaded => GetString(nameof(_log_app_config_not_loaded));
            public string _log_cat_app => GetString(nameof(_log_cat_app));
            public string _log_cat_device => GetString(nameof(_log_cat_device));
            public string _log_cat_gps => GetString(nameof(_log_cat_gps));
            public string _log_cfg_invalid => GetString(nameof(_log_cfg_invalid));
            public string _log_cfg_loaded => GetString(nameof(_log_cfg_loaded));
            public string _log_cfg_saved => GetString(nameof(_log_cfg_saved));
            public string _log_device_busy => GetString(nameof(_log_device_busy));
            public string _log_device_conf_empty => GetString(nameof(_log_device_conf_empty));
            public string _log_device_conf_fail => GetString(nameof(_log_device_conf_fail));
            public string _log_device_conf_invalid => GetString(nameof(_log_device_conf_invalid));
            public string _log_device_conf_ok => GetString(nameof(_log_device_conf_ok));
            public string _log_device_emu_end_fail => GetString(nameof(_log_device_emu_end_fail));
            public string _log_device_emu_end_ok => GetString(nameof(_log_device_emu_end_ok));
            public string _log_device_emu_end_rq => GetString(nameof(_log_device_emu_end_rq));
            public string _log_device_emu_fail => GetString(nameof(_log_device_emu_fail));
            public string _log_device_emu_ok => GetString(nameof(_log_device_emu_ok));
            public string _log_device_not_set => GetString(nameof(_log_device_not_set));
            public string _log_device_ports_busy => GetString(nameof(_log_device_ports_busy));
            public string _log_device_port_in_use => GetString(nameof(_log_device_port_in_use));
            public string _log_device_role_emu => GetString(nameof(_log_device_role_emu));
            public string _log_device_role_rcv => GetString(nameof(_log_device_role_rcv));
            public string _log_device_transport_params => GetString(nameof(_log_device_transport_params));
            public string _log_gps_exc_route => GetString(nameof(_log_gps_exc_route));
            public string _log_gps_paused => GetString(nameof(_log_gps_paused));
            public string _log_gps_playing => GetString(nameof(_log_gps_playing));
            public string _log_gps_stopped => GetString(nameof(_log_gps_stopped));
            public string _log_gps_tx_coords => GetString(nameof(_log_gps_tx_coords));
            public string _log_received => GetString(nameof(_log_received));
            public string _log_received_report => GetString(nameof(_log_received_report));
            public string _log_receiver_device => GetString(nameof(_log_receiver_device));
            public string _log_sender_device => GetString(nameof(_log_sender_device));
            public string _mi_File => GetString(nameof(_mi_File));
            public string _mi_follow_gps => GetString(nameof(_mi_follow_gps));
            public string _mi_help => GetString(nameof(_mi_help));
            public string _mi_load_elconf => GetString(nameof(_mi_load_elconf));
            public string _mi_load_routes => GetString(nameof(_mi_load_routes));
            public string _mi_Locale => GetString(nameof(_mi_Locale));
            public string _mi_new_elconf => GetString(nameof(_mi_new_elconf));
            public string _mi_options => GetString(nameof(_mi_options));
            public string _mi_quit => GetString(nameof(_mi_quit));
            public string _mi_save_elconf => GetString(nameof(_mi_save_elconf));
            public string _mi_save_elconf_as => GetString(nameof(_mi_save_elconf_as));
            public string _mi_save_routes => GetString(nameof(_mi_save_routes));
            public string _mi_single_device => GetString(nameof(_mi_single_device));
            public string _mi_sync_vports => GetString(nameof(_mi_sync_vports));
            public string _mi_view_help => GetString(nameof(_mi_view_help));
            public string _msg_config_changed => GetString(nameof(_msg_config_changed));
            public string _msg_el_overwrite => GetString(nameof(_msg_el_overwrite));
            public string _msg_emulation_mode => GetString(nameof(_msg_emulation_mode));
            public string _ok => GetString(nameof(_ok));
            public string _txt_emulation_mode => GetString(nameof(_txt_emulation_mode));
            public string _txt_receiver => GetString(nameof(_txt_receiver));
            public string _txt_select_device => GetString(nameof(_txt_select_device));
            public string _txt_sender => GetString(nameof(_txt_sender));
            public string _warning => GetString(nameof(_warning));
            /// <summary>
            /// From here on the keys have no underscore prefix and are looked up under exactly the
            /// member name, such as "MenuDevice".
            /// </summary>
            public string MenuDevice => GetString(nameof(MenuDevice));
            public string TwoDevice => GetString(nameof(TwoDevice));
            public string button_Clone => GetString(nameof(button_Clone));
            public string Create_Radial_Region => GetString(nameof(Create_Radial_Region));
            public string Create_Region => GetString(nameof(Create_Region));
            public string Create_Route => GetString(nameof(Create_Route));
            public string Error => GetString(nameof(Error));
            public string Event => GetString(nameof(Event));
            public string Param1 => GetString(nameof(Param1));
            public string Param2 => GetString(nameof(Param2));
            public string Position => GetString(nameof(Position));
            /// <summary>
            /// Same key as the static Radial_Regions, so both routes return the same text for a
            /// given language.
            /// </summary>
            public string Radial_Regions => GetString(nameof(Radial_Regions));
            public string Receive => GetString(nameof(Receive));
            public string Regions => GetString(nameof(Regions));
            public string Roulette => GetString(nameof(Roulette));
            public string Routes => GetString(nameof(Routes));
            public string Send => GetString(nameof(Send));
            public string Speed => GetString(nameof(Speed));
            public string Speed_max => GetString(nameof(Speed_max));
            public string Speed_min => GetString(nameof(Speed_min));
            public string Time => GetString(nameof(Time));
            public string Apply => GetString(nameof(Apply));
            public string Map_Settings => GetString(nameof(Map_Settings));
            public string Radius => GetString(nameof(Radius));
            public string OpenKML => GetString(nameof(OpenKML));
            /// <summary>
            /// A new text needs a member here and an entry in Resources.resx for the English
            /// fallback; without that entry it reads null whenever the language file lacks it too.
            /// </summary>
            public string Delete => GetString(nameof(Delete));
        }
    }
}
