/*
 * Builds a beacon collector: a beacon handler keeps up to Count beacon ids with their RSSI in
 * global arrays, and a periodic timer packs the collected pairs into a trace buffer and empties
 * the list. For each beacon the handler first searches the id list. A known id gets its RSSI
 * overwritten, and an unknown id is appended while space remains. When the list is full, the new
 * beacon replaces the entry with the smallest RSSI if its own RSSI is at least that large. All
 * handlers share the scratch registers UserVariable1 to UserVariable4, so the order of sets and
 * resets inside each handler matters.
 */
using System;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Extensions;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;


namespace GALVETIX.Swift.EL.Modules.Bcon {

    public class SwiftElCustomBconTraceModule : SwiftElConfigurationModule {
        public override string TypeName => "CustomBconTrace";

        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration cfg) {
            // The module's Count property becomes the list capacity (MaxLength). The number of
            // stored beacons lives in the list's own Count variable.
            var beacons = new BeaconsList(CreateStrongName("Beacons"), Count, cfg);

            // bconIdx receives the search result: a position at or above the list Count means the
            // id is not stored.
            var bconIdx = cfg.GlobalVariables.Add(CreateStrongName("BconIdx"), TPackAlgorithm.Byte);
            var findBeacon = find_beacon_idx(cfg, beacons, bconIdx);
            var regBeacon = bcon_not_found(cfg, bconIdx, beacons);

            // Per beacon, the handler searches and then handles a miss. Going by the prerequisite
            // name, the steps after regBeacon run only when its miss condition failed, i.e. the id
            // was found. In that case UserVariable1 takes the found index and the new RSSI is
            // written there.
            var hdr = new SwiftElHandler {
                Name = CreateStrongName("bconHandler"),
                SwiftFuns = {
                    bconIdx.ElFunSet(beacons.MaxLength),
                    findBeacon.ElFunExecute(PrerequisiteToContinue.Any),
                    regBeacon.ElFunExecute(PrerequisiteToContinue.HandlerHasNotExecuted),
                    TGlobalRWVariable.UserVariable1.ElFunSet(bconIdx),
                    beacons.Set(TGlobalRWVariable.UserVariable1, TGlobalVariable.BconId, TGlobalVariable.BconRssi).ElFunExecute(PrerequisiteToContinue.Any)
                }
            };

            cfg.SwiftBconHandlers.Add(hdr);

            // pack uses UserVariable1 as its counter; the timer resets it just before running the
            // loop.
            var pack = pack_data(cfg, beacons, TGlobalRWVariable.UserVariable1, TGlobalRWVariable.UserVariable3);
            // The buffer size is Count*(id element size + RSSI element size) + 3 header bytes. For
            // example, 4 stored beacons with 4-byte ids and 1-byte RSSIs give 4*5+3 = 23 bytes.
            // The three header bytes are two constants and the count.
            var timer = new SwiftElHandler {
                Name = CreateStrongName("timer"),
                SwiftFuns = {
                    beacons.Count.ElFunGet(TGlobalRWVariable.UserVariable2),
                    TGlobalRWVariable.UserVariable2.ElFunMult(beacons.Ids.GetElementSize() + beacons.Rssis.GetElementSize()),
                    TGlobalRWVariable.UserVariable2.ElFunAdd(3u),
                    SwiftElTxBuffer.ElFunAllocate(TGlobalRWVariable.UserVariable2),
                    SwiftElTxBuffer.ElFunWriteStream(76u, TPackAlgorithm.Byte),
                    SwiftElTxBuffer.ElFunWriteStream(1u, TPackAlgorithm.Byte),
                    SwiftElTxBuffer.ElFunWriteStream(beacons.Count),
                    TGlobalRWVariable.UserVariable1.ElFunReset(),
                    pack.ElFunExecute(PrerequisiteToContinue.WhileHandlerHasExecuted),
                    SwiftElTxBuffer.TraceEvent(TControl.ResetOffsetOnStart),
                    beacons.Clear()
                }
            };
            // Appended after the initializer, so the timer re-arms itself with ReportPeriod as its
            // last step, after the list is cleared.
            timer.SwiftFuns.Add(timer.ElFunStart(ReportPeriod));

            cfg.SwiftHandlersPool.Add(timer);
            // Start handlers arm the timer once at startup; after that it re-arms itself.
            cfg.SwiftStartHandlers.Add(timer.ElFunStart(ReportPeriod));

            return cfg;
        }

