/*
 * Builds an echo test for radio, LAN and UART links as event handlers added to a Swift EL
 * configuration. IncludeInternal registers a shared string check. For each enabled transport it
 * adds a receive handler that counts packets in a user variable, shows the count and then an OK
 * message, reports data without the test string, and answers with the test string. In master mode
 * a start-up handler keeps retrying a send handler until its conditions hold, which opens the
 * exchange; otherwise the device only answers. The settings serialize as XML attributes and raise
 * change notifications.
 */
namespace GALVETIX.Swift.EL.Modules.Solutions
{
 using GALVETIX.Swift.EL.Conditions;
 using GALVETIX.Swift.EL.Conditions.LogicalConditions;
 using GALVETIX.Swift.EL.Enums;
 using GALVETIX.Swift.EL.Enums.GlobalVariable;
 using GALVETIX.Swift.EL.Functions;
 using GALVETIX.Swift.EL.Functions.DataArrayFunctions.SwiftExFunctionsW.StringToTxDataBufFunctions;
 using GALVETIX.Swift.EL.Functions.Mototrbo;
 using GALVETIX.Swift.EL.Functions.SendDataFunctions;
 using GALVETIX.Swift.EL.Objects;
 using GALVETIX.Swift.EL.Objects.ElContainers;

 using System.Xml.Serialization;

 /// <summary>
 /// Configuration module whose properties choose master mode, which transports to test, and the
 /// radio ID and IP address to send to.
 /// </summary>
 public class SwiftDt200TestModule : SwiftElConfigurationModule
 {
  private int    m_radioId;
  private string m_ip;
  private bool   m_master;
  private bool   m_testRadio;
  private bool   m_testLan;
  private bool   m_testSerial;

  /// <summary>
  /// Payload sent on every transport and the substring checkString looks for in received data.
  /// </summary>
  private const string c_data = "TEST";

  public override string TypeName => "DT200 Test";

  /// <summary>
  /// Each setter assigns and calls OnPropertyChanged only when the value differs, so assigning the
  /// current value raises nothing.
  /// </summary>
  [XmlAttribute] public bool Master
  {
   get => m_master;
   set
   {
    if (m_master != value)
    {
     m_master = value;
     OnPropertyChanged(nameof(Master));
    }
   }
  }

  [XmlAttribute] public bool TestRadio
  {
   get => m_testRadio;
   set
   {
    if (m_testRadio != value)
    {
     m_testRadio = value;
     OnPropertyChanged(nameof(TestRadio));
    }
   }
  }

  [XmlAttribute] public int RadioId
  {
   get => m_radioId;
   set
   {
    if (m_radioId != value)
    {
     m_radioId = value;
     OnPropertyChanged(nameof(RadioId));
    }
   }
  }

  [XmlAttribute] public bool TestLan
  {
   get => m_testLan;
   set
   {
    if (m_testLan != value)
    {
     m_testLan = value;
     OnPropertyChanged(nameof(TestLan));
    }
   }
  }

  [XmlAttribute] public string Ip
  {
   get => m_ip;
   set
   {
    if (m_ip != value)
    {
     m_ip = value;
     OnPropertyChanged(nameof(Ip));
    }
   }
  }

  [XmlAttribute] public bool TestSerial
  {
   get => m_testSerial;
   set
   {
    if (m_testSerial != value)
    {
     m_testSerial = value;
     OnPropertyChanged(nameof(TestSerial));
    }
   }
  }


