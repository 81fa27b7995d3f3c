/*
 * Describes the security-flags value of the CAN log device, where nine bool properties, saved as
 * XML attributes, choose which states the decoder reports. GetParser builds two handlers that work
 * together. A shared check handler ORs one state value into UserVariable1 when the current 2-bit
 * field in UserVariable2 has bit 0 set and bit 1 clear. A main handler matches the SecurityFlags
 * opcode and a length of 13, clears the result, then walks the received bytes and fields in a
 * fixed order and runs the check for each enabled flag, with UserVariable3 holding the state value
 * to OR in.
 */
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Extensions;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Modules.CanLogModule.Bv4.Enums;
using GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.Enums;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using System;
using System.Linq;
using System.Xml.Serialization;
namespace GALVETIX.Swift.EL.Modules.CanLogModule.Bv4
{
    public class CanLogB4SecurityValue : CanLogB4Value
    {
        /// <summary>
        /// Uses the SecurityFlags opcode, and GetParser's main handler fires only when the command
        /// register holds it.
        /// </summary>
        public CanLogB4SecurityValue()
            : base(CanLogV4Opcodes.SecurityFlags)
        {
            // No code required
        }

        /// <summary>
        /// Each flag property raises PropertyChanged only on a real change. Its value is read when
        /// GetParser builds the handlers, so a later change takes effect only on the next build.
        /// This one enables the EngineOn check, the first field tested.
        /// </summary>
        [XmlAttribute]
        public bool Ignition
        {
            get { return m_ignition; }
            set
            {
                if (m_ignition != value)
                {
                    m_ignition = value;
                    OnPropertyChanged(nameof(Ignition));
                }
            }
        }

        /// <summary>
        /// Enables the EngineKey check, tested before the second byte is read, after one field that
        /// is skipped without a check.
        /// </summary>
        [XmlAttribute]
        public bool IgnitionKey
        {
            get { return m_ignitionKey; }
            set
            {
                if (m_ignitionKey != value)
                {
                    m_ignitionKey = value;
                    OnPropertyChanged(nameof(IgnitionKey));
                }
            }
        }

        /// <summary>
        /// Enables the EngineWorks check, the only field tested after the second byte is read.
        /// </summary>
        [XmlAttribute]
        public bool EngineWorks
        {
            get { return m_engineWorks; }
            set
            {
                if (m_engineWorks != value)
                {
                    m_engineWorks = value;
                    OnPropertyChanged(nameof(EngineWorks));
                }
            }
        }

        /// <summary>
        /// Enables the DriverDoorOpen check, the first of four door fields tested after the sixth
        /// byte is read.
        /// </summary>
        [XmlAttribute]
        public bool DriverDoor
        {
            get { return m_driverDoor; }
            set
            {
                if (m_driverDoor != value)
                {
                    m_driverDoor = value;
                    OnPropertyChanged(nameof(DriverDoor));
                }
            }
        }

        /// <summary>
        /// Enables the FrontPassengerDoorOpen check, the second door field.
        /// </summary>
        [XmlAttribute]
        public bool FrontPassengerDoor
        {
            get { return m_frontPassengerDoor; }
            set
            {
                if (m_frontPassengerDoor != value)
                {
                    m_frontPassengerDoor = value;
                    OnPropertyChanged(nameof(FrontPassengerDoor));
                }
            }
        }

        /// <summary>
        /// Enables the RearPassengerDoorsOpen check, the third door field.
        /// </summary>
        [XmlAttribute]
        public bool RearPassengerDoors
        {
            get { return m_rearPassengerDoors; }
            set
            {
                if (m_rearPassengerDoors != value)
                {
                    m_rearPassengerDoors = value;
                    OnPropertyChanged(nameof(RearPassengerDoors));
                }
            }
        }

        /// <summary>
        /// Enables the PassangerDoorsOpen check, the fourth and last door field.
        /// </summary>
        [XmlAttribute]
        public bool PassengerDoors
        {
            get { return m_passengerDoors; }
            set
            {
                if (m_passengerDoors != value)
                {
                    m_passengerDoors = value;
                    OnPropertyChanged(nameof(PassengerDoors));
                }
            }
        }