        /// <summary>
        /// Loop body run while counter is below Count, writing one id/RSSI pair per pass; the
        /// caller must reset counter first.
        /// </summary>
        private SwiftElHandler pack_data(SwiftElConfiguration cfg, BeaconsList beacons, TGlobalRWVariable counter, TGlobalRWVariable temp) {
            // temp is overwritten for each field, holding the id and then the RSSI. Each value is
            // written with its own array's type.
            var thr = new SwiftElHandler {
                Name = CreateStrongName("pack_data"),
                SwiftConditions = {
                    counter.ElConLess(beacons.Count)
                },
                SwiftFuns = {
                    beacons.Ids.ElFunGet(temp, counter),
                    SwiftElTxBuffer.ElFunWriteStream(temp, beacons.Ids.VariableType),
                    beacons.Rssis.ElFunGet(temp, counter),
                    SwiftElTxBuffer.ElFunWriteStream(temp, beacons.Rssis.VariableType),
                    counter.ElFunInc()
                }
            };
            cfg.SwiftHandlersPool.Add(thr);
            return thr;
        }

        private SwiftElHandler find_beacon_idx(SwiftElConfiguration cfg, BeaconsList beacons, SwiftElGlobalVariable bconIdx) {
            // Loop body: reads Ids[UserVariable1] into UserVariable2 and advances. It stops once
            // the id read in the previous pass equals BconId or the index passes Count, so the
            // index ends one past the match.
            var read_next = new SwiftElHandler {
                Name = CreateStrongName("find_beacon_idx"),
                SwiftConditions = { TGlobalRWVariable.UserVariable1.ElConLessOrEqual(beacons.Count), TGlobalVariable.BconId.ElConNotEqual(TGlobalRWVariable.UserVariable2)
                },
                SwiftFuns = {
                    beacons.Ids.ElFunGet(TGlobalRWVariable.UserVariable2, TGlobalRWVariable.UserVariable1),
                    TGlobalRWVariable.UserVariable1.ElFunInc()
                }
            };
            cfg.SwiftHandlersPool.Add(read_next);

            // Trace with Ids = [A, B], Count 2, BconId B: the passes read A (index 1), then B
            // (index 2), then the loop stops, and the decrement gives bconIdx 1. For an unknown id
            // the loop also reads the slot at Count and ends at index 3. bconIdx then becomes 2,
            // equal to Count, which bcon_not_found treats as a miss.
            var found = new SwiftElHandler {
                Name = CreateStrongName("find_beacon_idx_starter"),
                SwiftFuns = {
                    TGlobalRWVariable.UserVariable1.ElFunReset(),
                    TGlobalRWVariable.UserVariable2.ElFunReset(),
                    read_next.ElFunExecute(PrerequisiteToContinue.WhileHandlerHasExecuted),
                    TGlobalRWVariable.UserVariable1.ElFunDec(),
                    bconIdx.ElFunSet(TGlobalRWVariable.UserVariable1)
                }
            };
            cfg.SwiftHandlersPool.Add(found);

            return found;
        }

        private SwiftElHandler bcon_not_found(
            SwiftElConfiguration cfg, SwiftElGlobalVariable bconIdx, BeaconsList beacons) {
            var add_new = add_new_bcon(bconIdx, beacons);

            // Replacement step. After IndexOfMinRssi, UserVariable1 holds the weakest entry's
            // index and UserVariable2 its RSSI. The new beacon overwrites that slot only if its
            // RSSI is at least that value, and bconIdx moves to the slot.
            var update_rssi = new SwiftElHandler {
                Name = CreateStrongName("setBconHandler"),
                SwiftConditions = { TGlobalVariable.BconRssi.ElConGreaterOrEqual(TGlobalRWVariable.UserVariable2) },
                SwiftFuns = {
                    bconIdx.ElFunSet(TGlobalRWVariable.UserVariable1),
                    beacons.Set(TGlobalRWVariable.UserVariable1, TGlobalVariable.BconId, TGlobalVariable.BconRssi).ElFunExecute(PrerequisiteToContinue.Any)
                }
            };
            cfg.SwiftHandlersPool.Add(update_rssi);

            // Runs only for a miss (bconIdx >= Count). If add_new runs, the beacon is appended.
            // Going by the prerequisite name, the replacement search follows only when add_new's
            // condition failed because the list is full. UserVariable2 starts at 0xffffffff, so
            // the first stored RSSI always becomes the minimum.
            var found = new SwiftElHandler {
                Name = CreateStrongName("bcon_not_found"),
                SwiftConditions = { bconIdx.ElConGreaterOrEqual(beacons.Count) },
                SwiftFuns = {
                    add_new.ElFunExecute(PrerequisiteToContinue.HandlerHasNotExecuted),
                    TGlobalRWVariable.UserVariable1.ElFunReset(),
                    TGlobalRWVariable.UserVariable2.ElFunSet(0xffffffff),
                    TGlobalRWVariable.UserVariable3.ElFunReset(),
                    beacons.IndexOfMinRssi(TGlobalRWVariable.UserVariable1, TGlobalRWVariable.UserVariable2, TGlobalRWVariable.UserVariable3, TGlobalRWVariable.UserVariable4),
                    update_rssi.ElFunExecute(PrerequisiteToContinue.Any)
                }
            };
            // add_new is pooled here, since add_new_bcon only builds it.
            cfg.SwiftHandlersPool.Add(add_new);
            cfg.SwiftHandlersPool.Add(found);

            return found;
        }

