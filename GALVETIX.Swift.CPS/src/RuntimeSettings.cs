/*
 * Holds UI settings in one shared static instance, which raises PropertyChanged when the
 * advanced-mode flag or the upload state actually changes. RadioIsBusy combines the upload state
 * with the list of radio ids to report whether a given radio is taking part in an active upload.
 */
using System.ComponentModel;
using System.Collections.Generic;
using GALVETIX.Swift.CPS.UIModels.MultiUploader;

namespace GALVETIX.Swift.CPS
{
  public class RuntimeSettings : INotifyPropertyChanged
  {
    private static RuntimeSettings m_instance = new RuntimeSettings();
    public static RuntimeSettings Instance { get { return m_instance; } }

    private bool m_isAdvanceMode;
    public bool IsAdvanceMode
    {
      get
      {
        return m_isAdvanceMode;
      }
      set
      {
        // Assigning the same value raises no notification.
        if(m_isAdvanceMode != value) 
        {
          m_isAdvanceMode = value;
          onPropertyChanged("IsAdvanceMode");
        }
      }
    }

    private UploadingModeEnum m_multiUploadState;
    public UploadingModeEnum MultiUploadState
    {
      get
      {
        return m_multiUploadState;
      }
      set
      {
        if(m_multiUploadState != value)
        {
          m_multiUploadState = value;
          onPropertyChanged("MultiUploadState");
        }
      }
    }

    public RuntimeSettings()
     : base()
    {
    }
    
    public List<int> MultiUploadRadioIdList { get; set; } = new List<int>();

    /// <summary>
    /// Example: if the state is not Stopped and the list holds 3 and 5, radio 5 is busy and radio 4
    /// is not; while the state is Stopped, no radio is busy.
    /// </summary>
    public bool RadioIsBusy(int radioId) => MultiUploadState != UploadingModeEnum.Stopped &&  MultiUploadRadioIdList.Contains(radioId);
  
    public event PropertyChangedEventHandler PropertyChanged;
    protected void onPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
  }
}
