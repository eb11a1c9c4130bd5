/*
 * Defines the option enumerations and the XML-serializable classes that describe an install run.
 * InstallSettings is the root object: it holds a list of ExternalTaskInfo entries, a list of
 * InstallFileInfo entries, an optional SlideShowInfo and a current task index. ExternalTaskInfo
 * and SlideShowInfo keep their command lines as raw strings in memory but write them to the XML
 * element text as Base64 of the UTF-8 bytes. ExternalTaskInfo keeps its optional flags and ordinal
 * in nullable fields, exposed through string attributes that return null when unset, so
 * XmlSerializer leaves those attributes out.
 */
namespace ELVENO.NorviRa.Fiery.Install
{
    using System;
    using System.Xml.Serialization;
    using System.Collections.Generic;

    #region ** Public Enumerations **
    /// <summary>
    /// Each member is a distinct bit, so phases combine with bitwise OR; for example Specialize |
    /// AuditUser is 0x0A.
    /// </summary>
    [Flags]
    public enum SystemInstallPhases
    {
        WindowsPE = 0x00000001,
        Specialize = 0x00000002,
        AuditSystem = 0x00000004,
        AuditUser = 0x00000008,
        Recovery = 0x00000010,
        Windows = 0x00000020,
    }

    public enum PredefinedMediaID
    {
        /// <summary>
        /// This member and NO_MEDIA_REQUIRED_MEDIA_ID share the value -1, so code cannot tell them
        /// apart, and ToString or XML output of -1 may show either name.
        /// </summary>
        INVALID_MEDIA_ID = -1,
        NO_MEDIA_REQUIRED_MEDIA_ID = -1,
        /// <summary>
        /// The following members count up from here, so SPLIT_OS_IMAGE_DISK_MEDIA_ID is 1 and
        /// FIRST_USER_DEFINED_MEDIA_ID is 5.
        /// </summary>
        OS_IMAGE_DISK_MEDIA_ID = 0,
        SPLIT_OS_IMAGE_DISK_MEDIA_ID,
        SYSTEM_SOFTWARE_DISK_MEDIA_ID,
        SUBSYSTEM_SOFTWARE_DISK_MEDIA_ID,
        LANGUAGE_PACK_DISK_MEDIA_ID,
        FIRST_USER_DEFINED_MEDIA_ID,
    };

    /// <summary>
    /// None is 0, so it is the value of any unset field of this type.
    /// </summary>
    public enum RecoveryActionType
    {
        None = 0,
        InstallBackupImage,
        InstallRecoveryImage,
        InstallFactoryImage,
        InstallFactoryImageWithForce,
        InstallFactoryImageWithLanguageSelect,
        DecommissionEraseAllDisks,
        DecommissionQuickDiskErase,
        CaptureSystem,
        NewInstallation,
        NewInstallationWithLanguageSelect,
        CreateRecoveryDistributionImage,
        CreateDistributionImageWithAutoReinstall,
        CreateRecoveryMedia,
    };

    public enum RecoveryActionProcessingState
    {
        Pending = 0,
        Active,
        Complete,
        Cancelled,
        Failed,
    };

    /// <summary>
    /// Every value contains None, so testing a feature needs a bitwise AND against a nonzero
    /// member; for example LanguageSelect | Medialess is 0x81.
    /// </summary>
    [Flags]
    public enum RuntimeFeaturesType
    {
        None                    = 0x00000000,
        LanguageSelect          = 0x00000001,
        RecoveryInstall         = 0x00000002,
        BackupSystem            = 0x00000004,
        RestoreFromBackup       = 0x00000008,
        NewInstallation         = 0x00000010,
        EraseDisks              = 0x00000020,
        Diagnostics             = 0x00000040,
        Medialess               = 0x00000080,
    };

    /// <summary>
    /// False and True are enum members with values 0 and 1, not booleans, and XmlSerializer writes
    /// their names; the default is False.
    /// </summary>
    public enum FactoryInstallType
    {
        False,
        True,
        FactoryInstallAuditCompleteReboot,
        FactoryInstallAuditCompleteShutdown,
        FactoryUtility
    }

