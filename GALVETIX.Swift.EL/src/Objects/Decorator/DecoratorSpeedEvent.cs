/*
 * Builds a speed-threshold event into a Swift configuration. Create sets the start and stop
 * comparison directions from Condition and converts SpeedValue into the threshold both comparisons
 * use. It then adds two region handlers: one fires when GPS status is above zero and speed crosses
 * the threshold, the other when it crosses back. User conditions are attached to the first of
 * these two, and actions are added afterwards.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Objects.CustomDataStructures;
using GALVETIX.Swift.EL.Objects.Decorator.Enums;
using GALVETIX.Swift.EL.Objects.Decorator.Helpers;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Validation;
using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Objects.Decorator
{
	[XmlType(TypeName = "DecoratorSpeedEvent")]
	public class DecoratorSpeedEvent : DecoratorEvents, IModels
	{
		private SwiftElConfiguration config;
		private string _name = string.Empty;
		private EnumLogicCondition cond = EnumLogicCondition.greater;
		[XmlAttribute("SpeedValue")]
		private int _speedVal = 60;
		private SwiftElConditionLogical speedCond;
		private SwiftElConditionLogical gpsCorrectCond;
		private SwiftElConditionLogical speedCondStop;
	
		[XmlAttribute("Name")]
		public string Name
		{
			get => _name;
			set
			{
				if (_name != value)
				{
					_name = value;
					OnPropertyChanged("Name");
				}
			}
		}

		[XmlAttribute("Condition")]
		public EnumLogicCondition Condition
		{
			get => cond;
			set
			{
				if (value != cond)
				{
					cond = value;
					OnPropertyChanged("Condition");
				}
			}
		}

		public int SpeedValue
		{
			get => _speedVal;
			set
			{
				if (_speedVal != value)
				{
					_speedVal = value;
					OnPropertyChanged("SpeedValue");
				}
			}
		}

		/// <summary>
		/// gpsCorrectCond is shared by both handlers and fixed here to GPS status greater than
		/// zero; the speed comparisons get their operation and threshold only in Create.
		/// </summary>
		public DecoratorSpeedEvent()
		{
			speedCond = new SwiftElConditionLogical();
			gpsCorrectCond = new SwiftElConditionLogical();
			gpsCorrectCond.FirstOperand = TGlobalVariable.GpsStatus;
			gpsCorrectCond.SecondOperand = 0;
			gpsCorrectCond.Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Greater;
			
			speedCond.FirstOperand = TGlobalVariable.Speed;

			speedCondStop = new SwiftElConditionLogical();
			speedCondStop.FirstOperand = TGlobalVariable.Speed;
			
		}
		
		public override ErrorStatus Create(SwiftElConfiguration _config, ObservableCollection<DecoratorActions> actions,
			ObservableCollection<DecoratorConditions> conditions)
		{
			var result = base.Create(_config, actions, conditions);

			if (result == ErrorStatus.None)
			{
				base.Create(_config, actions, conditions);

				config = _config;
				
				// less gives start Less and stop Greater; greater or any other value gives start
				// Greater and stop Less, so the stop handler always tests the opposite direction.
				speedCond.Operation = this.Condition == EnumLogicCondition.less
					? SwiftElConditionBaseLogical.SwiftLogicalConditionID.Less
					: SwiftElConditionBaseLogical.SwiftLogicalConditionID.Greater;
				
				speedCondStop.Operation = this.Condition == EnumLogicCondition.less
					? SwiftElConditionBaseLogical.SwiftLogicalConditionID.Greater
					: SwiftElConditionBaseLogical.SwiftLogicalConditionID.Less;
				
				// Math.Round rounds half to even by default; SpeedValue 60 gives 60 / 1.85 =
				// 32.43, so both thresholds become 32.
				speedCond.SecondOperand = (uint)Math.Round(SpeedValue / 1.85);
				speedCondStop.SecondOperand = (uint)Math.Round(SpeedValue / 1.85);

				config.SwiftRegionHandlers.Add(new SwiftElHandler { SwiftConditions = { gpsCorrectCond, speedCond } });
				config.SwiftRegionHandlers.Add(new SwiftElHandler { SwiftConditions = { gpsCorrectCond, speedCondStop } });

				AddConditiones(config, conditions, "SwiftRegionHandlers");

				if (actions.Count > 0) return base.AddActions(config, actions, "SwiftRegionHandlers");

				return ErrorStatus.None;
			}

			return result;
		}

		/// <summary>
		/// Finds the configuration property named by nameProperty through reflection and uses its
		/// second-to-last handler, which right after Create is the start handler holding speedCond.
		/// With fewer than two handlers, a missing property or a different collection type, nothing
		/// is attached.
		/// </summary>
		public override void AddConditiones(SwiftElConfiguration typeConf,
			ObservableCollection<DecoratorConditions> conditiones, string nameProperty)
		{
			var propertyInfo = typeConf.GetType().GetProperties().Where(x => x.Name == nameProperty).FirstOrDefault();
			
			if (propertyInfo != null)
			{
				var collect = propertyInfo.GetValue(typeConf, null) as SwiftElObservableCollection<SwiftElHandler>;

				if (collect != null && collect.Any() && collect.Count > 1)
				{
					var handler = (SwiftElHandler)collect[collect.Count-2];
					
					foreach (var condition in conditiones)
					{
						condition.GetAction(handler);
					}
				}
			}
		}

		void IModels.Name(string name)
		{
			Name = name;
		}

		public string GetName()
		{
			return Name;
		}
	}
}
