using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GALVETIX.Swift.EL.Modules.CanLogModule.Bv4;
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    /// <summary>
    /// CAN log page (logger protocol B, version 4): the module's settings and, while it is in the
    /// event logic, a box for each value the logger can give, ticked when the module reads it.
    /// </summary>
    public class CanLogSettingsControl : ElModulesPage
    {
        private readonly StackPanel m_values = new StackPanel { Margin = new Thickness(16, 0, 0, 0) };

        public CanLogSettingsControl(SwiftElConfiguration configuration)
            : base(configuration, Properties.Resources.CanLog, typeof(CanLogB4Module))
        {
            Root.Children.Add(m_values);
            OnModuleChanged(typeof(CanLogB4Module), FindModule(configuration, typeof(CanLogB4Module)));
        }

        /// <summary>
        /// The kinds of value the logger gives (the concrete CanLogB4Value types).
        /// </summary>
        public static Type[] ValueTypes
        {
            get
            {
                return typeof(CanLogB4Value).Assembly.GetTypes()
                    .Where(t => t.IsSubclassOf(typeof(CanLogB4Value)) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null)
                    .OrderBy(t => t.Name)
                    .ToArray();
            }
        }

        protected override void OnModuleChanged(Type moduleType, SwiftElConfigurationModule module)
        {
            m_values.Children.Clear();
            var canLog = module as CanLogB4Module;
            if (canLog == null)
            {
                return;
            }
            foreach (var valueType in ValueTypes)
            {
                var box = new CheckBox
                {
                    Content = TypeTitle(valueType).Replace("Can Log B4 ", string.Empty),
                    IsChecked = canLog.Values.Any(v => v.GetType() == valueType)
                };
                var type = valueType;
                box.Checked += (s, e) =>
                {
                    if (!canLog.Values.Any(v => v.GetType() == type))
                        canLog.Values.Add((CanLogB4Value)Activator.CreateInstance(type));
                };
                box.Unchecked += (s, e) =>
                {
                    foreach (var v in canLog.Values.Where(v => v.GetType() == type).ToList())
                        canLog.Values.Remove(v);
                };
                m_values.Children.Add(box);
            }
        }
    }
}
