namespace Oblivion.SaveFile {
    using System.Globalization;
    using System.Resources;
    
    
    internal class SR {
        
        private SR() {
        }
        
        internal static CultureInfo Culture {
            get {
                return Keys.Culture;
            }
            set {
                Keys.Culture = value;
            }
        }
        
        internal static string AchrRecordType {
            get {
                return Keys.GetString(Keys.AchrRecordType);
            }
        }
        
        internal static string AcreRecordType {
            get {
                return Keys.GetString(Keys.AcreRecordType);
            }
        }
        
        internal static string BookRecordType {
            get {
                return Keys.GetString(Keys.BookRecordType);
            }
        }
        
        internal static string CellRecordType {
            get {
                return Keys.GetString(Keys.CellRecordType);
            }
        }
        
        internal static string CreatureRecordType {
            get {
                return Keys.GetString(Keys.CreatureRecordType);
            }
        }
        
        internal static string FactionRecordType {
            get {
                return Keys.GetString(Keys.FactionRecordType);
            }
        }
        
        internal static string GroupRecordTypeStringLength {
            get {
                return Keys.GetString(Keys.GroupRecordTypeStringLength);
            }
        }
        
        internal static string InformationRecordType {
            get {
                return Keys.GetString(Keys.InformationRecordType);
            }
        }
        
        internal static string InvalidFormIdTablePosition {
            get {
                return Keys.GetString(Keys.InvalidFormIdTablePosition);
            }
        }
        
        internal static string InvalidPreviewSize {
            get {
                return Keys.GetString(Keys.InvalidPreviewSize);
            }
        }
        
        internal static string InvalidPreviewImage {
            get {
                return Keys.GetString(Keys.InvalidPreviewImage);
            }
        }
        
        internal static string InvalidStream {
            get {
                return Keys.GetString(Keys.InvalidStream);
            }
        }
        
        internal static string InvalidUnknownData2 {
            get {
                return Keys.GetString(Keys.InvalidUnknownData2);
            }
        }
        
        internal static string InvalidGlobalVariableCollection {
            get {
                return Keys.GetString(Keys.InvalidGlobalVariableCollection);
            }
        }
        
        internal static string KeyRecordType {
            get {
                return Keys.GetString(Keys.KeyRecordType);
            }
        }
        
        internal static string NotEndOfFileReached {
            get {
                return Keys.GetString(Keys.NotEndOfFileReached);
            }
        }
        
        internal static string NPCRecordType {
            get {
                return Keys.GetString(Keys.NPCRecordType);
            }
        }
        
        internal static string OversizedBlockRecord {
            get {
                return Keys.GetString(Keys.OversizedBlockRecord);
            }
        }
        
        internal static string OversizedFormIdCollection {
            get {
                return Keys.GetString(Keys.OversizedFormIdCollection);
            }
        }
        
        internal static string OversizedGroupRecord {
            get {
                return Keys.GetString(Keys.OversizedGroupRecord);
            }
        }
        
        internal static string OversizedWorldSpaceIdCollection {
            get {
                return Keys.GetString(Keys.OversizedWorldSpaceIdCollection);
            }
        }
        
        internal static string PackRecordType {
            get {
                return Keys.GetString(Keys.PackRecordType);
            }
        }
        
        internal static string ParseFlagsLengthInvalid {
            get {
                return Keys.GetString(Keys.ParseFlagsLengthInvalid);
            }
        }
        
        internal static string PluginNameEmpty {
            get {
                return Keys.GetString(Keys.PluginNameEmpty);
            }
        }
        
        internal static string QuestRecordType {
            get {
                return Keys.GetString(Keys.QuestRecordType);
            }
        }
        
        internal static string RefrRecordType {
            get {
                return Keys.GetString(Keys.RefrRecordType);
            }
        }
        
        internal static string TooManyGroupRecords {
            get {
                return Keys.GetString(Keys.TooManyGroupRecords);
            }
        }
        
        internal static string VariableWithSameId {
            get {
                return Keys.GetString(Keys.VariableWithSameId);
            }
        }
        
        internal static string WriteNotImplemented {
            get {
                return Keys.GetString(Keys.WriteNotImplemented);
            }
        }
        
        internal static string UnknownRecordType(object type) {
            return Keys.GetString(Keys.UnknownRecordType, new object[] { type });
        }
        
        internal static string UnsupportedVersion(object versionNumber) {
            return Keys.GetString(Keys.UnsupportedVersion, new object[] { versionNumber });
        }
        
        internal static string Version2Different(object versionNumberLong, object versionNumberByte) {
            return Keys.GetString(Keys.Version2Different, new object[] { versionNumberLong, versionNumberByte });
        }
        
        internal class Keys {
            
            internal const string AchrRecordType = "AchrRecordType";
            internal const string AcreRecordType = "AcreRecordType";
            internal const string BookRecordType = "BookRecordType";
            internal const string CellRecordType = "CellRecordType";
            internal const string CreatureRecordType = "CreatureRecordType";
            internal const string FactionRecordType = "FactionRecordType";
            internal const string GroupRecordTypeStringLength = "GroupRecordTypeStringLength";
            internal const string InformationRecordType = "InformationRecordType";
            internal const string InvalidFormIdTablePosition = "InvalidFormIdTablePosition";
            internal const string InvalidPreviewSize = "InvalidPreviewSize";
            internal const string InvalidPreviewImage = "InvalidPreviewImage";
            internal const string InvalidStream = "InvalidStream";
            internal const string InvalidUnknownData2 = "InvalidUnknownData2";
            internal const string InvalidGlobalVariableCollection = "InvalidGlobalVariableCollection";
            internal const string KeyRecordType = "KeyRecordType";
            internal const string NotEndOfFileReached = "NotEndOfFileReached";
            internal const string NPCRecordType = "NPCRecordType";
            internal const string OversizedBlockRecord = "OversizedBlockRecord";
            internal const string OversizedFormIdCollection = "OversizedFormIdCollection";
            internal const string OversizedGroupRecord = "OversizedGroupRecord";
            internal const string OversizedWorldSpaceIdCollection = "OversizedWorldSpaceIdCollection";
            internal const string PackRecordType = "PackRecordType";
            internal const string ParseFlagsLengthInvalid = "ParseFlagsLengthInvalid";
            internal const string PluginNameEmpty = "PluginNameEmpty";
            internal const string QuestRecordType = "QuestRecordType";
            internal const string RefrRecordType = "RefrRecordType";
            internal const string TooManyGroupRecords = "TooManyGroupRecords";
            internal const string UnknownRecordType = "UnknownRecordType";
            internal const string UnsupportedVersion = "UnsupportedVersion";
            internal const string VariableWithSameId = "VariableWithSameId";
            internal const string Version2Different = "Version2Different";
            internal const string WriteNotImplemented = "WriteNotImplemented";
            
            private static ResourceManager resourceManager = new ResourceManager("Oblivion.SaveFile.SR", typeof(SR).Assembly);
            
            private static CultureInfo _culture;
            
            private Keys() {
            }
            
            internal static CultureInfo Culture {
                get {
                    return _culture;
                }
                set {
                    _culture = value;
                }
            }
            
            internal static string GetString(string key) {
                return resourceManager.GetString(key, _culture);
            }
            
            internal static string GetString(string key, object[] args) {
                string format = resourceManager.GetString(key, _culture);
                format = string.Format(_culture, format, args);
                return format;
            }
        }
    }
}
