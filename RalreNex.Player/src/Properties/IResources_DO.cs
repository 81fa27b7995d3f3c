namespace RalreNex.Player.Properties
{
    using System.Diagnostics.CodeAnalysis;
    using System.Linq.Expressions;
    using System.Windows;
    using System.Windows.Controls;
    using System.Xml.Serialization;
    using System.Resources;
    using System.ComponentModel.Design;
    using System.CodeDom.Compiler;
    
    
    [GeneratedCodeAttribute("LocalizationTool.LocalizationCore", "1.0.0.0")]
    public interface IResources_DO{
        
        string txtAudioDevice{get;}

        string txtCancel{get;}

        string txtChannels{get;}

        string txtChannelsWinTitle{get;}

        string txtDefaultChName{get;}

        string txtDg_Name{get;}

        string txtDg_Time{get;}

        string txtFrom{get;}

        string txtHide{get;}

        string txtLeft{get;}

        string txtMainWinTitle{get;}

        string txtMute{get;}

        string txtOK{get;}

        string txtRight{get;}

        string txtTit_AudioSettings{get;}

        string txtTrackListWinTitle{get;}

        string txtTt_Channels{get;}

        string txtTt_Exit{get;}

        string txtTt_Maximize{get;}

        string txtTt_Minimize{get;}

        string txtTt_Next{get;}

        string txtTt_Pause{get;}

        string txtTt_Play{get;}

        string txtTt_Preview{get;}

        string txtTt_Repeat{get;}

        string txtTt_RestoreDown{get;}

        string txtTt_Settings{get;}

        string txtTt_Stop{get;}

        string txtTt_TrackList{get;}

        string txtTt_Volume{get;}

        string txtUnmute{get;}
    }
}