        /// <summary>
        /// Enables the TrunkOpen check, the first field tested after the seventh byte is read.
        /// </summary>
        [XmlAttribute]
        public bool Trunk
        {
            get { return m_trunk; }
            set
            {
                if (m_trunk != value)
                {
                    m_trunk = value;
                    OnPropertyChanged(nameof(Trunk));
                }
            }
        }

        /// <summary>
        /// Enables the HoodOpen check, tested right after the trunk field.
        /// </summary>
        [XmlAttribute]
        public bool Hood
        {
            get { return m_hood; }
            set
            {
                if (m_hood != value)
                {
                    m_hood = value;
                    OnPropertyChanged(nameof(Hood));
                }
            }
        }

        #region Internal Methods

        internal override SwiftElHandler GetParser(SwiftElGlobalVariable cmdReg, SwiftElGlobalVariable lenReg,
           out TGlobalRWVariable resultReg)
        {
            // The caller gets UserVariable1 as the register holding the combined flags, and it is
            // the same register the check handler ORs into.
            resultReg = TGlobalRWVariable.UserVariable1;
            // This handler is shared by every enabled flag. Its conditions look at bits 0 and 1 of
            // the current field in UserVariable2, and when both pass it ORs into the
            // result register the flag value held in UserVariable3.
            var check = new SwiftElHandler
            {
                Name = Owner.CreateStrongName("checkValue"),
                SwiftConditions =
                {
                    TGlobalRWVariable.UserVariable2.ElConAnd(0x01),
                    TGlobalRWVariable.UserVariable2.ElConNotAnd(0x02),
                },
                SwiftFuns =
                {
                    resultReg.ElFunOr(TGlobalRWVariable.UserVariable3)
                }
            };

            // Registers the check handler in the configuration's pool, and the main handler runs
            // it through ElFunExecute below. Each call to GetParser registers one more check
            // handler.
            Owner.Configuration.SwiftHandlersPool.Add(check);


            // The length of 13 matches the thirteen single-byte reads added below. The result
            // register is cleared first so that flags from an earlier frame do not carry over.
            var result = new SwiftElHandler
            {
                Name = Owner.CreateStrongName(Opcode.ToString()),
                SwiftConditions =
                {
                    cmdReg.ElConEqual((uint) Opcode),
                    lenReg.ElConEqual(13),
                },
                SwiftFuns =
                {
                    resultReg.ElFunReset()
                }
            };

            result.SwiftFuns.Add( TGlobalRWVariable.RxValue4.ElFuncReadFromRx(TPackAlgorithm.Byte));
            // EngineOn is tested on the first field. The extra division on the next line then
            // skips the following 2-bit field before EngineKey.
            process_flag(result, check, TGlobalRWVariable.UserVariable3, TGlobalRWVariable.UserVariable2, CanLogSecurityStates.EngineOn, m_ignition);
            result.SwiftFuns.Add(TGlobalRWVariable.UserVariable2.ElFunDiv(4));
            process_flag(result, check, TGlobalRWVariable.UserVariable3, TGlobalRWVariable.UserVariable2, CanLogSecurityStates.EngineKey, m_ignitionKey);
            result.SwiftFuns.Add(TGlobalRWVariable.RxValue4.ElFuncReadFromRx(TPackAlgorithm.Byte));
            process_flag(result, check, TGlobalRWVariable.UserVariable3, TGlobalRWVariable.UserVariable2, CanLogSecurityStates.EngineWorks, m_engineWorks);
            // These four reads move past bytes three to six, and the four door fields are tested
            // after the sixth.
            result.SwiftFuns.Add(TGlobalRWVariable.RxValue4.ElFuncReadFromRx(TPackAlgorithm.Byte));
            result.SwiftFuns.Add(TGlobalRWVariable.RxValue4.ElFuncReadFromRx(TPackAlgorithm.Byte));
            result.SwiftFuns.Add(TGlobalRWVariable.RxValue4.ElFuncReadFromRx(TPackAlgorithm.Byte));
            result.SwiftFuns.Add(TGlobalRWVariable.RxValue4.ElFuncReadFromRx(TPackAlgorithm.Byte));
            process_flag(result, check, TGlobalRWVariable.UserVariable3, TGlobalRWVariable.UserVariable2, CanLogSecurityStates.DriverDoorOpen, m_driverDoor);
            process_flag(result, check, TGlobalRWVariable.UserVariable3, TGlobalRWVariable.UserVariable2, CanLogSecurityStates.FrontPassengerDoorOpen, m_frontPassengerDoor);
            process_flag(result, check, TGlobalRWVariable.UserVariable3, TGlobalRWVariable.UserVariable2, CanLogSecurityStates.RearPassengerDoorsOpen, m_rearPassengerDoors);
            process_flag(result, check, TGlobalRWVariable.UserVariable3, TGlobalRWVariable.UserVariable2, CanLogSecurityStates.PassangerDoorsOpen, m_passengerDoors);
            // Seventh byte, which carries the trunk and hood fields.
            result.SwiftFuns.Add(TGlobalRWVariable.RxValue4.ElFuncReadFromRx(TPackAlgorithm.Byte));
            process_flag(result, check, TGlobalRWVariable.UserVariable3, TGlobalRWVariable.UserVariable2, CanLogSecurityStates.TrunkOpen, m_trunk);
            process_flag(result, check, TGlobalRWVariable.UserVariable3, TGlobalRWVariable.UserVariable2, CanLogSecurityStates.HoodOpen, m_hood);
            // The last six reads consume bytes eight to thirteen, and no flags are tested on them.
            result.SwiftFuns.Add(TGlobalRWVariable.RxValue4.ElFuncReadFromRx(TPackAlgorithm.Byte));
            result.SwiftFuns.Add(TGlobalRWVariable.RxValue4.ElFuncReadFromRx(TPackAlgorithm.Byte));
            result.SwiftFuns.Add(TGlobalRWVariable.RxValue4.ElFuncReadFromRx(TPackAlgorithm.Byte));
            result.SwiftFuns.Add(TGlobalRWVariable.RxValue4.ElFuncReadFromRx(TPackAlgorithm.Byte));
            result.SwiftFuns.Add(TGlobalRWVariable.RxValue4.ElFuncReadFromRx(TPackAlgorithm.Byte));
            result.SwiftFuns.Add(TGlobalRWVariable.RxValue4.ElFuncReadFromRx(TPackAlgorithm.Byte));
            return result;
        }

