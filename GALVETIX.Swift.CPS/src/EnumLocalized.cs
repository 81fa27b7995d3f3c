/*
 * Wraps a value of the type parameter so that its display text comes from a matching static
 * Localize overload on EnumLocalizer, found by reflection, and falls back to the value's own
 * ToString. It also converts the value to an int and builds wrappers for every member of the
 * value's enum type. The type parameter is named Enum and hides System.Enum inside the class.
 */
using GALVETIX.Common.Interfaces;
using GALVETIX.Swift.WpfControls.Helpers;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace GALVETIX.Swift.CPS
{
    public class EnumLocalized<Enum> : IEnumLocalized
    {
        Enum m_value;

        public EnumLocalized(Enum value)
        {
            m_value = value;
        }

        public Enum Value
        {
            get { return m_value; }
        }

        /// <summary>
        /// Scans every public Localize method and invokes it statically when any parameter's type
        /// full name equals the value's runtime type; the first non-null result wins, and otherwise
        /// the plain enum name is returned.
        /// </summary>
        public override string ToString()
        {
            Type t = m_value.GetType();
            foreach (MethodInfo mi in typeof(EnumLocalizer).GetMethods())
            {
                if (mi.Name == "Localize")
                {
                    foreach (ParameterInfo pi in mi.GetParameters())
                    {
                        if (pi.ParameterType.FullName == t.FullName)
                        {
                            object res = mi.Invoke(null, new object[] { m_value });
                            if (res != null)
                            {
                                return res.ToString();
                            }
                        }
                    }
                }
            }
            return m_value.ToString();
        }

        public int ToInt()
        {
            return Convert.ToInt32(m_value);
        }

        public List<EnumLocalized<Enum>> FullList
        {
            get
            {
                return GetFullList(m_value);
            }
        }

        public static List<EnumLocalized<Enum>> GetFullList(Enum value)
        {
            return GetFullList(value.GetType());
        }

        public static List<EnumLocalized<Enum>> GetFullList(Type type)
        {
            List<EnumLocalized<Enum>> result = new List<EnumLocalized<Enum>>();
            // System.Enum must be written out because the type parameter named Enum hides it; each
            // returned value is cast to the type parameter.
            foreach (Enum e in System.Enum.GetValues(type))
            {
                result.Add(new EnumLocalized<Enum>(e));
            }
            return result;
        }
    }
}
