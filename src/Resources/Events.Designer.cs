namespace RENLABEX.CloudFlex.Resources {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Events {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Events() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RENLABEX.CloudFlex.Resources.Global.Events", typeof(Events).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string ActionBlockedBySchedule {
            get {
                return ResourceManager.GetString("ActionBlockedBySchedule", resourceCulture);
            }
        }
        
        public static string ActionInitiatedBySchedule {
            get {
                return ResourceManager.GetString("ActionInitiatedBySchedule", resourceCulture);
            }
        }
        
        public static string AddEditRemote {
            get {
                return ResourceManager.GetString("AddEditRemote", resourceCulture);
            }
        }
        
        public static string AllEventsRemovedFromReceiverMemory {
            get {
                return ResourceManager.GetString("AllEventsRemovedFromReceiverMemory", resourceCulture);
            }
        }
        
        public static string ClipExpiredUsed {
            get {
                return ResourceManager.GetString("ClipExpiredUsed", resourceCulture);
            }
        }
        
        public static string ClipReceived {
            get {
                return ResourceManager.GetString("ClipReceived", resourceCulture);
            }
        }
        
        public static string ClipUsed {
            get {
                return ResourceManager.GetString("ClipUsed", resourceCulture);
            }
        }
        
        public static string ConnectedLocallyFromAddress {
            get {
                return ResourceManager.GetString("ConnectedLocallyFromAddress", resourceCulture);
            }
        }
        
        public static string ConnectedRemotely {
            get {
                return ResourceManager.GetString("ConnectedRemotely", resourceCulture);
            }
        }
        
        public static string DeletedAllEventsFromReceiver {
            get {
                return ResourceManager.GetString("DeletedAllEventsFromReceiver", resourceCulture);
            }
        }
        
        public static string DeletedAllRemotesFromReceiver {
            get {
                return ResourceManager.GetString("DeletedAllRemotesFromReceiver", resourceCulture);
            }
        }
        
        public static string DeletedRemote {
            get {
                return ResourceManager.GetString("DeletedRemote", resourceCulture);
            }
        }
        
        public static string FinishSync {
            get {
                return ResourceManager.GetString("FinishSync", resourceCulture);
            }
        }
        
        public static string InputStatusChange {
            get {
                return ResourceManager.GetString("InputStatusChange", resourceCulture);
            }
        }
        
        public static string NoAuthorizationUsedRemote {
            get {
                return ResourceManager.GetString("NoAuthorizationUsedRemote", resourceCulture);
            }
        }
        
        public static string PerformedRestorePointReceiver {
            get {
                return ResourceManager.GetString("PerformedRestorePointReceiver", resourceCulture);
            }
        }
        
        public static string PushUsedRemote {
            get {
                return ResourceManager.GetString("PushUsedRemote", resourceCulture);
            }
        }
        
        public static string ReceiverFormated {
            get {
                return ResourceManager.GetString("ReceiverFormated", resourceCulture);
            }
        }
        
        public static string ReceiverRestarted {
            get {
                return ResourceManager.GetString("ReceiverRestarted", resourceCulture);
            }
        }
        
        public static string ReportedAccessMenuOfReceiverFromLocalInterface {
            get {
                return ResourceManager.GetString("ReportedAccessMenuOfReceiverFromLocalInterface", resourceCulture);
            }
        }
        
        public static string ReportedIncorrectAttemptsToEnterPINCode {
            get {
                return ResourceManager.GetString("ReportedIncorrectAttemptsToEnterPINCode", resourceCulture);
            }
        }
        
        public static string ScheduleChanged {
            get {
                return ResourceManager.GetString("ScheduleChanged", resourceCulture);
            }
        }
        
        public static string ScheduleExceptionChanged {
            get {
                return ResourceManager.GetString("ScheduleExceptionChanged", resourceCulture);
            }
        }
        
        public static string SchedulesDeactivatedFromLocalInterface {
            get {
                return ResourceManager.GetString("SchedulesDeactivatedFromLocalInterface", resourceCulture);
            }
        }
        
        public static string UsedManualControlInputs {
            get {
                return ResourceManager.GetString("UsedManualControlInputs", resourceCulture);
            }
        }
        
        public static string UsedNotCreditedRemote {
            get {
                return ResourceManager.GetString("UsedNotCreditedRemote", resourceCulture);
            }
        }
        
        public static string UsedRemote {
            get {
                return ResourceManager.GetString("UsedRemote", resourceCulture);
            }
        }
        
        public static string UsedVirtualRemote {
            get {
                return ResourceManager.GetString("UsedVirtualRemote", resourceCulture);
            }
        }
        
        public static string VirtualController {
            get {
                return ResourceManager.GetString("VirtualController", resourceCulture);
            }
        }
    }
}