  /// <summary>
  /// Adds handlers to cfg and returns the same instance. The LAN parser is added after every test
  /// receive handler, so it comes after the LAN test handler in SwiftReceivedDataHandlers.
  /// </summary>
  internal override SwiftElConfiguration IncludeInternal( SwiftElConfiguration cfg )
  {
   // Matches received data that contains c_data. Each receive handler executes it before
   // checkData, which checks only whether it has executed.
   var checkString = new SwiftElHandler(){
    Name = CreateStrongName("checkString"),
    SwiftConditions = {  new SwiftElConditionRxDataHasString(){ Data = c_data } }
   };
   cfg.SwiftHandlersPool.Add(checkString);

   // Data error
   var checkData = new SwiftElHandler
   {
    Name = CreateStrongName("checkData"),
    SwiftConditions =
    { checkString.ElConNotExecuted() },
    SwiftFuns =
    {
     "DATA CORRUPTED".ElFunDisplay(TDisplayTextRegion.Region1, 0, SwiftElFuncStringToTxDataBuf.TTextAlignment.Center)
    }
   };
   cfg.SwiftHandlersPool.Add(checkData);

   // ================ Check connectiona ==================

   ushort TIMEOUT = 500;

   // Passed to every count handler's execute call. It stays Any without master mode and becomes
   // HandlerHasNotExecuted in master mode.
   var requirement = PrerequisiteToContinue.Any;

   if( m_master )
   {
    requirement = PrerequisiteToContinue.HandlerHasNotExecuted;
    var master = new SwiftElHandler
    {
     Name = CreateStrongName("Master"),
     SwiftFuns =
     {
      new SwiftElFuncAllocAndCopyStringToTxDataBuf { Data = c_data }
     }
    };

    if( m_testRadio )
    {
     // Only with radio testing does master get a condition: it waits for a nonzero MainRadioID.
     // With only LAN or UART testing it has no condition.
     master.SwiftConditions.Add(TGlobalVariable.MainRadioID.ElConNotEqual(0));
     master.SwiftFuns.Add(new SwiftElFuncSendTxBufToRadio
     {
      CAI     = 13u,
      RadioID = (uint)m_radioId,
      Port    = 4104u,
      Function = SwiftElFuncSendTxBufToRadio.DataFunction.SingleData
     });
    }

    if( m_testLan )
    {
     // LAN and radio sends both use port 4104; the LAN send goes as raw data to Ip.
     master.SwiftFuns.Add(new SwiftElFuncSendTxBufToNetwork
     {
      IP = m_ip,
      Port = 4104,
      Protocol = SwiftElFuncSendToNetwork.TDataProtocol.RawData

     });
    }

    if( m_testSerial )
    {
     // The serial send takes no address, only the UART port.
     master.SwiftFuns.Add(new SwiftElFuncSendSerialData
     {
      PortId = SwiftElFuncSendSerialData.SerialPortId.UART
     });
    }


    // If all three test flags are off, master only fills the buffer and sends nothing.
    cfg.SwiftHandlersPool.Add(master);

    // Always wait radio to start
    var waitRadio = new SwiftElHandler
    {
     Name = CreateStrongName("waitRadio"),
     SwiftConditions =
     {
      master.ElConNotExecuted()
     }
    };
    // The handler tries master and restarts itself every 1000 while master has not run. This keeps
    // polling until master's conditions hold, e.g. when the radio gets a nonzero MainRadioID.
    waitRadio.SwiftFuns.Add(master.ElFunExecute(PrerequisiteToContinue.Any));
    waitRadio.SwiftFuns.Add(waitRadio.ElFunStart(1000u));
    cfg.SwiftHandlersPool.Add(waitRadio);
    // Started once at start-up with the same 1000 delay. Once master has executed, waitRadio's own
    // condition fails, so it stops rescheduling.
    cfg.SwiftStartHandlers.Add(waitRadio.ElFunStart(1000u));
   }


   // Radio test: a count handler and a receive handler that answers each radio packet at once.
   if( m_testRadio )
   {
    // ========================= Radio =============================
    var radio = new SwiftElHandler
    {
     Name = CreateStrongName("radioCount"),
     SwiftConditions =
     {
      TGlobalRWVariable.UserVariable1.ElConGreater(TIMEOUT)
     },
     SwiftFuns =
     {
      "RADIO OK".ElFunDisplay(TDisplayTextRegion.Region2, 0, SwiftElFuncStringToTxDataBuf.TTextAlignment.Right)
     }
    };
    // The counter is incremented before radioCount is executed. So the 501st radio packet sets
    // UserVariable1 to 501, which passes the greater-than-500 condition, and RADIO OK is shown in
    // Region2.
    cfg.SwiftHandlersPool.Add(radio);


    // Steps run in list order: count, show the count, try radioCount, then run checkString before
    // checkData so checkData sees this packet's match. It then replies with the test string to
    // RadioId.
    cfg.SwiftReceivedDataHandlers.Add(new SwiftElHandler
    {
     SwiftConditions =
     {
      new SwiftElConditionLogicalDataSource
      {
       Source = DataTransport.Radio
      }
     },

     SwiftFuns =
     {
      // Increment UV1
      TGlobalRWVariable.UserVariable1.ElFunInc(),


      // Display RADIO: (number)
      TGlobalRWVariable.UserVariable1.ElFunDisplay(TDisplayTextRegion.Region2, 0, "RADIO: %d"),

      // If handler execution was not done -> display OK
      radio.ElFunExecute(requirement),

      checkString.ElFunExecute(PrerequisiteToContinue.Any),

      checkData.ElFunExecute(PrerequisiteToContinue.HandlerHasNotExecuted),

      //copy string to buffer
      new SwiftElFuncAllocAndCopyStringToTxDataBuf
      {
       Data = c_data
      },

      // Answer with string
      new SwiftElFuncSendTxBufToRadio
      {
       CAI = 13u,
       RadioID = (uint)m_radioId,
       Port = 4104u,
       Function = SwiftElFuncSendTxBufToRadio.DataFunction.SingleData
      }

     }
    });
   }

   // Unlike radio and UART, the LAN answer is not sent inline. The receive handler starts
   // postMessage with a 700 delay, and postMessage refills the buffer and sends it to Ip.
   if( m_testLan )
   {
    // Copy buffer with data and start handler to send
    var continueLan = new SwiftElHandler
    {
     Name = CreateStrongName("postMessage"),
     SwiftFuns =
     {
      // Fill buffer with string
      new SwiftElFuncAllocAndCopyStringToTxDataBuf
      {
       Data = c_data
      },
      new SwiftElFuncSendTxBufToNetwork
      {
       IP = m_ip,
       Port = 4104,
       Protocol = SwiftElFuncSendToNetwork.TDataProtocol.RawData

      }
     }
    };
    cfg.SwiftHandlersPool.Add(continueLan);


    // ========================= Lan =============================
    var lancount = new SwiftElHandler
    {
     Name = CreateStrongName("lanCount"),
     SwiftConditions =
     {
      TGlobalRWVariable.UserVariable2.ElConGreater(TIMEOUT)
     },
     SwiftFuns =
     {
      "LAN OK".ElFunDisplay(TDisplayTextRegion.Region3, 0, SwiftElFuncStringToTxDataBuf.TTextAlignment.Right)
     }
    };
    // Uses UserVariable2 and Region3, with the same 500 threshold as the radio count.
    cfg.SwiftHandlersPool.Add(lancount);

    // Same count, display and check order as the radio handler, ending with the delayed start of
    // postMessage.
    cfg.SwiftReceivedDataHandlers.Add(new SwiftElHandler
    {
     SwiftConditions =
     {
      new SwiftElConditionLogicalDataSource
      {
       Source = DataTransport.Lan
      }
     },
     SwiftFuns =
     {
      // Increment UV2
      TGlobalRWVariable.UserVariable2.ElFunInc(),
      TGlobalRWVariable.UserVariable2.ElFunDisplay(TDisplayTextRegion.Region3, 0, "Lan: %d"),

      lancount.ElFunExecute(requirement),
      checkString.ElFunExecute(PrerequisiteToContinue.Any),
      checkData.ElFunExecute(PrerequisiteToContinue.HandlerHasNotExecuted),

      continueLan.ElFunStart(700u)
     }
    });
   }

   // Serial test: counts in UserVariable3, shows results in Region4 and answers over the UART.
   if( m_testSerial )
   {
    // ========================= Serial ========================================
    var serial = new SwiftElHandler
    {
     Name = CreateStrongName("serialCount"),
     SwiftConditions =
     {
      TGlobalRWVariable.UserVariable3.ElConGreater(TIMEOUT)
     },
     SwiftFuns =
     {
      "UART OK".ElFunDisplay(TDisplayTextRegion.Region4, 0, SwiftElFuncStringToTxDataBuf.TTextAlignment.Right)
     }
    };
    cfg.SwiftHandlersPool.Add(serial);
    // Same step order as the radio handler; the reply goes back through SwiftElFuncSendSerialData
    // on the UART.
    cfg.SwiftReceivedDataHandlers.Add(new SwiftElHandler
    {
     SwiftConditions =
     {
      new SwiftElConditionLogicalDataSource
      {
       Source = DataTransport.SerialPort
      }
     },
     SwiftFuns =
     {
      // Increment UV3 and display UART: (number)
      TGlobalRWVariable.UserVariable3.ElFunInc(),
      TGlobalRWVariable.UserVariable3.ElFunDisplay(TDisplayTextRegion.Region4, 0, "UART: %d"),

      // If handler execution was not done -> display OK
      serial.ElFunExecute(requirement),

      checkString.ElFunExecute(PrerequisiteToContinue.Any),

      //Check if string was recieved before
      checkData.ElFunExecute(PrerequisiteToContinue.HandlerHasNotExecuted),

      //copy string to buffer
      new SwiftElFuncAllocAndCopyStringToTxDataBuf
      {
       Data = c_data
      },

      // Answer with string
      new SwiftElFuncSendSerialData
      {
       PortId = SwiftElFuncSendSerialData.SerialPortId.UART
      }
     }
    });
   }

   // Add parser
   cfg.SwiftReceivedDataHandlers.Add(new SwiftElHandler
   {
    SwiftConditions =
    {
     new SwiftElConditionLogicalDataSource
     {
      // Added whatever the test flags are, so received LAN data is also routed to the network
      // protocol parser.
      Source = DataTransport.Lan
     }
    },
    SwiftFuns =
    {
     new SwiftElFuncRouteRxDataToSwiftNetworkProtocolParser()
    }
   });


   return cfg;
  }
 }
}
