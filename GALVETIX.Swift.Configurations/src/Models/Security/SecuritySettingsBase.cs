/*
 * Base for security settings. The password raises PropertyChanged only on a real change, and
 * KeyString reads null and drops writes unless overridden. Copy is sealed and empty, so copying
 * never transfers credentials.
 */
using System.Xml.Serialization;

namespace GALVETIX.Swift.Configurations.Models.Security
{
	[XmlInclude( typeof(IpGateSecuritySettings) )]
	[XmlInclude( typeof(DtSecuritySettings ) )]
	public abstract class SecuritySettingsBase : ConfigurationModelBase
	{
		private string m_password = string.Empty;

		[XmlIgnore]
		public virtual string Password
		{
			get { return m_password; }
			set
			{
				if( m_password != value )
				{
					m_password = value;
					OnPropertyChanged( "Password" );
				}
			}
		}

		[XmlIgnore]
		public virtual string KeyString
		{
			get { return null; }
			set {}
		}

		public sealed override void Copy( ConfigurationModelBase sourceSettings ){}
	}
}
