/*
 * Backs a connection-options view. It exposes the remote port with data-annotation validation
 * through IDataErrorInfo, and tests whether the configured remote gateway answers. When the type
 * loads, the validation attributes of each public property are gathered into m_validators; each
 * instance builds matching compiled getters in m_propertyGetters, and both are keyed by property
 * name. The indexer and Error run those validators against the current values. TestOneCommand runs
 * Test1, which calls the gateway's availability test on a background task under m_cts and reports
 * the result through Validation and a message box.
 */
using System;
using GALVETIX.Swift.CPS.Rules;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using static GALVETIX.Common.Base;
using GALVETIX.Common.Enums;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.Properties;
using GALVETIX.Swift.DeviceConnectors.Devices;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.WpfControls.Helpers;

namespace GALVETIX.Swift.CPS.ViewModels
{
    public class ValidationOptionsViewModel : BusinessEntityBase, IDataErrorInfo
    {
        /// <summary>
        /// Static, so this reflection runs once per type; only properties with at least one
        /// ValidationAttribute, such as Port, get an entry.
        /// </summary>
        private static readonly Dictionary<string, ValidationAttribute[]> m_validators = typeof(ValidationOptionsViewModel)
              .GetProperties()
              .Where(p => GetValidations(p).Length > 0)
              .ToDictionary(
                    p => p.Name,
                    p => GetValidations(p)
              );

        /// <summary>
        /// Built per instance with the same filter as m_validators, so both dictionaries have the
        /// same keys; each value is a compiled delegate returning the property value as object.
        /// </summary>
        private readonly Dictionary<string, Func<ValidationOptionsViewModel, object>> m_propertyGetters = typeof(ValidationOptionsViewModel)
              .GetProperties()
              .Where(p => GetValidations(p).Length > 0)
              .ToDictionary(
                    p => p.Name,
                    p => GetValueGetter(p)
              );

        #region Fields


        private CancellationTokenSource m_cts;

        private bool m_val;
        private bool m_val2;

        #endregion

        #region Properties

        /// <summary> Gets/sets Port. </summary>
        [RegularExpression(@"^[0-9]{1,5}$", ErrorMessageResourceName = "_validation_NumbersOnly")]
        [Range(1, UInt16.MaxValue, ErrorMessageResourceName = "_validation_Port")]
        public int Port
        {
            get { return UserSettings.Port; }
            set
            {
                // Change notification fires only when the stored value actually differs.
                if (UserSettings.Port != value)
                {
                    // The cast keeps only the low 16 bits, e.g. 65536 is stored as 0, while the
                    // Range attribute treats 1 to 65535 as valid.
                    UserSettings.Port = (UInt16)value;
                    RaisePropertyChanged("Port");
                }
            }
        }

        public string Error
        {
            get
            {
                // Collects the ErrorMessage of every failing attribute across all validated
                // properties and joins them with new lines; an empty string means none failed.
                var q = from i in m_validators
                        from v in i.Value
                        where !v.IsValid(this.m_propertyGetters[i.Key](this))
                        select v.ErrorMessage;

                return String.Join(Environment.NewLine, q.ToArray());

            }
        }
        #endregion


        /// <summary>
        /// Set to false when a test starts, and to true only when the tested gateway answered.
        /// </summary>
        public bool Validation
        {
            get { return m_val; }
            set
            {
                m_val = value;
                RaisePropertyChanged("Validation");
            }
        }

        public bool Validation2
        {
            get { return m_val2; }
            set
            {
                m_val2 = value;
                RaisePropertyChanged("Validation2");
            }
        }

        public string this[string columnName]
        {
            get
            {
                // Property names without validators, and unknown names, give an empty string.
                if (m_propertyGetters.ContainsKey(columnName))
                {
                    var value = m_propertyGetters[columnName](this);
                    // Gathers the resource names of the failing attributes, then swaps each for
                    // its text from Resources, or an empty string when no resource exists.
                    var q = (from v in m_validators[columnName]
                             where !v.IsValid(value)
                             select v.ErrorMessageResourceName).ToArray();

                    for (int i = 0; i < q.Length; i++)
                    {
                        var localized = Resources.ResourceManager.GetObject(q[i]);
                        if (localized != null)
                            q[i] = localized.ToString();
                        else
                            q[i] = String.Empty;
                    }

                    // Raising Error on each lookup lets anything bound to Error refresh whenever a
                    // property is validated.
                    RaisePropertyChanged("Error");
                    return String.Join(Environment.NewLine, q);

                }
                RaisePropertyChanged("Error");
                return String.Empty;
            }
        }

        private ICommand m_testOneCommand;