    public enum ExternalTaskType
    {
        Synchronous = 0,
        SynchronousPossibleReboot,
        SynchronousForceReboot,
        SynchronousDisableNetwork,
        Asynchronous
    }

    public enum ChildProcessExitType
    {
        Synchronous = 0,
        Asynchronous = 1,
        AsynchronousInfiniteWait = 2,
    }

    public enum SlideShowEndType
    {
        Event = 0,
        TerminateProcess = 1
    }

    public enum InstallVolumes
    {
        Recovery = 0,
        Windows,
        LiteralPath,
    };

    public enum DbgInterface
    {
        Serial = 0,
        IEEE_1394 = 1,
        USB = 2
    };

    /// <summary>
    /// Each value equals its baud rate, so casting to int yields the rate itself, for example
    /// 115200.
    /// </summary>
    public enum DbgBaudRates
    {
        BaudRate_9600 = 9600,
        BaudRate_19200 = 19200,
        BaudRate_38400 = 38400,
        BaudRate_57600 = 57600,
        BaudRate_115200 = 115200
    };

    public enum DbgStartPolicy
    {
        Active = 0
    };

    /// <summary>
    /// SendDisabled is 0, and the other members are bits; for example OnSuccess | OnError is 5.
    /// </summary>
    [Flags]
    public enum EmailSendCriteria
    {
        SendDisabled = 0,
        OnSuccess = 1,
        OnCancel = 2,
        OnError = 4
    };
    #endregion

    #region ** Public Serializable Classes **

    /// <summary>
    /// Describes one external command: the public fields become XML attributes, and the command
    /// line becomes the element text.
    /// </summary>
    [System.Serializable()]
    public class ExternalTaskInfo
    {
        /// <summary>
        /// A null in these nullable fields means the value was never given, so the matching string
        /// attribute is left out of the XML.
        /// </summary>
        private string _commandLine;
        private int? _localizedTaskMessageOrdinal;
        private bool? _uibRequired;
        private bool? _forceShowWindow;

        /// <summary>
        /// XmlSerializer needs this parameterless constructor. By default MediaID is -1, the mount
        /// point is a backslash and MinimumErrorLevel is 1.
        /// </summary>
        public ExternalTaskInfo() : base()
        {
            _commandLine = null;
            _localizedTaskMessageOrdinal = null;
            _uibRequired = null;
            _forceShowWindow = null;
            Sequence = 0;
            MediaID = (int)PredefinedMediaID.INVALID_MEDIA_ID;
            MediaMountPoint = @"\";
            MinimumErrorLevel = 1;
            TaskType = ExternalTaskType.Synchronous;
            CustomTaskMessage = null;
            ChildExitType = ChildProcessExitType.Synchronous;
        }
        /// <summary>
        /// This constructor and the overloads below set only the values they take; all other fields
        /// get the same values as the default constructor.
        /// </summary>
        public ExternalTaskInfo(string CommandLine, int MediaID, string MediaMountPoint)
        {
            _commandLine = CommandLine;
            _localizedTaskMessageOrdinal = null;
            _uibRequired = null;
            _forceShowWindow = null;
            Sequence = 0;
            this.MediaID = MediaID;
            this.MediaMountPoint = MediaMountPoint;
            MinimumErrorLevel = 1;
            TaskType = ExternalTaskType.Synchronous;
            CustomTaskMessage = null;
            ChildExitType = ChildProcessExitType.Synchronous;
        }

