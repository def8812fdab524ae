namespace RENLABEX.CloudFlex.Resources {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RENLABEX.CloudFlex.Resources.Global.Common", typeof(Common).Assembly);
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
        
        public static string Abort {
            get {
                return ResourceManager.GetString("Abort", resourceCulture);
            }
        }
        
        public static string Activate {
            get {
                return ResourceManager.GetString("Activate", resourceCulture);
            }
        }
        
        public static string Add {
            get {
                return ResourceManager.GetString("Add", resourceCulture);
            }
        }
        
        public static string Apply {
            get {
                return ResourceManager.GetString("Apply", resourceCulture);
            }
        }
        
        public static string BrowserChrome {
            get {
                return ResourceManager.GetString("BrowserChrome", resourceCulture);
            }
        }
        
        public static string BrowserFirefox {
            get {
                return ResourceManager.GetString("BrowserFirefox", resourceCulture);
            }
        }
        
        public static string BrowserInternetExplorer {
            get {
                return ResourceManager.GetString("BrowserInternetExplorer", resourceCulture);
            }
        }
        
        public static string BrowserMobileChrome {
            get {
                return ResourceManager.GetString("BrowserMobileChrome", resourceCulture);
            }
        }
        
        public static string BrowserMobileFirefox {
            get {
                return ResourceManager.GetString("BrowserMobileFirefox", resourceCulture);
            }
        }
        
        public static string BrowserMobileInternetExplorer {
            get {
                return ResourceManager.GetString("BrowserMobileInternetExplorer", resourceCulture);
            }
        }
        
        public static string BrowserMobileOpera {
            get {
                return ResourceManager.GetString("BrowserMobileOpera", resourceCulture);
            }
        }
        
        public static string BrowserMobileSafari {
            get {
                return ResourceManager.GetString("BrowserMobileSafari", resourceCulture);
            }
        }
        
        public static string BrowserOpera {
            get {
                return ResourceManager.GetString("BrowserOpera", resourceCulture);
            }
        }
        
        public static string BrowserSafari {
            get {
                return ResourceManager.GetString("BrowserSafari", resourceCulture);
            }
        }
        
        public static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        public static string CancelOperations {
            get {
                return ResourceManager.GetString("CancelOperations", resourceCulture);
            }
        }
        
        public static string Clear {
            get {
                return ResourceManager.GetString("Clear", resourceCulture);
            }
        }
        
        public static string ClearClipboard {
            get {
                return ResourceManager.GetString("ClearClipboard", resourceCulture);
            }
        }
        
        public static string ClearFilters {
            get {
                return ResourceManager.GetString("ClearFilters", resourceCulture);
            }
        }
        
        public static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }
        
        public static string ConfirmDeleteQuestion {
            get {
                return ResourceManager.GetString("ConfirmDeleteQuestion", resourceCulture);
            }
        }
        
        public static string CopyToClipboard {
            get {
                return ResourceManager.GetString("CopyToClipboard", resourceCulture);
            }
        }
        
        public static string CutToClipboard {
            get {
                return ResourceManager.GetString("CutToClipboard", resourceCulture);
            }
        }
        
        public static string Date {
            get {
                return ResourceManager.GetString("Date", resourceCulture);
            }
        }
        
        public static string DateFrom {
            get {
                return ResourceManager.GetString("DateFrom", resourceCulture);
            }
        }
        
        public static string DatetimepickerLang {
            get {
                return ResourceManager.GetString("DatetimepickerLang", resourceCulture);
            }
        }
        
        public static string DateTo {
            get {
                return ResourceManager.GetString("DateTo", resourceCulture);
            }
        }
        
        public static string Deactivate {
            get {
                return ResourceManager.GetString("Deactivate", resourceCulture);
            }
        }
        
        public static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }
        
        public static string DeleteAll {
            get {
                return ResourceManager.GetString("DeleteAll", resourceCulture);
            }
        }
        
        public static string Edit {
            get {
                return ResourceManager.GetString("Edit", resourceCulture);
            }
        }
        
        public static string EditDefaultButtons {
            get {
                return ResourceManager.GetString("EditDefaultButtons", resourceCulture);
            }
        }
        
        public static string Editing {
            get {
                return ResourceManager.GetString("Editing", resourceCulture);
            }
        }
        
        public static string ExportReportsIEWarning {
            get {
                return ResourceManager.GetString("ExportReportsIEWarning", resourceCulture);
            }
        }
        
        public static string Filter {
            get {
                return ResourceManager.GetString("Filter", resourceCulture);
            }
        }
        
        public static string FilterEnabled_View {
            get {
                return ResourceManager.GetString("FilterEnabled_View", resourceCulture);
            }
        }
        
        public static string Friday {
            get {
                return ResourceManager.GetString("Friday", resourceCulture);
            }
        }
        
        public static string FridayShort {
            get {
                return ResourceManager.GetString("FridayShort", resourceCulture);
            }
        }
        
        public static string Further {
            get {
                return ResourceManager.GetString("Further", resourceCulture);
            }
        }
        
        public static string Hide {
            get {
                return ResourceManager.GetString("Hide", resourceCulture);
            }
        }
        
        public static string Information {
            get {
                return ResourceManager.GetString("Information", resourceCulture);
            }
        }
        
        public static string LoginField {
            get {
                return ResourceManager.GetString("LoginField", resourceCulture);
            }
        }
        
        public static string MinActivationTime {
            get {
                return ResourceManager.GetString("MinActivationTime", resourceCulture);
            }
        }
        
        public static string Monday {
            get {
                return ResourceManager.GetString("Monday", resourceCulture);
            }
        }
        
        public static string MondayShort {
            get {
                return ResourceManager.GetString("MondayShort", resourceCulture);
            }
        }
        
        public static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        public static string NotRelevant {
            get {
                return ResourceManager.GetString("NotRelevant", resourceCulture);
            }
        }
        
        public static string Ok {
            get {
                return ResourceManager.GetString("Ok", resourceCulture);
            }
        }
        
        public static string Order {
            get {
                return ResourceManager.GetString("Order", resourceCulture);
            }
        }
        
        public static string OrderNo {
            get {
                return ResourceManager.GetString("OrderNo", resourceCulture);
            }
        }
        
        public static string PageUnsavedChanges {
            get {
                return ResourceManager.GetString("PageUnsavedChanges", resourceCulture);
            }
        }
        
        public static string PasswordField {
            get {
                return ResourceManager.GetString("PasswordField", resourceCulture);
            }
        }
        
        public static string PasteFromClipboard {
            get {
                return ResourceManager.GetString("PasteFromClipboard", resourceCulture);
            }
        }
        
        public static string Preview {
            get {
                return ResourceManager.GetString("Preview", resourceCulture);
            }
        }
        
        public static string Refresh {
            get {
                return ResourceManager.GetString("Refresh", resourceCulture);
            }
        }
        
        public static string ReportAuthor {
            get {
                return ResourceManager.GetString("ReportAuthor", resourceCulture);
            }
        }
        
        public static string ReportName {
            get {
                return ResourceManager.GetString("ReportName", resourceCulture);
            }
        }
        
        public static string ReportTimeStamp {
            get {
                return ResourceManager.GetString("ReportTimeStamp", resourceCulture);
            }
        }
        
        public static string RevertChanges {
            get {
                return ResourceManager.GetString("RevertChanges", resourceCulture);
            }
        }
        
        public static string Saturday {
            get {
                return ResourceManager.GetString("Saturday", resourceCulture);
            }
        }
        
        public static string SaturdayShort {
            get {
                return ResourceManager.GetString("SaturdayShort", resourceCulture);
            }
        }
        
        public static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        public static string SaveChanges_View {
            get {
                return ResourceManager.GetString("SaveChanges_View", resourceCulture);
            }
        }
        
        public static string Send {
            get {
                return ResourceManager.GetString("Send", resourceCulture);
            }
        }
        
        public static string Show {
            get {
                return ResourceManager.GetString("Show", resourceCulture);
            }
        }
        
        public static string Sort {
            get {
                return ResourceManager.GetString("Sort", resourceCulture);
            }
        }
        
        public static string Sunday {
            get {
                return ResourceManager.GetString("Sunday", resourceCulture);
            }
        }
        
        public static string SundayShort {
            get {
                return ResourceManager.GetString("SundayShort", resourceCulture);
            }
        }
        
        public static string ThemeChristmas {
            get {
                return ResourceManager.GetString("ThemeChristmas", resourceCulture);
            }
        }
        
        public static string ThemeNormal {
            get {
                return ResourceManager.GetString("ThemeNormal", resourceCulture);
            }
        }
        
        public static string Themes {
            get {
                return ResourceManager.GetString("Themes", resourceCulture);
            }
        }
        
        public static string Thursday {
            get {
                return ResourceManager.GetString("Thursday", resourceCulture);
            }
        }
        
        public static string ThursdayShort {
            get {
                return ResourceManager.GetString("ThursdayShort", resourceCulture);
            }
        }
        
        public static string Trial {
            get {
                return ResourceManager.GetString("Trial", resourceCulture);
            }
        }
        
        public static string Tuesday {
            get {
                return ResourceManager.GetString("Tuesday", resourceCulture);
            }
        }
        
        public static string TuesdayShort {
            get {
                return ResourceManager.GetString("TuesdayShort", resourceCulture);
            }
        }
        
        public static string UnitByte {
            get {
                return ResourceManager.GetString("UnitByte", resourceCulture);
            }
        }
        
        public static string UnitEB {
            get {
                return ResourceManager.GetString("UnitEB", resourceCulture);
            }
        }
        
        public static string UnitGB {
            get {
                return ResourceManager.GetString("UnitGB", resourceCulture);
            }
        }
        
        public static string UnitKB {
            get {
                return ResourceManager.GetString("UnitKB", resourceCulture);
            }
        }
        
        public static string UnitMB {
            get {
                return ResourceManager.GetString("UnitMB", resourceCulture);
            }
        }
        
        public static string UnitPB {
            get {
                return ResourceManager.GetString("UnitPB", resourceCulture);
            }
        }
        
        public static string UnitTB {
            get {
                return ResourceManager.GetString("UnitTB", resourceCulture);
            }
        }
        
        public static string UnitYB {
            get {
                return ResourceManager.GetString("UnitYB", resourceCulture);
            }
        }
        
        public static string UnitZB {
            get {
                return ResourceManager.GetString("UnitZB", resourceCulture);
            }
        }
        
        public static string UserAdministrator {
            get {
                return ResourceManager.GetString("UserAdministrator", resourceCulture);
            }
        }
        
        public static string UserGuest {
            get {
                return ResourceManager.GetString("UserGuest", resourceCulture);
            }
        }
        
        public static string UserSuperAdministrator {
            get {
                return ResourceManager.GetString("UserSuperAdministrator", resourceCulture);
            }
        }
        
        public static string UserUser {
            get {
                return ResourceManager.GetString("UserUser", resourceCulture);
            }
        }
        
        public static string ViewClipboard {
            get {
                return ResourceManager.GetString("ViewClipboard", resourceCulture);
            }
        }
        
        public static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
        
        public static string Wednesday {
            get {
                return ResourceManager.GetString("Wednesday", resourceCulture);
            }
        }
        
        public static string WednesdayShort {
            get {
                return ResourceManager.GetString("WednesdayShort", resourceCulture);
            }
        }
        
        public static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
    }
}