        /// <summary>
        /// After a miss, bconIdx normally equals Count, so this guard passes exactly while a free
        /// slot remains. For example, MaxLength 10 with Count 10 blocks the add.
        /// </summary>
        private SwiftElHandler add_new_bcon(SwiftElGlobalVariable bconIdx, BeaconsList beacons) {
            return new SwiftElHandler {
                Name = CreateStrongName("add_new_bcon"),
                SwiftConditions = { bconIdx.ElConLess(beacons.MaxLength) },
                SwiftFuns = {
                    beacons.Add(TGlobalVariable.BconId, TGlobalVariable.BconRssi).ElFunExecute(PrerequisiteToContinue.Any)
                }
            };
        }

        /// <summary>
        /// Wraps three global variables per list: a byte count and two parallel arrays of capacity
        /// MaxLength, with ids packed as big-endian 32-bit values and RSSIs as bytes. Each helper
        /// builds its handler once per list name and afterwards returns the pooled one, so the
        /// arguments of later calls are ignored. Callers therefore pass the same registers every
        /// time.
        /// </summary>
        private class BeaconsList {
            private readonly string                      m_name;
            private readonly SwiftElConfiguration        m_cfg;

            internal BeaconsList(string name, byte maxLength, SwiftElConfiguration cfg) {
                MaxLength = maxLength;
                m_name    = name;
                m_cfg     = cfg;

                Count = cfg.GlobalVariables.Add(name + ".Length", TPackAlgorithm.Byte);
                Ids   = cfg.GlobalVariables.Add(name + ".Ids",    TPackAlgorithm.BeUInt32, maxLength);
                Rssis = cfg.GlobalVariables.Add(name + ".Rssis",  TPackAlgorithm.Byte,  maxLength);
            }

            internal byte MaxLength { get; }

            internal SwiftElGlobalVariable Count { get; }

            internal SwiftElGlobalMemoryArray Ids { get; }

            internal SwiftElGlobalMemoryArray Rssis { get; }

            internal SwiftElHandler Add(SwiftElParam id, SwiftElParam rssi) {
                var str = m_name + ".AddValue";
                if (m_cfg.SwiftHandlersPool.IndexOf(str) != -1) return m_cfg.SwiftHandlersPool[str];

                // Appends at index Count and stores Count+1, using UserVariable4 as scratch; the
                // condition keeps Count at most MaxLength.
                var set = new SwiftElHandler {
                    Name = str,
                    SwiftConditions = { Count.ElConLess(MaxLength) },
                    SwiftFuns = {
                        Count.ElFunGet(TGlobalRWVariable.UserVariable4),
                        Ids.ElFunSet(id, TGlobalRWVariable.UserVariable4),
                        Rssis.ElFunSet(rssi, TGlobalRWVariable.UserVariable4),
                        TGlobalRWVariable.UserVariable4.ElFunInc(),
                        Count.ElFunSet(TGlobalRWVariable.UserVariable4)
                    }
                };

                m_cfg.SwiftHandlersPool.Add(set);

                return m_cfg.SwiftHandlersPool[str];
            }

            /// <summary>
            /// Overwrites one slot in both arrays at index without changing Count or checking it.
            /// </summary>
            internal SwiftElHandler Set(TGlobalRWVariable index, SwiftElParam id, SwiftElParam rssi) {
                var str = m_name + ".SetValue";
                if (m_cfg.SwiftHandlersPool.IndexOf(str) != -1) return m_cfg.SwiftHandlersPool[str];

                var set = new SwiftElHandler {
                    Name = str,
                    SwiftFuns = {
                        Ids.ElFunSet(id, index),
                        Rssis.ElFunSet(rssi, index)
                    }
                };

                m_cfg.SwiftHandlersPool.Add(set);

                return m_cfg.SwiftHandlersPool[str];
            }

