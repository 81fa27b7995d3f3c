/*
 * Defines an If_Task condition that checks which step a named multi-task is on. It holds a task
 * name and a step name, and checks both against the multi-task list of the current configuration.
 * Setting either property raises a change notice and revalidates only that property, while
 * Validate runs both checks on top of the base checks. On render, both names become indices that
 * are written as two packed operands after the opcode byte.
 */
using System;
using System.IO;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Properties;
using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Conditions.LogicalConditions
{
	[XmlType("If_Task")]
	[ElGroup(ElGroup.Conditions, ElGroup.ConditionsForTasks)]
	[ElItemLocalization(ElCulture.En, "If the status of Task ...", "")]
	[ElItemLocalization(ElCulture.Ru, "Проверка текущего шага задачи", "")]
	public class SwiftElConditionLogicalMultiTaskState : SwiftElConditionBaseLogical
	{
		string _mtaskName = String.Empty;
		string _stepName = String.Empty;

		/// <summary>
		/// operand 70(0x46)-> 																															
		/// — идентификатор задачи. Числовой значение. Постоянные значения выбираются из перечня stringID. 
		/// </summary>
		const uint MultiTaskParamOffset = 70;

		[XmlAttribute("TaskName")]
		public string MultiTaskID
		{
			get
			{
				return _mtaskName;
			}
			set
			{
				_mtaskName = value;
				OnPropertyChanged("MultiTaskID");
				OnValidated(ValidatePropMultiTaskId());
			}
		}

		[XmlAttribute("Step")]
		public string MultiTaskStep
		{
			get
			{
				return _stepName;
			}
			set
			{
				_stepName = value;
				OnPropertyChanged("MultiTaskStep");
				OnValidated(ValidatePropMultiTaskStep());
			}
		}

		#region validate
		private ValidationInfo ValidatePropMultiTaskStep()
		{
			// The step check first repeats the task-name check, so a bad task name is also
			// reported against MultiTaskStep.
			ValidationInfo res = MultiTaskID.ValidateNameId();
			if(res.IsValidly == false)
				return new ValidationPropertyInfo("MultiTaskStep", res);

			SwiftElConfiguration conf;
			res = TryGetConfiguration(out conf);
			// This tests conf rather than res, so the returned res carries the reason the
			// configuration could not be found.
			if(conf == null)
				return new ValidationPropertyInfo("MultiTaskStep", res);

			SwiftElContainer multyTask;
			res = conf.SwiftMultiTasks.TryGetContainer(MultiTaskID, out multyTask);
			if(multyTask == null)
				return new ValidationPropertyInfo("MultiTaskStep", res);

			// The container is cast to SwiftElMultiTask, so a container of another type would
			// throw InvalidCastException here.
			if(((SwiftElMultiTask)multyTask).IndexOfStep(_stepName) == -1)
				return new ValidationPropertyInfo("MultiTaskStep", ValidationResults.Invalid, Resources.Validation_WrongObjectReference);

			return new ValidationPropertyInfo("MultiTaskStep", ValidationResults.Success, null);
		}

		private ValidationInfo ValidatePropMultiTaskId()
		{
			ValidationInfo res = MultiTaskID.ValidateNameId();
			if(res.IsValidly == false)
				return new ValidationPropertyInfo("MultiTaskID", res);

			SwiftElConfiguration conf;
			res = TryGetConfiguration(out conf);
			if(conf == null)
				return new ValidationPropertyInfo("MultiTaskID", res);

			res = conf.SwiftMultiTasks.Contains(MultiTaskID);
			if(res.IsValidly == false)
				return new ValidationPropertyInfo("MultiTaskID", res);

			return new ValidationPropertyInfo("MultiTaskID", ValidationResults.Success, null);
		}

		public override ValidationObjectInfo Validate()
		{
			ValidationObjectInfo res = base.Validate();

			res.NestedValidation(ValidatePropMultiTaskId());
			res.NestedValidation(ValidatePropMultiTaskStep());

			return res;
		}
		#endregion

		public override void RenderParameters(Stream stream, bool islast)
		{
			SwiftElConfiguration conf = GetConfiguration();

			// Render checks the references again without the Try calls, so a name that no longer
			// matches throws instead of returning validation info.
			int id = conf.SwiftMultiTasks.IndexOf(MultiTaskID);
			if (id == -1)
				throw new Objects.Exceptions.RenderExceptions.WrongReferenceRenderException();

			int task_step = conf.SwiftMultiTasks.GetContainer(MultiTaskID).IndexOfStep(_stepName);
			if (task_step == -1)
				throw new Objects.Exceptions.RenderExceptions.WrongReferenceRenderException();

			// Step indices 0 to 8 pass, so Operand2 below ranges from 1 to 9.
			if (task_step > 8)			//	WF100 limitation only
				throw new Objects.Exceptions.RenderExceptions.IndexOutOfRangeRenderException(Resources.Validation_WrongObjectReference);

			Operand1 = (uint)id;
			// The step is stored one-based, so the first step (index 0) renders as 1.
			Operand2 = (uint)(task_step + 1);

			// The top bit 0x80 is set on the opcode byte whenever this condition is not the last
			// one written.
			stream.WriteByte(islast ? (byte)Operation : (byte)((byte)Operation | 0x80));
			// The task index is shifted by 70; for example, task index 2 at step index 0 writes 72
			// and then 1.
			SwiftFormatter.PackU32var(stream, Operand1 + MultiTaskParamOffset);
			SwiftFormatter.PackU32var(stream, Operand2);
		}
	}
}
