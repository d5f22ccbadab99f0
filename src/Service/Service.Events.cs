/*
 * Keeps the subscriber lists for a set of events on a SOAP client proxy class and updates them
 * without taking a lock. Each event's add and remove accessor passes its own delegate backing
 * field, the handler and a direction flag to one generic helper, ChangeHandler. That helper builds
 * a new combined or reduced delegate from a snapshot of the field. It then publishes the result
 * with an atomic compare-and-swap, retrying whenever another thread has replaced the field in the
 * meantime. The events share no state, because each one touches only its own field, so
 * subscriptions to different events never contend.
 */
namespace IxlaZo.Service {
    using System;
    using System.Threading;
    using System.Web.Services;
    using System.Xml.Serialization;
    
    
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Returns only once its new delegate has been written over exactly the snapshot it was
        /// built from. The field is passed by ref so that the swap acts on the caller's instance
        /// field rather than on a copy. Delegates are immutable, so a reader that copies the field
        /// before invoking it sees a complete list, either from before an update or from after it.
        /// </summary>
        private static void ChangeHandler<T>(ref T field, T value, bool add) where T : class {
            // The field is read once to seed the loop; later passes reuse the value that
            // CompareExchange returns instead of reading the field again.
            T current = field;
            T seen;
            do {
                seen = current;
                // Combine with a null side returns the other side, so the first subscriber on an
                // empty field becomes the field's value, and adding null leaves the field
                // unchanged. Remove drops the last occurrence of the handler, returns the input
                // unchanged if the handler is absent, and returns null when the last handler goes.
                Delegate changed = add
                    ? Delegate.Combine(seen as Delegate, value as Delegate)
                    : Delegate.Remove(seen as Delegate, value as Delegate);
                // Writes changed only if the field still holds seen, and in every case returns
                // what the field held. Example: the field holds A and two threads add B and C.
                // Both take A as their snapshot. The first swap stores A+B. The second swap gets
                // A+B back, loops, rebuilds A+B+C and stores it.
                current = Interlocked.CompareExchange(ref field, changed as T, seen);
            } while (!ReferenceEquals(current, seen));
        }

