using GALVETIX.Swift.EL.Objects.Decorator;

namespace GALVETIX.Swift.CPS.Rules.Models
{
    /// <summary>
    /// Class for configuration model.
    /// </summary>
    /// <seealso cref="BusinessEntityBase" />
    public class ApplyItem : BusinessEntityBase
    {
        #region Fields

        /// <summary>
        /// Whether the model's parameter is in effect; false leaves the model attached but not
        /// enabled.
        /// </summary>
        private bool apply;
        private IModels model;

        #endregion Fields

        #region Public Properties

        /// <summary>
        /// Gets or sets a value indicating whether [apply].
        /// False not enable model param, true enabled
        /// </summary>
        public bool Apply
        {
            get => apply;
            set
            {
                // Assigning the same value raises no PropertyChanged, so bound views only refresh
                // on a real change.
                if (value != apply)
                {
                    apply = value;
                    RaisePropertyChanged("Apply");
                }
            }
        }

        /// <summary>
        /// Gets or sets the model.
        /// </summary>
        public IModels Model
        {
            get => model;
            set
            {
                // Reference comparison: setting a different but equal model instance still raises
                // PropertyChanged.
                if (value != model)
                {
                    model = value;
                    RaisePropertyChanged("Model");
                }
            }
        }

        #endregion Public Properties
    }
}
