/*
 * Holds the display state for a loaded logic configuration: its application name, version text and
 * file name, plus enable flags for clear, save and import actions. The constructor copies these
 * from a SwiftConfiguratorInfo, and each setter raises a property-changed notification under its
 * own property name (Version only for non-null values). Setting IsEnabledClear also rewrites the
 * import and save flags, so the three act as linked state.
 */
using GALVETIX.Swift.CPS.UIModels;
using GALVETIX.Swift.CPS.Rules;
using GALVETIX.Swift.EL;
using GALVETIX.Swift.EL.Objects;
using System;

namespace GALVETIX.Swift.CPS.ViewModels
{
    public class LogicInfoViewModel : BusinessEntityBase
    {
        /// <summary>
        /// Backing field for IsEnabledClear.
        /// </summary>
        private bool _isEnabledLogicType = true;
        private bool _isEnabledSave = true;
        private bool _isEnabledImport = true;

        private string _type = "";
        private string _fileName = "";
        /// <summary>
        /// Backing field for Version; it keeps this initial text until a non-null version is
        /// assigned.
        /// </summary>
        private string isModeExpander = "N\\A";
        public LogicInfoViewModel(SwiftConfiguratorInfo configuratorInfo)
        {
            LogicType = configuratorInfo.ApplicationName;
            // A null ConfiguratorVersion yields null here, which the Version setter ignores.
            Version = configuratorInfo.ConfiguratorVersion?.ToString();
            FileName = configuratorInfo.FileName;
            // Import starts enabled, and the setter raises its notification.
            IsEnabledImport = true;
        }
        public bool IsEnabledClear
        {
            get { return _isEnabledLogicType; }
            set
            {
                _isEnabledLogicType = value;
                // Clear disabled turns import on and save off; clear enabled turns import off and
                // leaves save unchanged.
                if (!_isEnabledLogicType)
                {
                    IsEnabledImport = true;
                    IsEnabledSave = false;
                }
                else
                {
                    IsEnabledImport = false;
                }
                RaisePropertyChanged("IsEnabledClear");
            }
        }
        public bool IsEnabledSave
        {
            get { return _isEnabledSave; }
            set
            {
                _isEnabledSave = value;
                RaisePropertyChanged("IsEnabledSave");
            }
        }
        public bool IsEnabledImport
        {
            get { return _isEnabledImport; }
            set
            {
                _isEnabledImport = value;
                RaisePropertyChanged("IsEnabledImport");
            }
        }
        public string LogicType
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
                RaisePropertyChanged("LogicType");
            }
        }
        public string FileName
        {
            get
            {
                return _fileName;
            }
            set
            {
                _fileName = value;
                RaisePropertyChanged("FileName");
            }
        }
        public string Version
        {
            get
            {
                return isModeExpander;
            }
            set
            {
                if (value != null)
                {
                    isModeExpander = value.ToString().Equals("0.0.0.0") ? "" : value;
                    RaisePropertyChanged("Version");
                }
            }
        }

    }
}