        public ExternalTaskInfo(string CommandLine, int MediaID, string MediaMountPoint, int ErrorLevel, ExternalTaskType TaskType)
        {
            _commandLine = CommandLine;
            _localizedTaskMessageOrdinal = null;
            _uibRequired = null;
            _forceShowWindow = null;
            Sequence = 0;
            this.MediaID = MediaID;
            this.MediaMountPoint = MediaMountPoint;
            this.MinimumErrorLevel = ErrorLevel;
            this.TaskType = TaskType;
            CustomTaskMessage = null;
            ChildExitType = ChildProcessExitType.Synchronous;
        }
        public ExternalTaskInfo(string CommandLine, int MediaID, string MediaMountPoint, uint Sequence, int ErrorLevel, ExternalTaskType TaskType)
        {
            _commandLine = CommandLine;
            _localizedTaskMessageOrdinal = null;
            _uibRequired = null;
            _forceShowWindow = null;
            this.Sequence = Sequence;
            this.MediaID = MediaID;
            this.MediaMountPoint = MediaMountPoint;
            this.MinimumErrorLevel = ErrorLevel;
            this.TaskType = TaskType;
            CustomTaskMessage = null;
            ChildExitType = ChildProcessExitType.Synchronous;
        }

        public ExternalTaskInfo(string CommandLine, int MediaID, string MediaMountPoint, uint Sequence, int ErrorLevel, ExternalTaskType TaskType, ChildProcessExitType ChildExitType)
        {
            _commandLine = CommandLine;
            _localizedTaskMessageOrdinal = null;
            _uibRequired = null;
            _forceShowWindow = null;
            this.Sequence = Sequence;
            this.MediaID = MediaID;
            this.MediaMountPoint = MediaMountPoint;
            this.MinimumErrorLevel = ErrorLevel;
            this.TaskType = TaskType;
            CustomTaskMessage = null;
            this.ChildExitType = ChildExitType;
        }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint Sequence;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int MediaID;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MediaMountPoint;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int MinimumErrorLevel;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ExternalTaskType TaskType;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CustomTaskMessage;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ChildProcessExitType ChildExitType;

        /// <summary>
        /// The getter writes "True" or "False". The setter uses bool.Parse, which accepts either
        /// case but throws on other text such as "1".
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("TaskUsesUIB")]
        public string TaskUsesUIB { get { return (_uibRequired.HasValue ? _uibRequired.ToString() : null); } set { _uibRequired = bool.Parse(value); } }

        /// <summary>
        /// Reads false when the value is unset. Setting it, even to false, makes the TaskUsesUIB
        /// attribute appear in the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool UibRequired { get { return (_uibRequired ?? false); } set { _uibRequired = value; } }

        [System.Xml.Serialization.XmlAttributeAttribute("ForceShowWindow")]
        public string ForceShowWindow { get { return (_forceShowWindow.HasValue ? _forceShowWindow.ToString() : null); } set { _forceShowWindow = bool.Parse(value); } }

        /// <summary>
        /// Reads false when the value is unset. Setting it, even to false, makes the
        /// ForceShowWindow attribute appear in the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool ShowProcessWindow { get { return (_forceShowWindow ?? false); } set { _forceShowWindow = value; } }

        /// <summary>
        /// Any text that int.Parse rejects throws during deserialization.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("LocalizedCustomTaskMessageOrdinal")]
        public string LocalizedCustomTaskMessageOrdinal { get { return (_localizedTaskMessageOrdinal.HasValue ? _localizedTaskMessageOrdinal.ToString() : null); } set { _localizedTaskMessageOrdinal = int.Parse(value); } }

        /// <summary>
        /// Returns 0 when the value is unset, so callers cannot tell 0 apart from a missing
        /// ordinal.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public int LocalizedTaskMessageOrdinal { get { return (_localizedTaskMessageOrdinal ?? 0); } set { _localizedTaskMessageOrdinal = value; } }

