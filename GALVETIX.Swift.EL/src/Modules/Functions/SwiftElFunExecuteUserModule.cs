/*
 * Wraps a user module as an action. ModuleName names the module, and each assignment raises a
 * property change and revalidates the reference, which Validate also checks.
 */
using System;
using System.Xml.Serialization;

using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Attributes.References;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Modules.UserModule;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Modules.Functions
{
	[ElItemLocalization(ElCulture.En, "[CPS] Execute_User_Module", "")]
	[ElGroup(ElGroup.CpsWrappers, ElGroup.CpsWrappersActions)]
	public class SwiftElFunExecuteUserModule : SwiftElModuleFunction
	{
		string
			m_moduleName = String.Empty;

		[XmlAttribute]
		[UserEventModuleReference]
		public string ModuleName
		{
			get { return m_moduleName; }
			set
			{
				m_moduleName = value;
				OnPropertyChanged("ModuleName");
				OnValidated(SwiftElValidationHelper.ValidateUserModuleRef(this, m_moduleName, "ModuleName"));
			}
		}

		public override ValidationObjectInfo Validate()
		{
			var result = base.Validate();
			result.NestedValidation(SwiftElValidationHelper.ValidateUserModuleRef(
				this, m_moduleName, "ModuleName"));
			return result;
		}

		/// <summary>
		/// Schedules the module's entry-point handler from the handler pool to run after a 1001 ms
		/// delay.
		/// </summary>
		internal override SwiftElFunction ElFunExecute(SwiftElConfiguration configuration)
		{
			return new SwiftElFuncDefferedExecuteHandlerFromPool
			{
				MilisecondsDelay = 1001,
				HandlerName = SwiftElUserModule.GetEntryPoint(m_moduleName)
			};
		}

		/// <summary>
		/// Cancels that deferred execution. It resolves the entry point from the same ModuleName,
		/// so changing the name between execute and stop would target a different handler.
		/// </summary>
		public SwiftElFunction GetStopFunction()
		{
			return new SwiftElFuncCancelingDefferedExecutionHandlerFromPool
			{
				HandlerName = SwiftElUserModule.GetEntryPoint(m_moduleName)
			};
		}
	}
}
