namespace TestTools.Properties
{
    using System;
    using System.Windows.Markup;
    using System.Windows.Data;
    using System.Windows;
    using TestTools.Properties;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("LocalizationTool.LocalizationCore", "1.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class ResourcesBindingExtension : MarkupExtension
    {
        #region Public properties
        [ConstructorArgument("key")]
        public string ResourceKey { get; set; }
        #endregion

        #region Public methods
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // Do not do binding inside setters
            Binding directBinding = ProvideBinding();
            IProvideValueTarget target = serviceProvider.GetService(typeof(IProvideValueTarget)) as IProvideValueTarget;
            if (target != null && (target.TargetObject as Setter != null ))
                return directBinding;
            return directBinding.ProvideValue(serviceProvider);
        }

        public System.Windows.Data.Binding ProvideBinding()
        {
            return new Binding(ResourceKey)
            {
                Source = Resources.Instance
            };
        }

        public void SetBinding(DependencyObject target, DependencyProperty targetProperty)
        {
            BindingOperations.SetBinding(target, targetProperty, this.ProvideBinding());
        }
        #endregion
    }
}

namespace TestTools.Properties.Bindings
{
    internal class _cancel : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _cancel()
        {
            this.ResourceKey = "_cancel";
        }
        #endregion
    }

    internal class _dlg_never_show_again : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _dlg_never_show_again()
        {
            this.ResourceKey = "_dlg_never_show_again";
        }
        #endregion
    }

    internal class _ex_file_argument_exception : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _ex_file_argument_exception()
        {
            this.ResourceKey = "_ex_file_argument_exception";
        }
        #endregion
    }

    internal class _ex_file_argument_null_exception : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _ex_file_argument_null_exception()
        {
            this.ResourceKey = "_ex_file_argument_null_exception";
        }
        #endregion
    }

    internal class _ex_file_io_exception : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _ex_file_io_exception()
        {
            this.ResourceKey = "_ex_file_io_exception";
        }
        #endregion
    }

    internal class _ex_file_io_path_too_long_exception : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _ex_file_io_path_too_long_exception()
        {
            this.ResourceKey = "_ex_file_io_path_too_long_exception";
        }
        #endregion
    }

    internal class _ex_file_not_found_exception : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _ex_file_not_found_exception()
        {
            this.ResourceKey = "_ex_file_not_found_exception";
        }
        #endregion
    }

    internal class _ex_file_not_supported_exception : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _ex_file_not_supported_exception()
        {
            this.ResourceKey = "_ex_file_not_supported_exception";
        }
        #endregion
    }

    internal class _ex_file_security_exception : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _ex_file_security_exception()
        {
            this.ResourceKey = "_ex_file_security_exception";
        }
        #endregion
    }

    internal class _ex_file_unable_to_open : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _ex_file_unable_to_open()
        {
            this.ResourceKey = "_ex_file_unable_to_open";
        }
        #endregion
    }

    internal class _ex_file_unauthorized_access_exception : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _ex_file_unauthorized_access_exception()
        {
            this.ResourceKey = "_ex_file_unauthorized_access_exception";
        }
        #endregion
    }

    internal class _log_app_config_not_loaded : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _log_app_config_not_loaded()
        {
            this.ResourceKey = "_log_app_config_not_loaded";
        }
        #endregion
    }

    internal class _log_cat_app : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _log_cat_app()
        {
            this.ResourceKey = "_log_cat_app";
        }
        #endregion
    }

    internal class _log_cat_device : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _log_cat_device()
        {
            this.ResourceKey = "_log_cat_device";
        }
        #endregion
    }

    internal class _log_cat_gps : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _log_cat_gps()
        {
            this.ResourceKey = "_log_cat_gps";
        }
        #endregion
    }

    internal class _log_cfg_invalid : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _log_cfg_invalid()
        {
            this.ResourceKey = "_log_cfg_invalid";
        }
        #endregion
    }

    internal class _log_cfg_loaded : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _log_cfg_loaded()
        {
            this.ResourceKey = "_log_cfg_loaded";
        }
        #endregion
    }

    internal class _log_cfg_saved : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _log_cfg_saved()
        {
            this.ResourceKey = "_log_cfg_saved";
        }
        #endregion
    }

    internal class _log_device_busy : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _log_device_busy()
        {
            this.ResourceKey = "_log_device_busy";
        }
        #endregion
    }

    internal class _log_device_conf_empty : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _log_device_conf_empty()
        {
            this.ResourceKey = "_log_device_conf_empty";
        }
        #endregion
    }

    internal class _log_device_conf_fail : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _log_device_conf_fail()
        {
            this.ResourceKey = "_log_device_conf_fail";
        }
        #endregion
    }

    internal class _log_device_conf_invalid : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _log_device_conf_invalid()
        {
            this.ResourceKey = "_log_device_conf_invalid";
        }
        #endregion
    }

    internal class _log_device_conf_ok : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _log_device_conf_ok()
        {
            this.ResourceKey = "_log_device_conf_ok";
        }
        #endregion
    }

    internal class _log_device_emu_end_fail : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _log_device_emu_end_fail()
        {
            this.ResourceKey = "_log_device_emu_end_fail";
        }
        #endregion
    }

    internal class _log_device_emu_end_ok : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _log_device_emu_end_ok()
        {
            this.ResourceKey = "_log_device_emu_end_ok";
        }
        #endregion
    }

    internal class _log_device_emu_end_rq : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _log_device_emu_end_rq()
        {
            this.ResourceKey = "_log_device_emu_end_rq";
        }
        #endregion
    }

    internal class _log_device_emu_fail : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _log_device_emu_fail()
        {
            this.ResourceKey = "_log_device_emu_fail";
        }
        #endregion
    }

    internal class _log_device_emu_ok : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _log_device_emu_ok()
        {
            this.ResourceKey = "_log_device_emu_ok";
        }
        #endregion
    }

    internal class _log_device_not_set : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _log_device_not_set()
        {
            this.ResourceKey = "_log_device_not_set";
        }
        #endregion
    }

    internal class _log_device_ports_busy : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _log_device_ports_busy()
        {
            this.ResourceKey = "_log_device_ports_busy";
        }
        #endregion
    }

    internal class _log_device_port_in_use : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _log_device_port_in_use()
        {
            this.ResourceKey = "_log_device_port_in_use";
        }
        #endregion
    }

    internal class _log_device_role_emu : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _log_device_role_emu()
        {
            this.ResourceKey = "_log_device_role_emu";
        }
        #endregion
    }

    internal class _log_device_role_rcv : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _log_device_role_rcv()
        {
            this.ResourceKey = "_log_device_role_rcv";
        }
        #endregion
    }

    internal class _log_device_transport_params : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _log_device_transport_params()
        {
            this.ResourceKey = "_log_device_transport_params";
        }
        #endregion
    }

    internal class _log_gps_exc_route : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _log_gps_exc_route()
        {
            this.ResourceKey = "_log_gps_exc_route";
        }
        #endregion
    }

    internal class _log_gps_paused : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _log_gps_paused()
        {
            this.ResourceKey = "_log_gps_paused";
        }
        #endregion
    }

    internal class _log_gps_playing : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _log_gps_playing()
        {
            this.ResourceKey = "_log_gps_playing";
        }
        #endregion
    }

    internal class _log_gps_stopped : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _log_gps_stopped()
        {
            this.ResourceKey = "_log_gps_stopped";
        }
        #endregion
    }

    internal class _log_gps_tx_coords : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _log_gps_tx_coords()
        {
            this.ResourceKey = "_log_gps_tx_coords";
        }
        #endregion
    }

    internal class _log_received : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _log_received()
        {
            this.ResourceKey = "_log_received";
        }
        #endregion
    }

    internal class _log_received_report : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _log_received_report()
        {
            this.ResourceKey = "_log_received_report";
        }
        #endregion
    }

    internal class _log_receiver_device : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _log_receiver_device()
        {
            this.ResourceKey = "_log_receiver_device";
        }
        #endregion
    }

    internal class _log_sender_device : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _log_sender_device()
        {
            this.ResourceKey = "_log_sender_device";
        }
        #endregion
    }

    internal class _mi_File : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _mi_File()
        {
            this.ResourceKey = "_mi_File";
        }
        #endregion
    }

    internal class _mi_follow_gps : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _mi_follow_gps()
        {
            this.ResourceKey = "_mi_follow_gps";
        }
        #endregion
    }

    internal class _mi_help : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _mi_help()
        {
            this.ResourceKey = "_mi_help";
        }
        #endregion
    }

    internal class _mi_load_elconf : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _mi_load_elconf()
        {
            this.ResourceKey = "_mi_load_elconf";
        }
        #endregion
    }

    internal class _mi_load_routes : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _mi_load_routes()
        {
            this.ResourceKey = "_mi_load_routes";
        }
        #endregion
    }

    internal class _mi_Locale : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _mi_Locale()
        {
            this.ResourceKey = "_mi_Locale";
        }
        #endregion
    }

    internal class _mi_new_elconf : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _mi_new_elconf()
        {
            this.ResourceKey = "_mi_new_elconf";
        }
        #endregion
    }

    internal class _mi_options : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _mi_options()
        {
            this.ResourceKey = "_mi_options";
        }
        #endregion
    }

    internal class _mi_quit : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _mi_quit()
        {
            this.ResourceKey = "_mi_quit";
        }
        #endregion
    }

    internal class _mi_save_elconf : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _mi_save_elconf()
        {
            this.ResourceKey = "_mi_save_elconf";
        }
        #endregion
    }

    internal class _mi_save_elconf_as : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _mi_save_elconf_as()
        {
            this.ResourceKey = "_mi_save_elconf_as";
        }
        #endregion
    }

    internal class _mi_save_routes : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _mi_save_routes()
        {
            this.ResourceKey = "_mi_save_routes";
        }
        #endregion
    }

    internal class _mi_single_device : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _mi_single_device()
        {
            this.ResourceKey = "_mi_single_device";
        }
        #endregion
    }

    internal class _mi_sync_vports : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _mi_sync_vports()
        {
            this.ResourceKey = "_mi_sync_vports";
        }
        #endregion
    }

    internal class _mi_view_help : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _mi_view_help()
        {
            this.ResourceKey = "_mi_view_help";
        }
        #endregion
    }

    internal class _msg_config_changed : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _msg_config_changed()
        {
            this.ResourceKey = "_msg_config_changed";
        }
        #endregion
    }

    internal class _msg_el_overwrite : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _msg_el_overwrite()
        {
            this.ResourceKey = "_msg_el_overwrite";
        }
        #endregion
    }

    internal class _msg_emulation_mode : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _msg_emulation_mode()
        {
            this.ResourceKey = "_msg_emulation_mode";
        }
        #endregion
    }

    internal class _ok : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _ok()
        {
            this.ResourceKey = "_ok";
        }
        #endregion
    }

    internal class _txt_emulation_mode : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _txt_emulation_mode()
        {
            this.ResourceKey = "_txt_emulation_mode";
        }
        #endregion
    }

    internal class _txt_receiver : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _txt_receiver()
        {
            this.ResourceKey = "_txt_receiver";
        }
        #endregion
    }

    internal class _txt_select_device : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _txt_select_device()
        {
            this.ResourceKey = "_txt_select_device";
        }
        #endregion
    }

    internal class _txt_sender : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _txt_sender()
        {
            this.ResourceKey = "_txt_sender";
        }
        #endregion
    }

    internal class _warning : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public _warning()
        {
            this.ResourceKey = "_warning";
        }
        #endregion
    }

    internal class MenuDevice : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public MenuDevice()
        {
            this.ResourceKey = "MenuDevice";
        }
        #endregion
    }

    internal class TwoDevice : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public TwoDevice()
        {
            this.ResourceKey = "TwoDevice";
        }
        #endregion
    }

    internal class button_Clone : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public button_Clone()
        {
            this.ResourceKey = "button_Clone";
        }
        #endregion
    }

    internal class Create_Radial_Region : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public Create_Radial_Region()
        {
            this.ResourceKey = "Create_Radial_Region";
        }
        #endregion
    }

    internal class Create_Region : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public Create_Region()
        {
            this.ResourceKey = "Create_Region";
        }
        #endregion
    }

    internal class Create_Route : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public Create_Route()
        {
            this.ResourceKey = "Create_Route";
        }
        #endregion
    }

    internal class Error : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public Error()
        {
            this.ResourceKey = "Error";
        }
        #endregion
    }

    internal class Event : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public Event()
        {
            this.ResourceKey = "Event";
        }
        #endregion
    }

    internal class Param1 : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public Param1()
        {
            this.ResourceKey = "Param1";
        }
        #endregion
    }

    internal class Param2 : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public Param2()
        {
            this.ResourceKey = "Param2";
        }
        #endregion
    }

    internal class Position : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public Position()
        {
            this.ResourceKey = "Position";
        }
        #endregion
    }

    internal class Radial_Regions : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public Radial_Regions()
        {
            this.ResourceKey = "Radial_Regions";
        }
        #endregion
    }

    internal class Receive : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public Receive()
        {
            this.ResourceKey = "Receive";
        }
        #endregion
    }

    internal class Regions : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public Regions()
        {
            this.ResourceKey = "Regions";
        }
        #endregion
    }

    internal class Roulette : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public Roulette()
        {
            this.ResourceKey = "Roulette";
        }
        #endregion
    }

    internal class Routes : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public Routes()
        {
            this.ResourceKey = "Routes";
        }
        #endregion
    }

    internal class Send : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public Send()
        {
            this.ResourceKey = "Send";
        }
        #endregion
    }

    internal class Speed : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public Speed()
        {
            this.ResourceKey = "Speed";
        }
        #endregion
    }

    internal class Speed_max : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public Speed_max()
        {
            this.ResourceKey = "Speed_max";
        }
        #endregion
    }

    internal class Speed_min : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public Speed_min()
        {
            this.ResourceKey = "Speed_min";
        }
        #endregion
    }

    internal class Time : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public Time()
        {
            this.ResourceKey = "Time";
        }
        #endregion
    }

    internal class Apply : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public Apply()
        {
            this.ResourceKey = "Apply";
        }
        #endregion
    }

    internal class Map_Settings : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public Map_Settings()
        {
            this.ResourceKey = "Map_Settings";
        }
        #endregion
    }

    internal class Radius : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public Radius()
        {
            this.ResourceKey = "Radius";
        }
        #endregion
    }

    internal class OpenKML : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public OpenKML()
        {
            this.ResourceKey = "OpenKML";
        }
        #endregion
    }

    internal class Delete : TestTools.Properties.ResourcesBindingExtension
    {
        #region Constructors
        public Delete()
        {
            this.ResourceKey = "Delete";
        }
        #endregion
    }
}