        /// <summary>
        /// Appends one field step to parser. If use is true, it loads the flag's
        /// CanLogSecurityStates value into bitNumReg and runs checkValue, which ORs that value into
        /// the result when the field's bit 0 is set and bit 1 is clear. use is read at build time,
        /// not when a frame arrives.
        /// </summary>
        void process_flag(SwiftElHandler parser, SwiftElHandler checkValue, TGlobalRWVariable bitNumReg,
            TGlobalRWVariable valueReg, CanLogSecurityStates flag, bool use)
        {
            if (use)
            {
                parser.SwiftFuns.Add(bitNumReg.ElFunSet((uint) flag));
                parser.SwiftFuns.Add(checkValue.ElFunExecute(PrerequisiteToContinue.Any));
            }

            // The division by 4 is added whether or not use is set. It shifts the next 2-bit field
            // into bits 0 and 1, so every later flag keeps its position. Example: a field value of
            // 6 (binary 0110) fails the check, and after dividing by 4 it becomes 1, which passes.
            parser.SwiftFuns.Add(valueReg.ElFunDiv(4));
        }

        /// <summary>
        /// Decoding happens wholly in the handlers that GetParser builds, so any call here throws.
        /// </summary>
        protected override SwiftElFunction ProcessValue(TGlobalRWVariable valueReg)
        {
            throw new NotSupportedException();
        }
        #endregion Internal Methods

        #region Private Fields

        /// <summary>
        /// Backing fields for the flag properties. GetParser passes their current values to
        /// process_flag as the use argument.
        /// </summary>
        private bool m_ignition;
        private bool m_ignitionKey;
        private bool m_engineWorks;
        private bool m_driverDoor;
        private bool m_frontPassengerDoor;
        private bool m_rearPassengerDoors;
        private bool m_passengerDoors;
        private bool m_trunk;
        private bool m_hood;

        #endregion
    }
}
