namespace RENLABEX.CloudFlex.Resources {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class EnumFiles {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal EnumFiles() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RENLABEX.CloudFlex.Resources.Global.EnumFiles", typeof(EnumFiles).Assembly);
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
        
        public static string AccessPointAndWebserver {
            get {
                return ResourceManager.GetString("AccessPointAndWebserver", resourceCulture);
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
        
        public static string Active {
            get {
                return ResourceManager.GetString("Active", resourceCulture);
            }
        }
        
        public static string AllEventsRemoved {
            get {
                return ResourceManager.GetString("AllEventsRemoved", resourceCulture);
            }
        }
        
        public static string AllEventsRemovedFromReceiverMemory {
            get {
                return ResourceManager.GetString("AllEventsRemovedFromReceiverMemory", resourceCulture);
            }
        }
        
        public static string AllRemoteControllersRemoved {
            get {
                return ResourceManager.GetString("AllRemoteControllersRemoved", resourceCulture);
            }
        }
        
        public static string Ascending {
            get {
                return ResourceManager.GetString("Ascending", resourceCulture);
            }
        }
        
        public static string BackupCreated {
            get {
                return ResourceManager.GetString("BackupCreated", resourceCulture);
            }
        }
        
        public static string Bistable {
            get {
                return ResourceManager.GetString("Bistable", resourceCulture);
            }
        }
        
        public static string Channels {
            get {
                return ResourceManager.GetString("Channels", resourceCulture);
            }
        }
        
        public static string ClientAndWebserver {
            get {
                return ResourceManager.GetString("ClientAndWebserver", resourceCulture);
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
        
        public static string Default {
            get {
                return ResourceManager.GetString("Default", resourceCulture);
            }
        }
        
        public static string Descending {
            get {
                return ResourceManager.GetString("Descending", resourceCulture);
            }
        }
        
        public static string Events {
            get {
                return ResourceManager.GetString("Events", resourceCulture);
            }
        }
        
        public static string Flex868 {
            get {
                return ResourceManager.GetString("Flex868", resourceCulture);
            }
        }
        
        public static string Flex868ManualControl {
            get {
                return ResourceManager.GetString("Flex868ManualControl", resourceCulture);
            }
        }
        
        public static string Gsm {
            get {
                return ResourceManager.GetString("Gsm", resourceCulture);
            }
        }
        
        public static string Hex {
            get {
                return ResourceManager.GetString("Hex", resourceCulture);
            }
        }
        
        public static string Inactive {
            get {
                return ResourceManager.GetString("Inactive", resourceCulture);
            }
        }
        
        public static string InputStatusChange {
            get {
                return ResourceManager.GetString("InputStatusChange", resourceCulture);
            }
        }
        
        public static string Language_English {
            get {
                return ResourceManager.GetString("Language_English", resourceCulture);
            }
        }
        
        public static string Language_German {
            get {
                return ResourceManager.GetString("Language_German", resourceCulture);
            }
        }
        
        public static string Language_Polish {
            get {
                return ResourceManager.GetString("Language_Polish", resourceCulture);
            }
        }
        
        public static string LocalConnectionEstablished {
            get {
                return ResourceManager.GetString("LocalConnectionEstablished", resourceCulture);
            }
        }
        
        public static string Low {
            get {
                return ResourceManager.GetString("Low", resourceCulture);
            }
        }
        
        public static string ManualControllers {
            get {
                return ResourceManager.GetString("ManualControllers", resourceCulture);
            }
        }
        
        public static string ManualControlUsed {
            get {
                return ResourceManager.GetString("ManualControlUsed", resourceCulture);
            }
        }
        
        public static string MenuAccessed {
            get {
                return ResourceManager.GetString("MenuAccessed", resourceCulture);
            }
        }
        
        public static string Mix {
            get {
                return ResourceManager.GetString("Mix", resourceCulture);
            }
        }
        
        public static string Momentary {
            get {
                return ResourceManager.GetString("Momentary", resourceCulture);
            }
        }
        
        public static string Monostable {
            get {
                return ResourceManager.GetString("Monostable", resourceCulture);
            }
        }
        
        public static string MotionPlus {
            get {
                return ResourceManager.GetString("MotionPlus", resourceCulture);
            }
        }
        
        public static string NoAuthorizationRemoteControllerUsed {
            get {
                return ResourceManager.GetString("NoAuthorizationRemoteControllerUsed", resourceCulture);
            }
        }
        
        public static string Nothing {
            get {
                return ResourceManager.GetString("Nothing", resourceCulture);
            }
        }
        
        public static string Offline {
            get {
                return ResourceManager.GetString("Offline", resourceCulture);
            }
        }
        
        public static string Ok {
            get {
                return ResourceManager.GetString("Ok", resourceCulture);
            }
        }
        
        public static string Online {
            get {
                return ResourceManager.GetString("Online", resourceCulture);
            }
        }
        
        public static string PhoneController {
            get {
                return ResourceManager.GetString("PhoneController", resourceCulture);
            }
        }
        
        public static string PhoneControllers {
            get {
                return ResourceManager.GetString("PhoneControllers", resourceCulture);
            }
        }
        
        public static string PinViolationDetected {
            get {
                return ResourceManager.GetString("PinViolationDetected", resourceCulture);
            }
        }
        
        public static string ReceiverFormatted {
            get {
                return ResourceManager.GetString("ReceiverFormatted", resourceCulture);
            }
        }
        
        public static string ReceiverRestarted {
            get {
                return ResourceManager.GetString("ReceiverRestarted", resourceCulture);
            }
        }
        
        public static string ReceiverSettings {
            get {
                return ResourceManager.GetString("ReceiverSettings", resourceCulture);
            }
        }
        
        public static string RemoteConnectionEstablished {
            get {
                return ResourceManager.GetString("RemoteConnectionEstablished", resourceCulture);
            }
        }
        
        public static string RemoteControllerAdded {
            get {
                return ResourceManager.GetString("RemoteControllerAdded", resourceCulture);
            }
        }
        
        public static string RemoteControllerRemoved {
            get {
                return ResourceManager.GetString("RemoteControllerRemoved", resourceCulture);
            }
        }
        
        public static string RemoteControllers {
            get {
                return ResourceManager.GetString("RemoteControllers", resourceCulture);
            }
        }
        
        public static string RemoteControllerUsed {
            get {
                return ResourceManager.GetString("RemoteControllerUsed", resourceCulture);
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
        
        public static string Schedules {
            get {
                return ResourceManager.GetString("Schedules", resourceCulture);
            }
        }
        
        public static string SchedulesDeactivatedFromLocalInterface {
            get {
                return ResourceManager.GetString("SchedulesDeactivatedFromLocalInterface", resourceCulture);
            }
        }
        
        public static string Standard {
            get {
                return ResourceManager.GetString("Standard", resourceCulture);
            }
        }
        
        public static string Standard433 {
            get {
                return ResourceManager.GetString("Standard433", resourceCulture);
            }
        }
        
        public static string SynchronizationEnd {
            get {
                return ResourceManager.GetString("SynchronizationEnd", resourceCulture);
            }
        }
        
        public static string Unauthorized {
            get {
                return ResourceManager.GetString("Unauthorized", resourceCulture);
            }
        }
        
        public static string Unknown {
            get {
                return ResourceManager.GetString("Unknown", resourceCulture);
            }
        }
        
        public static string UnknownRemoteControllerUsed {
            get {
                return ResourceManager.GetString("UnknownRemoteControllerUsed", resourceCulture);
            }
        }
        
        public static string VirtualController {
            get {
                return ResourceManager.GetString("VirtualController", resourceCulture);
            }
        }
        
        public static string VirtualControllers {
            get {
                return ResourceManager.GetString("VirtualControllers", resourceCulture);
            }
        }
        
        public static string VirtualRemoteControllerUsed {
            get {
                return ResourceManager.GetString("VirtualRemoteControllerUsed", resourceCulture);
            }
        }
        
        public static string WL {
            get {
                return ResourceManager.GetString("WL", resourceCulture);
            }
        }
        
        public static string WL2 {
            get {
                return ResourceManager.GetString("WL2", resourceCulture);
            }
        }
    }
}