            /// <summary>
            /// Zeros every slot up to MaxLength, not just up to Count, then sets Count to 0. It
            /// uses UserVariable1 as its loop counter, so whatever was held there is lost. The
            /// inner loop handler carries a doubled .Clear suffix so its name differs from the
            /// outer one, which is the handler looked up and returned.
            /// </summary>
            public SwiftElFunction Clear() {
                var str = m_name + ".Clear";
                if (m_cfg.SwiftHandlersPool.IndexOf(str) == -1) {
                    var clear_1 = new SwiftElHandler {
                        Name = str + ".Clear",
                        SwiftConditions = { TGlobalRWVariable.UserVariable1.ElConLess(MaxLength) },
                        SwiftFuns = {
                            Ids.ElFunSet(0u, TGlobalRWVariable.UserVariable1),
                            Rssis.ElFunSet(0u, TGlobalRWVariable.UserVariable1),
                            TGlobalRWVariable.UserVariable1.ElFunInc()
                        }
                    };
                    m_cfg.SwiftHandlersPool.Add(clear_1);

                    var clear_2 = new SwiftElHandler {
                        Name = str,
                        SwiftFuns = {
                            TGlobalRWVariable.UserVariable1.ElFunSet(0u),
                            clear_1.ElFunExecute(PrerequisiteToContinue.WhileHandlerHasExecuted),
                            Count.ElFunSet(0u)
                        }
                    };
                    m_cfg.SwiftHandlersPool.Add(clear_2);
                }

                return m_cfg.SwiftHandlersPool[str].ElFunExecute(PrerequisiteToContinue.Any);
            }

            /// <summary>
            /// Loop over indexes below Count, keeping the smallest RSSI in minRssi and its index in
            /// resIdxReg; the caller must preset index and minRssi.
            /// </summary>
            internal SwiftElFunction IndexOfMinRssi(
                TGlobalRWVariable resIdxReg,
                TGlobalRWVariable minRssi,
                TGlobalRWVariable index,
                TGlobalRWVariable crntRssi) {
                var str = m_name + ".IndexOfMinRssi";
                if (m_cfg.SwiftHandlersPool.IndexOf(str) == -1) {
                    // Strictly-less comparison keeps the first index on ties; e.g. Rssis [40, 25,
                    // 25] yields index 1 and minimum 25.
                    var compareMinIdx = new SwiftElHandler {
                        Name = str + ".CompareMinRssi",
                        SwiftConditions = { crntRssi.ElConLess(minRssi) },
                        SwiftFuns = {
                            resIdxReg.ElFunSet(index),
                            minRssi.ElFunSet(crntRssi)
                        }
                    };
                    m_cfg.SwiftHandlersPool.Add(compareMinIdx);

                    var getMinimum = new SwiftElHandler {
                        Name = str,
                        SwiftConditions = { index.ElConLess(Count) },
                        SwiftFuns = {
                            Rssis.ElFunGet(crntRssi, index),
                            compareMinIdx.ElFunExecute(PrerequisiteToContinue.Any),
                            index.ElFunInc()
                        }
                    };
                    m_cfg.SwiftHandlersPool.Add(getMinimum);
                }

                // Returned as a looping call: the handler keeps running while index < Count holds.
                return m_cfg.SwiftHandlersPool[str].ElFunExecute(PrerequisiteToContinue.WhileHandlerHasExecuted);
            }
        }

        /// <summary>
        /// Period used when the timer is started at startup and on each re-arm.
        /// </summary>
        [XmlAttribute]
        public uint ReportPeriod { get; set; } = 30000;

        /// <summary>
        /// Capacity of the beacon list; as a byte it caps the list at 255 entries.
        /// </summary>
        [XmlAttribute]
        public byte Count { get; set; } = 10;

        [Flags]
        private enum Options : byte {
            Rssi        = 0x01,
            TimeStamp   = 0x02,
            TxPower     = 0x04
        }
    }

    [ElGroup(ElGroup.CpsWrappers, ElGroup.CpsWrappersActions), XmlType(TypeName = "Deallocate_Radio")]
    public class SwiftElExtFuncDeallocate : SwiftElFunction {
        /// <summary>
        /// Resolved at render time to the pool memory offset of the handler named by the core
        /// module.
        /// </summary>
        private static readonly string c_handlerName = SwiftElTiedBeaconCoreModule.DeallocateHandlerName;

        public SwiftElExtFuncDeallocate()
            : base(SwiftFunID.ExecuteHandler) {}

        /// <summary>
        /// Renders an execute-handler call: one byte with the function id, then the handler's pool
        /// offset as big-endian 16 bits. Rendering throws WrongReferenceRenderException when that
        /// handler is not in the pool. The ushort cast keeps only the low 16 bits of the offset.
        /// </summary>
        public override void RenderParameters(System.IO.Stream stream) {
            var adr = Objects.Validation.ElParentExtentions.GetConfiguration(this).SwiftHandlersPool.MemOffsetOf(c_handlerName);
            if (adr == -1)
                throw new Objects.Exceptions.RenderExceptions.WrongReferenceRenderException(this,
                    $"Handler '{c_handlerName}' is not found in SwiftHandlersPool.");

            stream.WriteByte((byte) ((int) FunID | 0));
            Backbone.SwiftFormatter.WriteBeUInt16(stream, (ushort) adr);
        }
    }
}
