using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace RalreNex.Player.Properties
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("LocalizationTool.LocalizationCore", "1.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class ResourcesBindingExtension : MarkupExtension
    {
        public string ResourceKey { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            Binding binding = ProvideBinding();
            IProvideValueTarget target = serviceProvider.GetService(typeof(IProvideValueTarget)) as IProvideValueTarget;
            if (target != null && target.TargetObject is Setter)
            {
                return binding;
            }
            return binding.ProvideValue(serviceProvider);
        }

        public Binding ProvideBinding()
        {
            return new Binding(ResourceKey) { Source = Resources.Instance };
        }

        public void SetBinding(DependencyObject target, DependencyProperty targetProperty)
        {
            BindingOperations.SetBinding(target, targetProperty, ProvideBinding());
        }

        public string Value
        {
            get
            {
                return Resources.ResourceManager.GetString(ResourceKey, Resources.Culture);
            }
        }
    }
}

namespace RalreNex.Player.Properties.Bindings {
    public class txtAudioDevice : ResourcesBindingExtension {
        public txtAudioDevice() {
            ResourceKey = "txtAudioDevice";
        }
    }
    
    public class txtCancel : ResourcesBindingExtension {
        public txtCancel() {
            ResourceKey = "txtCancel";
        }
    }
    
    public class txtChannels : ResourcesBindingExtension {
        public txtChannels() {
            ResourceKey = "txtChannels";
        }
    }
    
    public class txtChannelsWinTitle : ResourcesBindingExtension {
        public txtChannelsWinTitle() {
            ResourceKey = "txtChannelsWinTitle";
        }
    }
    
    public class txtDefaultChName : ResourcesBindingExtension {
        public txtDefaultChName() {
            ResourceKey = "txtDefaultChName";
        }
    }
    
    public class txtDg_Name : ResourcesBindingExtension {
        public txtDg_Name() {
            ResourceKey = "txtDg_Name";
        }
    }
    
    public class txtDg_Time : ResourcesBindingExtension {
        public txtDg_Time() {
            ResourceKey = "txtDg_Time";
        }
    }
    
    public class txtFrom : ResourcesBindingExtension {
        public txtFrom() {
            ResourceKey = "txtFrom";
        }
    }
    
    public class txtHide : ResourcesBindingExtension {
        public txtHide() {
            ResourceKey = "txtHide";
        }
    }
    
    public class txtLeft : ResourcesBindingExtension {
        public txtLeft() {
            ResourceKey = "txtLeft";
        }
    }
    
    public class txtMainWinTitle : ResourcesBindingExtension {
        public txtMainWinTitle() {
            ResourceKey = "txtMainWinTitle";
        }
    }
    
    public class txtMute : ResourcesBindingExtension {
        public txtMute() {
            ResourceKey = "txtMute";
        }
    }
    
    public class txtOK : ResourcesBindingExtension {
        public txtOK() {
            ResourceKey = "txtOK";
        }
    }
    
    public class txtRight : ResourcesBindingExtension {
        public txtRight() {
            ResourceKey = "txtRight";
        }
    }
    
    public class txtTit_AudioSettings : ResourcesBindingExtension {
        public txtTit_AudioSettings() {
            ResourceKey = "txtTit_AudioSettings";
        }
    }
    
    public class txtTrackListWinTitle : ResourcesBindingExtension {
        public txtTrackListWinTitle() {
            ResourceKey = "txtTrackListWinTitle";
        }
    }
    
    public class txtTt_Channels : ResourcesBindingExtension {
        public txtTt_Channels() {
            ResourceKey = "txtTt_Channels";
        }
    }
    
    public class txtTt_Exit : ResourcesBindingExtension {
        public txtTt_Exit() {
            ResourceKey = "txtTt_Exit";
        }
    }
    
    public class txtTt_Maximize : ResourcesBindingExtension {
        public txtTt_Maximize() {
            ResourceKey = "txtTt_Maximize";
        }
    }
    
    public class txtTt_Minimize : ResourcesBindingExtension {
        public txtTt_Minimize() {
            ResourceKey = "txtTt_Minimize";
        }
    }
    
    public class txtTt_Next : ResourcesBindingExtension {
        public txtTt_Next() {
            ResourceKey = "txtTt_Next";
        }
    }
    
    public class txtTt_Pause : ResourcesBindingExtension {
        public txtTt_Pause() {
            ResourceKey = "txtTt_Pause";
        }
    }
    
    public class txtTt_Play : ResourcesBindingExtension {
        public txtTt_Play() {
            ResourceKey = "txtTt_Play";
        }
    }
    
    public class txtTt_Preview : ResourcesBindingExtension {
        public txtTt_Preview() {
            ResourceKey = "txtTt_Preview";
        }
    }
    
    public class txtTt_Repeat : ResourcesBindingExtension {
        public txtTt_Repeat() {
            ResourceKey = "txtTt_Repeat";
        }
    }
    
    public class txtTt_RestoreDown : ResourcesBindingExtension {
        public txtTt_RestoreDown() {
            ResourceKey = "txtTt_RestoreDown";
        }
    }
    
    public class txtTt_Settings : ResourcesBindingExtension {
        public txtTt_Settings() {
            ResourceKey = "txtTt_Settings";
        }
    }
    
    public class txtTt_Stop : ResourcesBindingExtension {
        public txtTt_Stop() {
            ResourceKey = "txtTt_Stop";
        }
    }
    
    public class txtTt_TrackList : ResourcesBindingExtension {
        public txtTt_TrackList() {
            ResourceKey = "txtTt_TrackList";
        }
    }
    
    public class txtTt_Volume : ResourcesBindingExtension {
        public txtTt_Volume() {
            ResourceKey = "txtTt_Volume";
        }
    }
    
    public class txtUnmute : ResourcesBindingExtension {
        public txtUnmute() {
            ResourceKey = "txtUnmute";
        }
    }
}