        /// <summary>
        /// The getter encodes the command line as UTF-8 bytes, then as Base64 with a line break
        /// every 76 characters. For example, "cmd" gives bytes 63 6D 64 and the text "Y21k". A null
        /// command line gives no text.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string CommandLineEncoded
        {
            get
            {
                if (_commandLine == null) return null;
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(_commandLine);
                return System.Convert.ToBase64String(bytes, Base64FormattingOptions.InsertLineBreaks);
            }
            set
            {
                // FromBase64String skips whitespace, so the inserted line breaks read back
                // correctly; text that is not valid Base64 throws FormatException.
                byte[] bytes = System.Convert.FromBase64String(value);
                _commandLine = System.Text.Encoding.UTF8.GetString(bytes);
            }
        }
        /// <summary>
        /// Gives raw access to the decoded command line and is not serialized.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public string CommandLineString { get { return _commandLine; } set { _commandLine = value; } }
    }

    /// <summary>
    /// Uses the same Base64 command-line encoding as ExternalTaskInfo.
    /// </summary>
    [System.Serializable()]
    public class SlideShowInfo
    {
        private string _commandLine;

        /// <summary>
        /// Unlike ExternalTaskInfo, the default mount point here is an empty string and the default
        /// end method is TerminateProcess.
        /// </summary>
        public SlideShowInfo() : base()
        {
            _commandLine = null;
            SlideShowEndMethod = SlideShowEndType.TerminateProcess;
            MediaID = (int)PredefinedMediaID.INVALID_MEDIA_ID;
            MediaMountPoint = string.Empty;
        }
        public SlideShowInfo(string CommandLine, SlideShowEndType SlideShowEndMethod, int MediaID, string MediaMountPoint)
        {
            _commandLine = CommandLine;
            this.SlideShowEndMethod = SlideShowEndMethod;
            this.MediaID = MediaID;
            this.MediaMountPoint = MediaMountPoint;
        }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public SlideShowEndType SlideShowEndMethod;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int MediaID;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MediaMountPoint;

        [System.Xml.Serialization.XmlTextAttribute()]
        public string CommandLineEncoded
        {
            get
            {
                if (_commandLine == null) return null;
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(_commandLine);
                return System.Convert.ToBase64String(bytes, Base64FormattingOptions.InsertLineBreaks);
            }
            set
            {
                byte[] bytes = System.Convert.FromBase64String(value);
                _commandLine = System.Text.Encoding.UTF8.GetString(bytes);
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string CommandLineString { get { return _commandLine; } set { _commandLine = value; } }
    }

    /// <summary>
    /// Root settings object whose lists and slide show start as null.
    /// </summary>
    [System.Serializable()]
    public class InstallSettings
    {
        /// <summary>
        /// Both lists start null, so callers must create them before adding entries.
        /// </summary>
        public InstallSettings()
        {
            _currentTaskIndex = 0;
            _externalTasks = null;
            InstallFiles    = null;
            SlideShow      = null;
        }
        /// <summary>
        /// Serialized as an ExternalTasks element that holds one ExternalTaskInfo element per
        /// entry.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("ExternalTaskInfo", typeof(ExternalTaskInfo))]
        [System.Xml.Serialization.XmlArrayAttribute()]
        public List<ExternalTaskInfo> ExternalTasks { get { return _externalTasks; } set { _externalTasks = value; } }

        [System.Xml.Serialization.XmlArrayItemAttribute("InstallFileInfo", typeof(InstallFileInfo))]
        [System.Xml.Serialization.XmlArrayAttribute()]
        public List<InstallFileInfo> InstallFiles;

        /// <summary>
        /// The attribute is written only when ExternalTasks is not null. For example, index 2 with
        /// tasks present writes CurrentExternalTaskIndex="2"; with no task list the attribute is
        /// left out, and the index reloads as 0. Convert.ToInt32 turns null into 0 and throws on
        /// text that is not a number.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("CurrentExternalTaskIndex")]
        public string CurrentExternalTaskIndexAsString { get { return (ExternalTasks != null ? _currentTaskIndex.ToString() : null); } set { _currentTaskIndex = Convert.ToInt32(value); } }

        /// <summary>
        /// Read-only; after construction, the index changes only through the string attribute
        /// during deserialization.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public int CurrentExternalTaskIndex { get { return _currentTaskIndex; } }

        /// <summary>
        /// A null value leaves the SlideShow element out of the XML.
        /// </summary>
        public SlideShowInfo SlideShow;

        private int _currentTaskIndex;
        private List <ExternalTaskInfo>  _externalTasks;
    }
    #endregion
}
