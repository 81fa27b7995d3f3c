using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.EventArgs;
using GALVETIX.Swift.EL.Objects.Validation;
using NotNull = GALVETIX.Swift.EL.Annotations.NotNullAttribute;
using NotifyPropertyChangedInvocator = GALVETIX.Swift.EL.Annotations.NotifyPropertyChangedInvocatorAttribute;

namespace GALVETIX.Swift.EL.Objects
{
	/// <typeparam name="T">should be a struct which implements IComparable</typeparam>
	public class SwiftElRange<T> : INotifyPropertyChanged, ISwiftElValidable, IElChild
		where T : struct
	{
		/// <summary>
		/// Defines a min constant.
		/// </summary>
		private T c_minimum;
		/// <summary>
		/// Defines a max constant.
		/// </summary>
		private T c_maximum;

		/// <summary>
		/// Defines a maximun property of range.
		/// </summary>
		private T m_max;
		/// <summary>
		/// Defines a minimum property of range.
		/// </summary>
		private T m_min;
		/// <summary>
		/// Defines a parent of SwiftElRange instance.
		/// </summary>
		private IElParent m_parent;

		/// <summary>
		/// Initializes a new instance of the <see cref="SwiftElRange{T}" /> class.
		/// </summary>
		public SwiftElRange()
		{
			// Assign constants.
			c_minimum = min_value();
			// Minimum and Maximum bound the whole domain; a range equal to both counts as "Any".
			c_maximum = max_value();
				
			// Assign variables.
			m_min = c_minimum;
			m_max = c_maximum;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SwiftElRange{T}" /> class.
		/// </summary>
		/// <param name="min">The minimum.</param>
		/// <param name="max">The maximum.</param>
		public SwiftElRange(T min, T max)
			: this()
		{
			// Bounds stay at the type's full limits here, so IsAny depends on min and max alone.
			m_min = min;
			m_max = max;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SwiftElRange{T}" /> class.
		/// </summary>
		/// <param name="min">The minimum.</param>
		/// <param name="max">The maximum.</param>
		/// <param name="minimum">The minimum.</param>
		/// <param name="maximum">The maximum.</param>
		public SwiftElRange(T min, T max, T minimum, T maximum)
			: this()
		{
			m_min = min;
			m_max = max;
			// Custom bounds redefine what "Any" means; Clone carries them over.
			c_minimum = minimum;
			c_maximum = maximum;
		}

		/// <summary>
		/// Event is raised after parameteres changed.
		/// </summary>
		[field: NonSerialized]
		public event SwiftElValidationEventHandler Validated;

		/// <summary>
		/// Property to assign or achieve a minimum property of range.
		/// </summary>
		[XmlAttribute]
		public T MinValue
		{
			get { return m_min; }
			set
			{
				// Assigns only if it differs.
				if (!value.Equals(m_min))
				{
					// Assign a new min to a private property.
					m_min = value;

					// Raise notification event with new min.
					OnPropertyChanged("MinValue");
					// Validation always reports success here; the event only signals that the
					// value changed.
					OnValidated(ValidateProp("MinValue"));
				}
			}
		}

		/// <summary>
		/// Property to assign or achieve a maximum property of range.
		/// </summary>
		[XmlAttribute]
		public T MaxValue
		{
			get { return m_max; }
			set
			{
				// Assigns only if it differs.
				if (!value.Equals(m_max))
				{
					// Assign a new max to a private property.
					m_max = value;

					// Raise notification event with new max.
					OnPropertyChanged("MaxValue");
					OnValidated(ValidateProp("MaxValue"));
				}
			}
		}

		/// <summary>
		/// Changing the bounds raises no validation, though it may change IsAny, IsRange and
		/// ToString.
		/// </summary>
		[XmlAttribute]
		public T Minimum
		{
			get { return c_minimum; }
			set
			{
				if (!c_minimum.Equals(value))
				{
					c_minimum = value;
					OnPropertyChanged("Minimum");
				}
			}
		}

		[XmlAttribute]
		public T Maximum
		{
			get { return c_maximum; }
			set
			{
				if (!c_maximum.Equals(value))
				{
					c_maximum = value;
					OnPropertyChanged("Maximum");
				}
			}
		}

		/// <summary>
		/// Indicates this range is a range.
		/// </summary>
		/// <returns>
		///   <c>true</c> if current instance is range; otherwise, <c>false</c>.
		/// </returns>
		public bool IsRange()
		{
			// Inverted ranges (min above max) also count as ranges and yield two conditions no
			// value can satisfy both of.
			return !IsAny() && !m_min.Equals(m_max);
		}

		/// <summary>
		/// Indicates this range is a single number.
		/// </summary>
		/// <returns>
		///   <c>true</c> if current instance is single number; otherwise, <c>false</c>.
		/// </returns>
		public bool IsSingle()
		{
			// A single value also counts when it equals both bounds, but IsRange and ToString
			// check IsAny first.
			return m_min.Equals(m_max);
		}

		/// <summary>
		/// Indicates this range covers any value.
		/// </summary>
		/// <returns>
		///   <c>true</c> if current instance spans from minimum to maximum; otherwise, <c>false</c>.
		/// </returns>
		public bool IsAny()
		{
			// "Any" adds no condition in Include, since the range neither narrows nor fixes the
			// value.
			return m_min.Equals(c_minimum) && m_max.Equals(c_maximum);
		}

		/// <summary>
		/// Adds conditions to the handler that check the variable against this range.
		/// </summary>
		/// <param name="variable">The variable.</param>
		/// <param name="handler">The handler.</param>
		internal void Include(SwiftElVarParam variable, SwiftElHandler handler)
		{
			// The unboxing casts require T to be uint; any other T throws InvalidCastException
			// here.
			if (IsRange())
			{
				// Both conditions are added together, so the handler presumably combines them to
				// mean min <= variable <= max.
				handler.SwiftConditions.Add(new SwiftElConditionGlobalLogical
				{
					FirstOperand = variable,
					Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.GreaterOrEqual,
					SecondOperand = (uint)(object)m_min
				});
				handler.SwiftConditions.Add(new SwiftElConditionGlobalLogical
				{
					FirstOperand = variable,
					Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.LessOrEqual,
					SecondOperand = (uint)(object)m_max
				});
			}
			else if (IsSingle())
			{
				// A single value needs only one equality test; min and max are equal, so either
				// can be used.
				handler.SwiftConditions.Add(new SwiftElConditionGlobalLogical
				{
					FirstOperand = variable,
					Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Equal,
					SecondOperand = (uint)(object)m_max
				});
			}
		}

		/// <summary>
		/// Maximum value of data type.
		/// </summary>
		private T max_value()
		{
			object val;

			// Gives the upper bound of T's domain; types without a case, such as Boolean, get
			// default(T).
			switch (Type.GetTypeCode(typeof(T)))
			{
				case TypeCode.Byte:
					val = Byte.MaxValue;
					break;
				case TypeCode.Char:
					val = Char.MaxValue;
					break;
				// Boxed values cast back to T match exactly, because each case boxes the very type
				// code's type.
				case TypeCode.DateTime:
					val = DateTime.MaxValue;
					break;
				case TypeCode.Decimal:
					val = Decimal.MaxValue;
					break;
				case TypeCode.Double:
					val = Double.MaxValue;
					break;
				case TypeCode.Int16:
					val = Int16.MaxValue;
					break;
				case TypeCode.Int32:
					val = Int32.MaxValue;
					break;
				case TypeCode.Int64:
					val = Int64.MaxValue;
					break;
				case TypeCode.SByte:
					val = SByte.MaxValue;
					break;
				case TypeCode.Single:
					val = Single.MaxValue;
					break;
				case TypeCode.UInt16:
					val = UInt16.MaxValue;
					break;
				case TypeCode.UInt32:
					val = UInt32.MaxValue;
					break;
				case TypeCode.UInt64:
					val = UInt64.MaxValue;
					break;
				// Unknown types give default(T) for both bounds, so a fresh range is single and
				// "Any" at once.
				default:
					val = default(T);
					break;
			}

			return (T)val;
		}

		/// <summary>
		/// Minimum value of data type.
		/// </summary>
		/// <returns>Returns minimum value of data type.</returns>
		private T min_value()
		{
			object val;

			// Mirror of max_value; for floating types this is the most negative finite value, not
			// infinity.
			switch (Type.GetTypeCode(typeof(T)))
			{
				case TypeCode.Byte:
					val = Byte.MinValue;
					break;
				case TypeCode.Char:
					val = Char.MinValue;
					break;
				case TypeCode.DateTime:
					val = DateTime.MinValue;
					break;
				case TypeCode.Decimal:
					val = Decimal.MinValue;
					break;
				case TypeCode.Double:
					val = Double.MinValue;
					break;
				case TypeCode.Int16:
					val = Int16.MinValue;
					break;
				case TypeCode.Int32:
					val = Int32.MinValue;
					break;
				case TypeCode.Int64:
					val = Int64.MinValue;
					break;
				case TypeCode.SByte:
					val = SByte.MinValue;
					break;
				case TypeCode.Single:
					val = Single.MinValue;
					break;
				case TypeCode.UInt16:
					val = UInt16.MinValue;
					break;
				case TypeCode.UInt32:
					val = UInt32.MinValue;
					break;
				case TypeCode.UInt64:
					val = UInt64.MinValue;
					break;
				default:
					val = default(T);
					break;
			}

			return (T)val;
		}

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Validates the range; the result is always successful.
		/// </summary>
		/// <param name="configuration">The configuration.</param>
		/// <returns>
		/// ValidationObjectInfo, indicates that the settings are correct.
		/// </returns>
		public ValidationObjectInfo Validate(SwiftElConfiguration configuration)
		{
			return new ValidationObjectInfo(this, ValidationResults.Success, null);
		}
		
		public ValidationObjectInfo Validate()
		{
			SwiftElConfiguration configuration;

			// Throws NullReferenceException when SetParent was never called.
			var validInfo = m_parent.TryGetConfiguration(out configuration);

			// Only with a reachable configuration is the range itself validated; otherwise the
			// parent's failure is passed on.
			if (validInfo.IsValidly)
				return Validate(configuration);

			return new ValidationObjectInfo(this, validInfo.ValidationResult, validInfo.ValidationErrorMessage);
		}

		/// <summary>
		/// Sets the parent.
		/// </summary>
		/// <param name="parent">The parent.</param>
		public void SetParent(IElParent parent)
		{
			m_parent = parent;
		}

		[NotifyPropertyChangedInvocator]
		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			var handler = PropertyChanged;

			if (handler != null)
				handler(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Called when [validated].
		/// </summary>
		private void OnValidated(ValidationInfo info)
		{
			var validated = Validated;

			if (validated != null)
				validated(this, new SwiftElValidationEventArgs(info));
		}

		/// <summary>
		/// Create "Property"-"ValidationResult" pair.
		/// </summary>
		/// <param name="propertyName">Name of the property.</param>
		private ValidationPropertyInfo ValidateProp(string propertyName)
		{
			return new ValidationPropertyInfo(propertyName, ValidationResults.Success, null);
		}

		/// <summary>
		/// Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String" /> that represents this instance.
		/// </returns>
		public override string ToString()
		{
			if (IsAny())
				return "Any";

			if (IsRange())
				return string.Format("Range: {0} - {1}", MinValue, MaxValue);

			// Reached only for single values, or for inverted ranges that IsRange does not
			// exclude.
			return string.Format("Value: {0}", MaxValue);
		}

		/// <summary>
		/// Gets a short name string of the range: "Any", "min_max" or the single value.
		/// </summary>
		public string GetNameString()
		{
			// Short form used in names: "Any", "min_max", or the lone value; min and max print
			// with T's default formatting.
			if (IsAny())
				return "Any";

			if (IsRange())
				return string.Format("{0}_{1}", MinValue, MaxValue);

			return string.Format("{0}", MaxValue);
		}

		/// <summary>
		/// Clones this instance.
		/// </summary>
		public SwiftElRange<T> Clone()
		{
			// Copies the values and bounds; the parent and handlers are not copied.
			return new SwiftElRange<T>(m_min, m_max, c_minimum, c_maximum);
		}
	}
}
