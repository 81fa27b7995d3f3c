namespace GALVETIX.Map.Common.Options
{
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class MeasurementSystemItem_Loca
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal MeasurementSystemItem_Loca()
        {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GALVETIX.Map.Common.Options.MeasurementSystemItem_Loca", typeof(MeasurementSystemItem_Loca).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string for the metric system.
        /// </summary>
        internal static string Metric
        {
            get
            {
                return ResourceManager.GetString("Metric", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string for the system default.
        /// </summary>
        internal static string SystemDefault
        {
            get
            {
                return ResourceManager.GetString("SystemDefault", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string for the US system.
        /// </summary>
        internal static string US
        {
            get
            {
                return ResourceManager.GetString("US", resourceCulture);
            }
        }
    }
}