        public ValidationOptionsViewModel()
        {
        }

        #region TestOne

        public ICommand TestOneCommand
        {
            get
            {
                if (m_testOneCommand == null)
                {
                    // Can run only when no test is in progress and the connection type is OTAP.
                    m_testOneCommand = new DelegateCommand(Test1, () => m_cts == null && UserSettings.Current.ConnectionType == ConnectionEnum.OTAP);
                }

                return m_testOneCommand;
            }
        }

        private async void Test1()
        {
            // Cleared first, so an earlier success does not stay visible during or after a new
            // test.
            Validation = false;

            // Without an address, a warning dialog is shown and no test runs.
            if (UserSettings.Current.IpAddress == null)
            {
                GALVETIX.Common.Base.MessageBox.ShowMessage(Resources.txtInvalidIPAddress, Resources.txtTestResult, EnumMsgIcons.Warning, EnumMessageDialogMode.Modal, EnumMsgBtns.OK, this);
            }
            else
            {
                // Stays Unknown when the remote type matches neither case below; that is then
                // reported as a failure with its localized text.
                IPStatus ipStatusResult = IPStatus.Unknown;
                Exception stex = null;

                using (m_cts = new CancellationTokenSource())
                {
                    // Runs the availability test off the UI thread; any exception is caught inside
                    // and kept in stex, so it is shown after the await.
                    await Task.Factory.StartNew(() =>
                                                {
                                                    try
                                                    {
                                                        switch (UserSettings.Current.RemoteConnectionType)
                                                        {
                                                            case RemoteIpGateTypes.RalreNexServer:
                                                                {
                                                                    // For a RalreNex server, the configured address and
                                                                    // port are paired with a second connection set to
                                                                    // IPAddress.None and port 0; true maps to Success,
                                                                    // false to TimedOut.
                                                                    ipStatusResult = SwiftRalrenexClient.TestAvailable(
                                                                          new SwiftRalrenexConnection(
                                                                                new SwiftIpRemoteConnection(UserSettings.Current.IpAddress, (UInt16)Port),
                                                                                new SwiftIpRemoteConnection(IPAddress.None, 0)))
                                                                        ? IPStatus.Success : IPStatus.TimedOut;

                                                                    break;
                                                                }
                                                            case RemoteIpGateTypes.SwiftAgentRadio:
                                                                {
                                                                    // The agent-radio gateway is tested directly with
                                                                    // the configured address and port.
                                                                    ipStatusResult = GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.SwiftIpGateLanClient.TestAvailable(
                                                                          new SwiftIpRemoteConnection(UserSettings.Current.IpAddress, (UInt16)Port))
                                                                        ? IPStatus.Success : IPStatus.TimedOut;

                                                                    break;
                                                                }
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        stex = ex;
                                                    }

                                                }, m_cts.Token);
                }

                // Cleared after the using block has disposed the source, which lets TestOneCommand
                // run again.
                m_cts = null;
                Validation = ipStatusResult == IPStatus.Success;
                // An exception is shown in place of any status; otherwise either a success message
                // or the localized IPStatus, such as TimedOut, is shown.
                if (stex != null)
                {
                    ShowException(stex, this, false);
                }
                else if (Validation == true)
                {
                    GALVETIX.Common.Base.MessageBox.ShowMessage(Resources.txtSuccessResult, Resources.txtTestResult, EnumMsgIcons.Information, EnumMessageDialogMode.Modal, EnumMsgBtns.OK, this);
                }
                else
                {
                    GALVETIX.Common.Base.MessageBox.ShowMessage(ipStatusResult.Localize(), Resources.txtTestResult, EnumMsgIcons.Warning, EnumMessageDialogMode.Modal, EnumMsgBtns.OK, this);
                }
            }
        }

        #endregion
        #region Private Methods


        private static ValidationAttribute[] GetValidations(PropertyInfo property)
        {
            // Gives an empty array when the property has no validation attributes, which is what
            // the dictionary filters test for.
            return (ValidationAttribute[])(property.GetCustomAttributes(typeof(ValidationAttribute), true));
        }

        private static Func<ValidationOptionsViewModel, object> GetValueGetter(PropertyInfo property)
        {
            // Builds the lambda i => (object)i.Property; TypeAs boxes value types such as the int
            // Port, so one delegate type fits every property.
            var parameter = Expression.Parameter(typeof(ValidationOptionsViewModel), "i");
            var expression = Expression.Lambda(Expression.TypeAs(Expression.Property(parameter, property), typeof(object)), parameter);
            return (Func<ValidationOptionsViewModel, object>)(expression.Compile());
        }
        #endregion
    }
}
