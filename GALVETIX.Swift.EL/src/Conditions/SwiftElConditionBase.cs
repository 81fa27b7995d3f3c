/*
 * Base for conditions identified by a single SwiftConditionID: subclasses pass or assign the ID,
 * each assignment is validated at once through OnValidated, and Validate repeats the same check so
 * a full integrity pass reports a bad or missing ID.
 */
using System;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Conditions.RegionConditions;
using GALVETIX.Swift.EL.Objects.Validation;
using Resources = GALVETIX.Swift.EL.Properties.Resources;

namespace GALVETIX.Swift.EL.Conditions
{
    /// <summary>
    /// The base condition class
    /// </summary>
    [XmlInclude(typeof(SwiftElConditionPolygon))]
    public abstract class SwiftElConditionBase : SwiftElCondition
    {
        #region Properties

        private SwiftConditionID _conditionId;
        /// <summary>
        /// Protected, so XmlSerializer skips it; the ID comes from the subclass constructor rather
        /// than from XML.
        /// </summary>
        protected SwiftConditionID ConditionID
        {
            get => _conditionId; set
            {
                _conditionId = value;
                OnValidated(ValidateConditionId());
            }
        }

        #endregion


        #region Protected methods

        /// <summary>
        /// Validation "core"
        /// </summary>    
        protected virtual ValidationInfo ValidateConditionId()
        {            
            // An undeclared byte such as (SwiftConditionID)0x07 fails here with the invalid-enum
            // message.
            if (!Enum.IsDefined(typeof(SwiftConditionID), _conditionId))
                return new ValidationPropertyInfo(nameof(ConditionID),
                    ValidationResults.InternalError, Resources.Validation_InvalidEnumValue
                    );

            // NullCondition is declared, so it passes the first check and is rejected here; the
            // parameterless constructor leaves the ID at this value until a subclass assigns one.
            if (_conditionId == SwiftConditionID.NullCondition)
                return new ValidationPropertyInfo(nameof(ConditionID),
                    ValidationResults.InternalError, Resources.Validation_WrongId
                    );

            return new ValidationPropertyInfo(nameof(ConditionID), ValidationResults.Success, null);
        }

        #endregion

        #region Constructors

        /// <summary>
        ///     Building a class of base conditions
        /// </summary>
        protected SwiftElConditionBase()
        {
        }

        /// <summary>
        ///     Building a class of base conditions
        /// </summary>
        protected SwiftElConditionBase(SwiftConditionID condition)
        {
            ConditionID = condition;
        }

        #endregion

        #region Overriden property validation

        /// <summary>
        /// Check the integrity
        /// </summary>    
        /// <returns>Result of check in the format Failure / Success + debug information (string)</returns>
        public override ValidationObjectInfo Validate()
        {
            var res = base.Validate();
            // The ID result is added to the result of the base validation.
            res.NestedValidation(ValidateConditionId());
            
            return res;
        }

        #endregion        
    }
}
