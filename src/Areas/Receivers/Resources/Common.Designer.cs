namespace RENLABEX.CloudFlex.Areas.Receivers.Resources {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Common {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Common() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RENLABEX.CloudFlex.Resources.Areas.Receivers.Common", typeof(Common).Assembly);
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
        
        public static string ButtonsUpdated {
            get {
                return ResourceManager.GetString("ButtonsUpdated", resourceCulture);
            }
        }
        
        public static string DefaultButton {
            get {
                return ResourceManager.GetString("DefaultButton", resourceCulture);
            }
        }
        
        public static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        public static string DoYouWantToImportIntoReceiver {
            get {
                return ResourceManager.GetString("DoYouWantToImportIntoReceiver", resourceCulture);
            }
        }
        
        public static string ExportRemotes {
            get {
                return ResourceManager.GetString("ExportRemotes", resourceCulture);
            }
        }
        
        public static string ExportRemotesTitle {
            get {
                return ResourceManager.GetString("ExportRemotesTitle", resourceCulture);
            }
        }
        
        public static string File {
            get {
                return ResourceManager.GetString("File", resourceCulture);
            }
        }
        
        public static string GarageButton {
            get {
                return ResourceManager.GetString("GarageButton", resourceCulture);
            }
        }
        
        public static string GateButton {
            get {
                return ResourceManager.GetString("GateButton", resourceCulture);
            }
        }
        
        public static string ImportedCompletedInfo {
            get {
                return ResourceManager.GetString("ImportedCompletedInfo", resourceCulture);
            }
        }
        
        public static string ImportRemotes {
            get {
                return ResourceManager.GetString("ImportRemotes", resourceCulture);
            }
        }
        
        public static string ImportSummaryTitle {
            get {
                return ResourceManager.GetString("ImportSummaryTitle", resourceCulture);
            }
        }
        
        public static string IncorrectFile {
            get {
                return ResourceManager.GetString("IncorrectFile", resourceCulture);
            }
        }
        
        public static string LightButton {
            get {
                return ResourceManager.GetString("LightButton", resourceCulture);
            }
        }
        
        public static string NothingImported {
            get {
                return ResourceManager.GetString("NothingImported", resourceCulture);
            }
        }
        
        public static string NumberOfRemotesImportedToReceiver {
            get {
                return ResourceManager.GetString("NumberOfRemotesImportedToReceiver", resourceCulture);
            }
        }
        
        public static string NumberOfRemotesNotImported {
            get {
                return ResourceManager.GetString("NumberOfRemotesNotImported", resourceCulture);
            }
        }
        
        public static string OperationCompleted {
            get {
                return ResourceManager.GetString("OperationCompleted", resourceCulture);
            }
        }
        
        public static string PleaseWait {
            get {
                return ResourceManager.GetString("PleaseWait", resourceCulture);
            }
        }
        
        public static string Position {
            get {
                return ResourceManager.GetString("Position", resourceCulture);
            }
        }
        
        public static string RemotesExists {
            get {
                return ResourceManager.GetString("RemotesExists", resourceCulture);
            }
        }
        
        public static string RemotesToExport {
            get {
                return ResourceManager.GetString("RemotesToExport", resourceCulture);
            }
        }
        
        public static string Unknown {
            get {
                return ResourceManager.GetString("Unknown", resourceCulture);
            }
        }
        
        public static string UnknownReceiver {
            get {
                return ResourceManager.GetString("UnknownReceiver", resourceCulture);
            }
        }
    }
}
