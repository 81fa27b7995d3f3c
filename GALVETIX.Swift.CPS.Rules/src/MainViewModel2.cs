using System.Collections.ObjectModel;
using GALVETIX.Swift.EL.Objects.Decorator;

namespace GALVETIX.Swift.CPS.Rules
{
    /// <summary>
    /// Main view model of the rule list: the rules shown in MainRules and handed to the main
    /// program, which saves and builds them.
    /// </summary>
    public class MainViewModel2 : BusinessEntityBase
    {
        private string _activaStatus;

        public MainViewModel2()
        {
            Rules = new ObservableCollection<Rule>();
        }

        /// <summary>
        /// The rules of the configuration.
        /// </summary>
        public ObservableCollection<Rule> Rules { get; private set; }

        /// <summary>
        /// Activation status shown beside the rules. Every assignment notifies, so assigning the
        /// same value refreshes its text after a language change.
        /// </summary>
        public string ActivaStatus
        {
            get { return _activaStatus; }
            set
            {
                _activaStatus = value;
                RaisePropertyChanged("ActivaStatus");
            }
        }

        /// <summary>
        /// Hands every rule the shared regions, against which it checks the regions it names.
        /// </summary>
        public void AddRegionsByRules()
        {
            foreach (var rule in Rules)
            {
                rule.SetRegions(HelperRegions.AllRegions);
                rule.SetRegions(HelperRegions.AllRadialRegions);
            }
        }
    }
}
