/*
 * Finds local Swift devices and lets the user pick one in a modal dialog. When the window loads,
 * one background task per system interface opens a client, reads the device info and adds it to
 * ConnectedDevices. At the same time a 30 ms timer moves the progress bar. After 100 ticks,
 * finalTimerProc shows the result: it auto-selects a lone device in a final release, or reports
 * that none were found and closes. Closing the window cancels m_cts. That closes the open clients
 * and stops the timer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using static GALVETIX.Common.Base;
using GALVETIX.Common.Enums;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.CPS.Controls;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.UIModels;
using GALVETIX.Swift.DeviceConnectors;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.CPS.Views
{
  public partial class ChooseLocalDeviceWindow
  { 
    /// <summary>
    /// Decides which discovered devices are acceptable; used through collection_predicate.
    /// </summary>
    private readonly System.Predicate<SwiftDevice> m_predicate;
    private Tuple<SwiftDeviceInfo, SwiftConnection> m_selectedDevice;
    /// <summary>
    /// Non-null only while discovery is running, so OnClosing cancels only a live source.
    /// </summary>
    private CancellationTokenSource m_cts;
    private DispatcherTimer m_timer;
    /// <summary>
    /// Counts timer ticks and is never reset, so the 100-tick run happens once per window.
    /// </summary>
    private int m_timerCounter;

    internal ChooseLocalDeviceWindow(ChooseDeviceWindowMode mode, System.Predicate<SwiftDevice> predicate, string title = null)
    {
      m_predicate = predicate;
      // The collection is given collection_predicate before InitializeComponent runs, so bindings
      // created by the XAML already see the final instance.
      ConnectedDevices = new SafeObservableCollection<Tuple<SwiftDeviceInfo, SwiftConnection>>(collection_predicate);
      
      InitializeComponent();

      // An explicit title wins; modes with no case here keep the title set in XAML.
      if (string.IsNullOrEmpty(title))
      {
        switch (mode)
        {
          case ChooseDeviceWindowMode.ReadConfiguration:
            Title = string.Format("{0} {1}", Properties.Resources.mi_ReadConfig,UserSettings.Current.ConnectionType);
            break;
          case ChooseDeviceWindowMode.WriteConfiguration:
            Title = string.Format("{0} {1}", Properties.Resources.mi_WriteConfig,UserSettings.Current.ConnectionType);
            break;
          case ChooseDeviceWindowMode.ReadExternalMemory:
            Title = string.Format("{0} {1}", Properties.Resources.mi_ReadMemory,UserSettings.Current.ConnectionType);
            break;
          case ChooseDeviceWindowMode.UpdateFirmware:
            Title = string.Format("{0} {1}", Properties.Resources.mi_UpdateFirmware_ToolTip,UserSettings.Current.ConnectionType);
            break;
          case ChooseDeviceWindowMode.ResetPassword:
            Title = Properties.Resources.txtResetPassword;
            break;
        }
      }
      else
      {
        Title = title;
      }

      Owner = System.Windows.Application.Current.MainWindow;
      ShowInTaskbar = false;
      WindowStartupLocation = WindowStartupLocation.CenterOwner;
      Loaded += OnLoaded;
    }

    private bool collection_predicate(Tuple<SwiftDeviceInfo, SwiftConnection> tuple)
    {
      // Comparing with true turns the nullable result into false when m_predicate is null, so a
      // null predicate rejects every tuple.
      return m_predicate?.Invoke(SwiftDevice.Create(tuple.Item1)) == true;
    }

    private async void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
    {
      // Unsubscribing means discovery starts only on the first Loaded event.
      Loaded -= OnLoaded;

      await get_usb_devices_task();
    }

    /// <summary>
    /// Bundles the arguments for get_device_task, because Task.Factory.StartNew passes a single
    /// object state.
    /// </summary>
    private class GetLocalDevicesParameters
    {
      internal GetLocalDevicesParameters(SwiftConnection connection,IList<Tuple<SwiftDeviceInfo, SwiftConnection>> devices, CancellationToken token)
      {
        Connection = connection;
        Devices = devices;
        Token = token;
      }

      internal SwiftConnection Connection { get; }
      internal IList<Tuple<SwiftDeviceInfo, SwiftConnection>> Devices { get; }
      internal CancellationToken Token { get; }
    }
    
    public Tuple<SwiftDeviceInfo, SwiftConnection> SelectedDevice
    {
      get { return m_selectedDevice; }
      // Assigning a non-null device sets DialogResult to true, which closes the window when it was
      // shown with ShowDialog; assigning null only clears the field.
      set
      {
        if (m_selectedDevice != value)
        {
          m_selectedDevice = value;
          if (m_selectedDevice != null)
          {
            DialogResult = true;
          }
        }
      }
    }

    public SafeObservableCollection<Tuple<SwiftDeviceInfo, SwiftConnection>> ConnectedDevices { get; }

    private async Task get_usb_devices_task()
    {
      using (m_cts = new CancellationTokenSource())
      {
        // The callback runs on the thread that calls Cancel, so CancellationDelegate marshals the
        // work to the dispatcher.
        m_cts.Token.Register(CancellationDelegate);
        startTimer();
        try
        {
          await get_local_devices(null, ConnectedDevices, m_cts.Token);
        }
        catch (OperationCanceledException)
        {

        }
      }
      // Cleared after disposal so OnClosing never cancels a disposed source.
      m_cts = null;
    }

    /// <summary>
    /// Runs once, when the progress bar reaches 100 ticks (nominally 3 s, matching the 3000 ms
    /// discovery wait).
    /// </summary>
    private void finalTimerProc()
    {
      ProgressBar.Visibility = Visibility.Collapsed;
      secondTitle.Text = ConnectedDevices.Count > 0
        ? Properties.Resources.txtPleaseChooseUsbDevice
        : Properties.Resources._msg_NoConnectedDevices;
      row0.Height = new GridLength(8, GridUnitType.Pixel);
      row2.Height = new GridLength(8, GridUnitType.Pixel);
      secondTitle.FontWeight = FontWeights.SemiBold;
      secondTitle.FontSize = 12.5;

      // If exactly one device answered in a final release, it is chosen without user input. With
      // two or more devices, the list stays open for the user.
      if (ConnectedDevices.Count == 1 && App.IsFinalRelease)
      {
        SelectedDevice = ConnectedDevices[0];
        return;
      }

      if (ConnectedDevices.Count < 1)
      {
        GALVETIX.Common.Base.MessageBox.ShowMessage(Properties.Resources.txtNoUsbDevices, Properties.Resources.txtUsbDevicesTitle, EnumMsgIcons.Error,EnumMessageDialogMode.Modal, EnumMsgBtns.OK, this);
        DialogResult = false;
        Close();
        return;
      }
    }

    /// <summary>
    /// Starts the probe tasks without awaiting them. It returns after 3000 ms or on cancellation,
    /// so late probes can still add devices afterwards.
    /// </summary>
    private static async Task get_local_devices(Predicate<SwiftConnection> connectionPredicate, IList<Tuple<SwiftDeviceInfo, SwiftConnection>> devices, CancellationToken cts)
    {
      foreach (var d in SwiftConnection.GetSystemInterfaces(connectionPredicate))
      {
        // If the token is already cancelled, StartNew does not run the probe.
        Task.Factory.StartNew(get_device_task, new GetLocalDevicesParameters(d,devices,cts), cts);
      }
      try
      {
        await Task.Delay(3000, cts);
      }
      catch (TaskCanceledException) { }
    }
    /// <summary>
    /// Runs on the thread pool, so exceptions are caught here because nothing awaits the task.
    /// Expected device errors are ignored silently, and anything else is traced.
    /// </summary>
    private static void get_device_task(object param)
    {
      ClientBase client = null;
      try
      {
        var p = (GetLocalDevicesParameters)param;
        var connection = p.Connection;
        // The connection is passed by ref and may be replaced; the tuple stores the value returned
        // here.
        client = SwiftClient.CreateDefaultClient(ref connection);
        if (client == null)
        {
          Trace.TraceError("Unable to create client for connection {0}", connection);
          return;
        }
        var resToken = p.Token;
        // Closing the client on cancellation interrupts a blocking Open or GetDeviceInfo call.
        resToken.Register(() =>
        {
          client.Close();
        });
        client.RequestRetries = 1;
        if (client.Open() && client.IsOpen)
        {
          var info = client.GetDeviceInfo();
          // Rechecking cancellation keeps late replies out of the list after the dialog is
          // closing.
          if (info != null && !resToken.IsCancellationRequested)
          {
            // Several probe tasks may add to the list at the same time, so additions are
            // serialized on the list itself.
            lock (p.Devices)
            {
              p.Devices.Add(
                new Tuple<SwiftDeviceInfo, SwiftConnection>(info, connection));
            }
          }
        }
      }
      catch (SwiftDeviceOperationRejectedException) { }
      catch (SwiftDeviceRequestTimeOutException) { }
      catch (SwiftDeviceConnectorNotOpenedException) { }
      catch (Exception ex)
      {
        Trace.TraceError(ex.ToString());
      }
      finally
      {
        client?.Close();
      }
    }

    /// <summary>
    /// Cancellation stops the timer, so finalTimerProc never runs after the window starts closing.
    /// </summary>
    private void CancellationDelegate()
    {
      System.Windows.Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
      {
        stopReadUsb();
      }));
    }

    private void stopReadUsb()
    {
      stopTimer();
      ProgressBar.Visibility = Visibility.Collapsed;
    }

    protected override void OnClosing(CancelEventArgs e)
    {
      stopTimer();
      // The local copy keeps the source reachable even if get_usb_devices_task clears m_cts in the
      // meantime.
      var cts = m_cts;
      if (cts != null)
      {
        // Cancel runs the registered client Close calls synchronously, so it is moved off the UI
        // thread. The empty catch absorbs the exception thrown if the source was disposed first.
        ThreadPool.QueueUserWorkItem( state =>
        {
          try
          {
            cts.Cancel();
          }
          catch
          {
          }
        });
      }
      base.OnClosing(e);
    }

    private void startTimer()
    {
      stopTimer();
      m_timer = new DispatcherTimer();
      int intervalInMilliSeconds = 30;
      m_timer.Interval = new TimeSpan(0, 0, 0, 0, intervalInMilliSeconds);
      m_timer.Tick += this.timer_Tick;
      m_timer.Start();
    }

    private void stopTimer()
    {
      if (m_timer != null)
      {
        m_timer.Stop();
        m_timer.Tick -= this.timer_Tick;
        m_timer = null;
      }
    }

    private void timer_Tick(object sender, EventArgs e)
    {
      m_timerCounter++;
      ProgressBar.Value = m_timerCounter;
      // 100 ticks at 30 ms is about 3000 ms. A DispatcherTimer can fire later than its interval,
      // so the real time may be longer.
      if (m_timerCounter >= 100)
      {
        stopTimer();
        this.finalTimerProc();
      }
    }
  }
}
