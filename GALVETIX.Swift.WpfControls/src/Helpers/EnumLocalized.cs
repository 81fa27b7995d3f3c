/*
 * Wraps one enum value so it can show localized text. ToString searches EnumLocalizer by
 * reflection for a Localize overload that takes the value's type, and falls back to the plain enum
 * name. GetFullList builds one wrapper per value of a type, for lists of choices. The type
 * parameter is named Enum and hides System.Enum, so the framework type is written in full.
 */
namespace GALVETIX.Swift.WpfControls.Helpers
{
    public class EnumLocalized<Enum> : Common.Interfaces.IEnumLocalized
	{
		private Enum m_value;


		public EnumLocalized(Enum value)
		{
			m_value = value;
		}

		public Enum Value
		{
			get
			{
				return m_value;
			}
		}

		public override string ToString()
		{
			System.Type vtype = m_value.GetType();

			foreach (System.Reflection.MethodInfo mi in typeof (EnumLocalizer).GetMethods())
			{
				if (mi.Name == "Localize")
				{
					foreach (System.Reflection.ParameterInfo pi in mi.GetParameters())
					{
						// Matching is by full type name, so only a parameter of exactly the
						// value's runtime enum type qualifies; a null result lets the search go
						// on.
						if (pi.ParameterType.FullName == vtype.FullName)
						{
							object obj = mi.Invoke(null, new object[] {m_value});
							if (obj != null)
							{
								return obj.ToString();
							}
						}
					}
				}
			}

			return m_value.ToString();
		}

		public int ToInt()
		{
			return System.Convert.ToInt32(m_value);
		}

		public System.Collections.Generic.List<EnumLocalized<Enum>> FullList
		{
			get
			{
				return GetFullList(m_value);
			}
		}


		public static System.Collections.Generic.List<EnumLocalized<Enum>> GetFullList(Enum value)
		{
			return GetFullList(value.GetType());
		}

		/// <summary>
		/// Возвращает полный набор значений перечисления с переводом в нужный язык
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		public static System.Collections.Generic.List<EnumLocalized<Enum>> GetFullList(System.Type type)
		{
			System.Collections.Generic.List<EnumLocalized<Enum>> list = new System.Collections.Generic.List<EnumLocalized<Enum>>();

			// Each boxed value is cast to the type parameter, so a type whose values are not of
			// that type throws InvalidCastException.
			foreach (Enum val in System.Enum.GetValues(type))
			{
				list.Add(new EnumLocalized<Enum>(val));
			}

			return list;
		}
	}
}
