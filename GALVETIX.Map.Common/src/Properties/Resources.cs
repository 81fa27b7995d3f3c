/*
 * Looks up localized strings in the assembly's embedded resources and exposes them to WPF as
 * properties on an object that raises PropertyChanged. The static constructor sets the culture to
 * "en", creates Resources_DO and copies the current strings into it. Setting Culture raises
 * LocalizationCultureChangedEvent and then copies the strings again, so bindings made by
 * ResourcesBindingExtension pick up the new language. RM wraps ResourceManager and asks an
 * optional LocalizationReader first; ResourceManager builds RM with no reader, so lookups go
 * straight to the embedded resources.
 */
namespace GALVETIX.Map.Common.Properties
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Threading;
    using System.Resources;
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("LocalizationTool2.LocalizationCore", "1.0.0.0")]
    public class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        static Resources()
        {
			// The static constructor runs before any static member is used, so Instance is already
			// filled when read. Reading the string inside UpdateProperties creates ResourceManager
			// on first use.
			resourceCulture = new System.Globalization.CultureInfo("en");
			Instance = new Resources_DO();
			UpdateProperties();
        }

		internal Resources() { }
        /// <summary>
        /// Typed as the interface. UpdatePropertyiesSync refreshes it only while it is a
        /// Resources_DO.
        /// </summary>
        public static IResources_DO Instance { get; private set; }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
					// Created with no reader, so RM falls back to the base ResourceManager for
					// every lookup.
					resourceMan = new RM(null);

                }
                return resourceMan;
            }
        }

        public delegate void LocalizationCultureChangedDelegate(System.Globalization.CultureInfo Culture);

        public static event LocalizationCultureChangedDelegate LocalizationCultureChangedEvent;

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                // Only the same object is skipped. An equal but distinct CultureInfo still raises
                // the event and refreshes the strings.
                if (object.ReferenceEquals(resourceCulture, value))
                {
                    return;
                }

				resourceCulture = value;
				// Null is stored as the invariant culture, but the event below still receives the
				// original value, which is null in that case.
				if (resourceCulture == null) { resourceCulture = CultureInfo.InvariantCulture; }

				if (LocalizationCultureChangedEvent != null)
				{
					LocalizationCultureChangedEvent(value);
				}

				// The refresh runs after the event handlers, so handlers that read Instance still
				// see the old strings.
				UpdateProperties();
            }
        }
        
        public static string StringForProtectorLocalization
        {
            get
            {
                // Uses resourceCulture rather than the thread's UI culture, so only the Culture
                // setter changes the language.
                return ResourceManager.GetString("StringForProtectorLocalization", resourceCulture);
            }
        }

		/// <summary>
		/// Both overloads return the same fixed list, English and Russian; folderPath has no
		/// effect.
		/// </summary>
		internal static System.Collections.Generic.List<System.Globalization.CultureInfo> GetInstalledCultures()
		{
			var installedCultures = new System.Collections.Generic.List<System.Globalization.CultureInfo>()
			{
				new System.Globalization.CultureInfo("en"),
				new System.Globalization.CultureInfo("ru"),
			};
			return installedCultures;
		}

		internal static System.Collections.Generic.List<System.Globalization.CultureInfo> GetInstalledCultures(String folderPath)
		{
			var installedCultures = new System.Collections.Generic.List<System.Globalization.CultureInfo>()
			{
				new System.Globalization.CultureInfo("en"),
				new System.Globalization.CultureInfo("ru"),
			};
			return installedCultures;
		}
        
		internal class LocalizationReader
		{
			internal LocalizationReader() { }

			internal void ChangeLocalizationSourceFile(string localizationFileName)
			{ }

			internal string GetLocalizationString(string resourceName)
			{
				return null;
			}
		}

		private class RM : System.Resources.ResourceManager
		{
			public RM(LocalizationReader reader) : base("GALVETIX.Map.Common.Properties.Resources", typeof(Resources).Assembly)
			{
				this.Reader = reader;
			}

			public LocalizationReader Reader { get; private set; }

			/// <summary>
			/// With a reader present, its string for the fully qualified name wins, and a null
			/// falls back to the base lookup.
			/// </summary>
			public override object GetObject(string name, System.Globalization.CultureInfo culture)
			{
				if (this.Reader == null)
				{
					return base.GetObject(name, culture);
				}

				var s = this.Reader.GetLocalizationString("GALVETIX.Map.Common.Properties.Resources." + name);
				if (s == null)
				{
					s = base.GetString(name, culture);
				}
				return s;
			}

			public override string GetString(string name, System.Globalization.CultureInfo culture)
			{
				if (this.Reader == null)
				{
					return base.GetString(name, culture);
				}

				var s = this.Reader.GetLocalizationString("GALVETIX.Map.Common.Properties.Resources." + name);
				if (s == null)
				{
					s = base.GetString(name, culture);
				}
				if (s == null)
				{
					// With a reader set, a name found in neither source gives this fixed
					// placeholder instead of null.
					return "??? ?? ????";
				}
				return s;
			}
		}

		private class Resources_DO : IResources_DO, System.ComponentModel.INotifyPropertyChanged
		{
			public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

			protected void OnPropertyChanged(string name)
			{
				if (this.PropertyChanged != null)
				{
					this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
				}
			}

			private string _StringForProtectorLocalization;
			/// <summary>
			/// The setter raises PropertyChanged on every assignment, even when the value is
			/// unchanged, so each refresh re-notifies bindings.
			/// </summary>
			public string StringForProtectorLocalization
			{
				get { return this._StringForProtectorLocalization; }
				set
				{
					this._StringForProtectorLocalization
						= value;
					this.OnPropertyChanged("StringForProtectorLocalization");
				}
			}
		}
        
		private static void UpdateProperties()
		{
			if (Dispatcher.CurrentDispatcher.Thread == System.Threading.Thread.CurrentThread)
			{
				UpdatePropertyiesSync();
			}
			else
			{
				Dispatcher.CurrentDispatcher.BeginInvoke(
					new System.Threading.ThreadStart(() =>
					{
						UpdatePropertyiesSync();
					}), null);
			}
		}
        
		/// <summary>
		/// Copies the current lookup result into Resources_DO. The resulting PropertyChanged makes
		/// bound WPF targets read the new text.
		/// </summary>
		private static void UpdatePropertyiesSync()
		{
			var r = Instance as Resources_DO;
			if (r == null)
			{
				return;
			}

			r.StringForProtectorLocalization = StringForProtectorLocalization;
		}
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("LocalizationTool2.LocalizationCore", "1.0.0.0")]
    public class ResourcesBindingExtension : System.Windows.Markup.MarkupExtension
    {
		public string ResourceKey { get; set; }

		/// <summary>
		/// Inside a Style Setter the Binding object itself is returned, because a Setter takes the
		/// binding as its value. Elsewhere the binding is resolved against the target.
		/// </summary>
		public override object ProvideValue(IServiceProvider serviceProvider)
		{
			var binding = ProvideBinding();

			var service = serviceProvider.GetService(typeof(System.Windows.Markup.IProvideValueTarget))
				as System.Windows.Markup.IProvideValueTarget;

			if (service != null
				&&
				service.TargetObject is Setter)
			{
				return binding;
			}
			else
			{
				return binding.ProvideValue(serviceProvider);
			}
		}

		public System.Windows.Data.Binding ProvideBinding()
		{
			// The path is ResourceKey, so the key must match a property name on Resources_DO for
			// the binding to resolve.
			var res = new System.Windows.Data.Binding(this.ResourceKey);
			res.Source = Resources.Instance;
			return res;
		}

		public void SetBinding(System.Windows.DependencyObject target, System.Windows.DependencyProperty targetProperty)
		{
			System.Windows.Data.BindingOperations.SetBinding(target, targetProperty, this.ProvideBinding());
		}

		public string Value
		{
			get
			{
				// Reads the string directly with the current Culture. Unlike the binding, this
				// value does not update when Culture changes.
				return Resources.ResourceManager.GetString(this.ResourceKey, Resources.Culture);
			}
		}

	}
}