        /// <remarks/>
        public event wdh_pfileupdateCompletedEventHandler wdh_pfileupdateCompleted {
            // Subscribing the same handler twice stores it twice, so it runs twice each time the
            // event is raised, until it is removed twice.
            add { ChangeHandler(ref this.wdh_pfileupdateCompletedEvent, value, true); }
            // Unsubscribing a handler that was never added changes nothing. Removing the only
            // handler leaves the field null, which is how an empty subscriber list shows.
            remove { ChangeHandler(ref this.wdh_pfileupdateCompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event WriteFileCompletedEventHandler WriteFileCompleted {
            add { ChangeHandler(ref this.WriteFileCompletedEvent, value, true); }
            remove { ChangeHandler(ref this.WriteFileCompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event wdh_insertuserCompletedEventHandler wdh_insertuserCompleted {
            add { ChangeHandler(ref this.wdh_insertuserCompletedEvent, value, true); }
            remove { ChangeHandler(ref this.wdh_insertuserCompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event wdh_insert_oplogCompletedEventHandler wdh_insert_oplogCompleted {
            add { ChangeHandler(ref this.wdh_insert_oplogCompletedEvent, value, true); }
            remove { ChangeHandler(ref this.wdh_insert_oplogCompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event wdh_insert_oplog_tjCompletedEventHandler wdh_insert_oplog_tjCompleted {
            add { ChangeHandler(ref this.wdh_insert_oplog_tjCompletedEvent, value, true); }
            remove { ChangeHandler(ref this.wdh_insert_oplog_tjCompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event SetUsersPowerCompletedEventHandler SetUsersPowerCompleted {
            add { ChangeHandler(ref this.SetUsersPowerCompletedEvent, value, true); }
            remove { ChangeHandler(ref this.SetUsersPowerCompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event get_server_connectCompletedEventHandler get_server_connectCompleted {
            add { ChangeHandler(ref this.get_server_connectCompletedEvent, value, true); }
            remove { ChangeHandler(ref this.get_server_connectCompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event PfileNoUpdateCompletedEventHandler PfileNoUpdateCompleted {
            add { ChangeHandler(ref this.PfileNoUpdateCompletedEvent, value, true); }
            remove { ChangeHandler(ref this.PfileNoUpdateCompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event PfileNoUpdateZQCompletedEventHandler PfileNoUpdateZQCompleted {
            add { ChangeHandler(ref this.PfileNoUpdateZQCompletedEvent, value, true); }
            remove { ChangeHandler(ref this.PfileNoUpdateZQCompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event OrderNoUpdateCompletedEventHandler OrderNoUpdateCompleted {
            add { ChangeHandler(ref this.OrderNoUpdateCompletedEvent, value, true); }
            remove { ChangeHandler(ref this.OrderNoUpdateCompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event lzq_pzmsCompletedEventHandler lzq_pzmsCompleted {
            add { ChangeHandler(ref this.lzq_pzmsCompletedEvent, value, true); }
            remove { ChangeHandler(ref this.lzq_pzmsCompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event InsertUpdate_LsPFileCompletedEventHandler InsertUpdate_LsPFileCompleted {
            add { ChangeHandler(ref this.InsertUpdate_LsPFileCompletedEvent, value, true); }
            remove { ChangeHandler(ref this.InsertUpdate_LsPFileCompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event Query_vdoPFileCompletedEventHandler Query_vdoPFileCompleted {
            add { ChangeHandler(ref this.Query_vdoPFileCompletedEvent, value, true); }
            remove { ChangeHandler(ref this.Query_vdoPFileCompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event InsertUpdate_VdoPFileInfoCompletedEventHandler InsertUpdate_VdoPFileInfoCompleted {
            add { ChangeHandler(ref this.InsertUpdate_VdoPFileInfoCompletedEvent, value, true); }
            remove { ChangeHandler(ref this.InsertUpdate_VdoPFileInfoCompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event InsertUpdate_VdoPFileCompletedEventHandler InsertUpdate_VdoPFileCompleted {
            add { ChangeHandler(ref this.InsertUpdate_VdoPFileCompletedEvent, value, true); }
            remove { ChangeHandler(ref this.InsertUpdate_VdoPFileCompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event InsertUpdate_danganCompletedEventHandler InsertUpdate_danganCompleted {
            add { ChangeHandler(ref this.InsertUpdate_danganCompletedEvent, value, true); }
            remove { ChangeHandler(ref this.InsertUpdate_danganCompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event get_qcdaCompletedEventHandler get_qcdaCompleted {
            add { ChangeHandler(ref this.get_qcdaCompletedEvent, value, true); }
            remove { ChangeHandler(ref this.get_qcdaCompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event GetKCNextPrecldIDCompletedEventHandler GetKCNextPrecldIDCompleted {
            add { ChangeHandler(ref this.GetKCNextPrecldIDCompletedEvent, value, true); }
            remove { ChangeHandler(ref this.GetKCNextPrecldIDCompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event Insert_PrecldAndCBCUCompletedEventHandler Insert_PrecldAndCBCUCompleted {
            add { ChangeHandler(ref this.Insert_PrecldAndCBCUCompletedEvent, value, true); }
            remove { ChangeHandler(ref this.Insert_PrecldAndCBCUCompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event Insert_PrecldAndCBCU2CompletedEventHandler Insert_PrecldAndCBCU2Completed {
            // Each numbered variant has its own backing field, so a handler attached to
            // Insert_PrecldAndCBCUCompleted is not called for this event, and the reverse also
            // holds.
            add { ChangeHandler(ref this.Insert_PrecldAndCBCU2CompletedEvent, value, true); }
            remove { ChangeHandler(ref this.Insert_PrecldAndCBCU2CompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event Query_CBCU_licCompletedEventHandler Query_CBCU_licCompleted {
            add { ChangeHandler(ref this.Query_CBCU_licCompletedEvent, value, true); }
            remove { ChangeHandler(ref this.Query_CBCU_licCompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event InsertUpdate_DangAnCBCUCompletedEventHandler InsertUpdate_DangAnCBCUCompleted {
            add { ChangeHandler(ref this.InsertUpdate_DangAnCBCUCompletedEvent, value, true); }
            remove { ChangeHandler(ref this.InsertUpdate_DangAnCBCUCompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event InsertUpdate_DangAnCBCU2CompletedEventHandler InsertUpdate_DangAnCBCU2Completed {
            add { ChangeHandler(ref this.InsertUpdate_DangAnCBCU2CompletedEvent, value, true); }
            remove { ChangeHandler(ref this.InsertUpdate_DangAnCBCU2CompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event InsertUpdate_DangAnCBCU3CompletedEventHandler InsertUpdate_DangAnCBCU3Completed {
            add { ChangeHandler(ref this.InsertUpdate_DangAnCBCU3CompletedEvent, value, true); }
            remove { ChangeHandler(ref this.InsertUpdate_DangAnCBCU3CompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event InsertUpdate_DangAnCBCU4CompletedEventHandler InsertUpdate_DangAnCBCU4Completed {
            add { ChangeHandler(ref this.InsertUpdate_DangAnCBCU4CompletedEvent, value, true); }
            remove { ChangeHandler(ref this.InsertUpdate_DangAnCBCU4CompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event query_fdjhcxhinfoCompletedEventHandler query_fdjhcxhinfoCompleted {
            add { ChangeHandler(ref this.query_fdjhcxhinfoCompletedEvent, value, true); }
            remove { ChangeHandler(ref this.query_fdjhcxhinfoCompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event update_kvalueconfigCompletedEventHandler update_kvalueconfigCompleted {
            // Any event added here needs its own backing field passed by ref, because two events
            // sharing one field would share a single subscriber list.
            add { ChangeHandler(ref this.update_kvalueconfigCompletedEvent, value, true); }
            remove { ChangeHandler(ref this.update_kvalueconfigCompletedEvent, value, false); }
        }
    }
}
