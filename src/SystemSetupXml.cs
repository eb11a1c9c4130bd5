namespace ELVENO.NorviRa.Fiery.Install
{
	using System;
	using System.Collections.Generic;
	using System.Text;
	using System.Xml;
	using System.Xml.Serialization;
	using ELVENO.NorviRa.Fiery.XmlSerialization;


/// <summary>
/// SystemSetup(.xml) Schema.
/// </summary>
	[Serializable]
	[XmlRoot(ElementName = "SystemSetup", IsNullable = false, Namespace = "http://schemas.example/Fiery/SystemSetup")]
	public class SystemSetup : IElvenoXml
	{
		#region Public Fields

		//Schema information.
		[XmlIgnore]
		public const string SchemaNameSpace    = "http://schemas.example/Fiery/SystemSetup";
	    [XmlIgnore]
		public const string StartElementName   = "SystemSetup";

		//Required attributes for the <SystemSetup> element.
        [XmlAttribute]
        public int Version;

        #endregion

		#region IElvenoXml Members.

		//Implement required IElvenoXml interface properties...
        /// <summary>
        /// Gets the XML schema namespace. <see cref="ELVENO.NorviRa.Fiery.XmlSerialization.IElvenoXml"/>
        /// </summary>
        /// <value>
        /// The XML schema namespace.
        /// </value>
        [XmlIgnore]
        public string XmlSchemaNameSpace
		{
		    // This constant must match the Namespace given in XmlRoot above. Both are literals and
		    // must be changed together.
		    get { return(SchemaNameSpace); }
		}

        /// <summary>
        /// Gets the name of the XML serialization object start element. <see cref="ELVENO.NorviRa.Fiery.XmlSerialization.IElvenoXml"/>
        /// </summary>
        /// <value>
        /// XML serialization object start element name.
        /// </value>
        [XmlIgnore]
        public string XmlSchemaStartElementName
		{
		    get { return(StartElementName); }
        }

        #endregion

		#region Public Fields

		//Optional attributes for the <SystemSetup> element.
        [XmlAttribute]
        public string SystemSetupName;
        [XmlAttribute]
        public string OSWimConstraint;
        [XmlAttribute]
        public bool ForceInstall;
        [XmlAttribute]
        public bool BustleInstall;
        [XmlAttribute]
        public FactoryInstallType FactoryInstall;
        [XmlAttribute]
        public RecoveryActionType RecoveryAction;
        [XmlAttribute]
        public bool NetworkOnlySetup;
        [XmlAttribute]
        public bool EstablishLanguagePreInstall;
        [XmlAttribute]
        public bool CreateElvenoSelectedLanguageFile;
        [XmlAttribute]
        public RuntimeFeaturesType RuntimeFeatures;

		public DbgSettings WinDbgSettings;

        /// <summary>
        /// The element is named EmailNotificationSetup, not after the field.
        /// </summary>
        [XmlElement("EmailNotificationSetup")]
        public EmailNotificationSetup EmailNotification;

		public SubsystemSetup Subsystem;
        public NetworkMountInfo NetworkMount;

        /// <summary>
        /// Each excluded name is written as an ExcludeXmlName item inside a SubsystemExclude
        /// wrapper.
        /// </summary>
        [XmlArray]
        [XmlArrayItem("ExcludeXmlName", typeof(string))]
        public List<string> SubsystemExclude;

        /// <summary>
        /// Each language is written as a Language-Region item.
        /// </summary>
        [XmlArray]
        [XmlArrayItem("Language-Region", typeof(string))]
        public List<string> AvailableLanguages;

        public string SelectedLanguage;

		#endregion

		#region Public Properties.

		//Optional attributes for the <SystemSetup> element.
        [XmlAttribute]
        public string BackupInstallSetup
        {
            get
            {
                if (_backupInstallSetupFlag.HasValue)
                    return(_backupInstallSetupFlag.ToString());
                else
                    return(null);
            }
            // Boolean.Parse accepts only "True" or "False" in any letter case. Text such as "1",
            // "0", an empty string or null throws, and XmlSerializer reports that as an
            // InvalidOperationException. The getter writes the value back as "True" or "False".
            set { _backupInstallSetupFlag = Boolean.Parse(value); }
        }
        [XmlIgnore]
        public bool BackupRestoreOnlySetupFlag
        {
            // Comparing with "== true" makes an absent attribute read as false. Setting this flag,
            // even to false, stores a value, so BackupInstallSetup="False" is then written instead
            // of being left out.
            get { return(_backupInstallSetupFlag == true); }
            set { this._backupInstallSetupFlag = value; }
        }

        [XmlAttribute]
        public string PrePatchOsImage
        {
            get
            {
                if (_prePatchOsImageFlag.HasValue)
                    return(_prePatchOsImageFlag.ToString());
                else
                    return(null);
            }
            set { _prePatchOsImageFlag = Boolean.Parse(value); }
        }
        [XmlIgnore]
        public bool PrePatchOsImageFlag
        {
            // An absent PrePatchOsImage reads as false. Any assignment here makes the attribute
            // appear on the next write.
            get { return(_prePatchOsImageFlag == true); }
            set { _prePatchOsImageFlag = value; }
        }

        [XmlAttribute]
        public string EnduranceTesting
        {
            get
            {
                if (_enduranceTestFlag.HasValue)
                    return(_enduranceTestFlag.ToString());
                else
                    return(null);
            }
            set { _enduranceTestFlag = Boolean.Parse(value); }
        }
        [XmlIgnore]
        public bool EnduranceTestingFlag
        {
            // An absent EnduranceTesting reads as false. Any assignment here makes the attribute
            // appear on the next write.
            get { return(_enduranceTestFlag == true); }
            set { this._enduranceTestFlag = value; }
        }

        [XmlAttribute]
        public string WindowsXpInstall
        {
            get
            {
                if (_windowsXpInstall.HasValue)
                    return (_windowsXpInstall.ToString());
                else
                    return (null);
            }
            set { _windowsXpInstall = Boolean.Parse(value); }
        }
        [XmlIgnore]
        public bool WindowsXpInstallFlag
        {
            // An absent WindowsXpInstall reads as false. Any assignment here makes the attribute
            // appear on the next write.
            get { return (_windowsXpInstall == true); }
            set { this._windowsXpInstall = value; }
        }

		[XmlAttribute("SelectedDriveConfigIndex")]
		public string SelectedDriveConfigIndexString
		{
			get
			{
				if (_selectedDriveConfigIndex.HasValue)
					return(_selectedDriveConfigIndex.ToString());
				else
					return(null);
			}
			// Int32.Parse throws on empty or non-numeric text and on values outside the Int32
			// range.
			set { _selectedDriveConfigIndex = Int32.Parse(value); }
		}
		[XmlIgnore]
		public int SelectedDriveConfigIndex
		{
			// An unset index reads as -1, so callers can tell "no selection" from index 0.
			// Assigning -1 still stores a value, and SelectedDriveConfigIndex="-1" is then
			// written.
			get { return(_selectedDriveConfigIndex ?? -1); }
			set { this._selectedDriveConfigIndex = value; }
		}

		[XmlArrayItem("ExternalTaskInfo", typeof(ExternalTaskInfo))]
		[XmlArray]
		public List<ExternalTaskInfo> PreInstallSystemVerifierTasks
		{
			get { return(this._preInstallVerifierTasks); }
			set { this._preInstallVerifierTasks = value; }
		}

		/// <summary>
		/// The raw task text is kept Base64-encoded in the XML so that markup or control characters
		/// in it cannot break the document.
		/// </summary>
		[XmlElement("ExternalLanguageSetupTask")]
		public string ExternalLanguageSetupTaskEncoded
		{
			get
			{
				// A null task makes the getter return null, so the ExternalLanguageSetupTask
				// element is left out.
				if (_externalLanguageSetupTask == null)
					return(null);
				// Example: "ab" becomes the UTF-8 bytes 0x61 0x62, which encode to "YWI=".
				// InsertLineBreaks wraps the output every 76 characters.
				byte[] ExternalLanguageSetupTaskBytes = Encoding.UTF8.GetBytes(_externalLanguageSetupTask);
				return(Convert.ToBase64String(ExternalLanguageSetupTaskBytes, Base64FormattingOptions.InsertLineBreaks));
			}
			set
			{
				// FromBase64String skips the line breaks the getter inserts, so wrapped text reads
				// back unchanged. Malformed Base64 throws a FormatException, and an empty element
				// decodes to an empty string.
				byte[] ExternalLanguageSetupTaskBytes = Convert.FromBase64String(value);
				_externalLanguageSetupTask = Encoding.UTF8.GetString(ExternalLanguageSetupTaskBytes);
			}
		}
		[XmlIgnore]
		public string ExternalLanguageSetupTaskString
		{
			get { return(_externalLanguageSetupTask); }
			set { this._externalLanguageSetupTask = value;}
		}

		#endregion

		#region Public Constructor(s).
		/// <summary>
		/// XmlSerializer calls this constructor, so each value set here stands whenever the
		/// matching attribute or element is absent. Version defaults to 2 and, being a plain int,
		/// is always written.
		/// </summary>
		public SystemSetup()
		{
			//Null all Nullable<> simple-type attribute values.
			this._enduranceTestFlag = null;
			this._selectedDriveConfigIndex = null;
			this._windowsXpInstall = null;
            this._backupInstallSetupFlag = null;
			// Each string property around a nullable field lets XmlSerializer leave the attribute
			// out. When the field is unset the getter returns null and nothing is written, which a
			// plain bool or int property cannot do.
			this._prePatchOsImageFlag = null;
			this._preInstallVerifierTasks = null;
			this._externalLanguageSetupTask = null;

			//Initialize simple-type fields.
			this.Version = 2;
            // Null lists are left out entirely on write. An empty list writes an empty wrapper
            // element.
            this.SubsystemExclude = null;
            // Subsystem starts non-null, so serializing a fresh SystemSetup writes an empty
            // Subsystem element. Set it to null to leave the element out.
            this.Subsystem = new SubsystemSetup();

			//Initialize simple-type properties.
            this.SystemSetupName = null;
            this.OSWimConstraint = null;
            this.FactoryInstall = FactoryInstallType.False;
            this.RecoveryAction = RecoveryActionType.None;
            this.ForceInstall = false;
            this.BustleInstall = false;
            this.NetworkOnlySetup = false;
            this.EstablishLanguagePreInstall = false;
            this.CreateElvenoSelectedLanguageFile = false;
            this.RuntimeFeatures = RuntimeFeaturesType.None;
            this.NetworkMount = null;
            this.SelectedLanguage = null;
            this.AvailableLanguages = null;
			this.WinDbgSettings = null;
			this.EmailNotification = null;
		}
		#endregion

		#region Private Fields

		//Optional attributes for the <SystemSetup> element.
        private bool? _enduranceTestFlag;
		private int?  _selectedDriveConfigIndex;
		private bool? _windowsXpInstall;
        private bool? _backupInstallSetupFlag;
        private bool? _prePatchOsImageFlag;

		private List<ExternalTaskInfo> _preInstallVerifierTasks;
		private string _externalLanguageSetupTask;

		#endregion
	}
/// <summary>
/// SubsystemSetup(.xml) Schema.
/// </summary>
	[Serializable]
	[XmlRoot(ElementName="SubsystemSetup", IsNullable=false, Namespace="http://schemas.example/Fiery/SubsystemSetup")]
	public class SubsystemSetup : IElvenoXml
	{
		#region Public Fields

		//Schema information.
		[XmlIgnore]
        public const string SchemaNameSpace    = "http://schemas.example/Fiery/SubsystemSetup";
	    [XmlIgnore]
        public  const string StartElementName   = "SubsystemSetup";

		//Optional attributes for the <SubsystemSetup> element.
        [XmlAttribute]
        public string SubsystemSetupName;

		/// <summary>
		/// Null sub-elements are left out on write.
		/// </summary>
		public RecoverySetupInfo RecoverySetup;

        [XmlArray]
        [XmlArrayItem("SubsystemInfo", typeof(SubsystemInfo))]
        public List<SubsystemInfo> Subsystems;

		[XmlArray]
		[XmlArrayItem("MediaInfo", typeof(MediaInfo))]
		public List<MediaInfo> DistributionMedia;

		/// <summary>
		/// Each InstallSettings field is written as its own element, named after the field, and is
		/// left out when null.
		/// </summary>
		public InstallSettings WinPESettings;
		public InstallSettings Specialized;
		public InstallSettings WindowsAuditSettings;
		public InstallSettings WindowsSettings;

		#endregion

		#region IElvenoXml Members.

		//Implement required IElvenoXml interface properties...
        /// <summary>
        /// Gets the XML schema namespace. <see cref="ELVENO.NorviRa.Fiery.XmlSerialization.IElvenoXml"/>
        /// </summary>
        /// <value>
        /// The XML schema namespace.
        /// </value>
        [XmlIgnore]
        public string XmlSchemaNameSpace
		{
            // This constant must match the Namespace given in XmlRoot above.
            get { return (SchemaNameSpace); }
		}

        /// <summary>
        /// Gets the name of the XML serialization object start element. <see cref="ELVENO.NorviRa.Fiery.XmlSerialization.IElvenoXml"/>
        /// </summary>
        /// <value>
        /// XML serialization object start element name.
        /// </value>
        [XmlIgnore]
        public string XmlSchemaStartElementName
		{
            get { return (StartElementName); }
		}

		#endregion

		#region Public Constructor(s).
		public SubsystemSetup()
		{
			//Initialize non-simple type fields.
			this.SubsystemSetupName = null;
			this.RecoverySetup = null;
			this.Subsystems = null;
			this.DistributionMedia = null;
			this.WinPESettings = null;
			this.Specialized = null;
			this.WindowsAuditSettings = null;
			this.WindowsSettings = null;
		}
		#endregion
	}
/// <summary>
/// RecoveryActionStatus(.xml) Schema.
/// </summary>
	[Serializable]
	[XmlRoot(ElementName="RecoveryActionStatus", IsNullable=false, Namespace="http://schemas.example/Fiery/RecoveryActionStatus")]
	public class RecoveryActionStatus : IElvenoXml
	{
		#region Public Fields

		//Schema information.
		[XmlIgnore]
        public const string SchemaNameSpace    = "http://schemas.example/Fiery/RecoveryActionStatus";
	    [XmlIgnore]
        public  const string StartElementName   = "RecoveryActionStatus";

		//Optional attributes for the <RecoveryActionStatus> element.
		[XmlAttribute]
		public RecoveryActionType RecoveryAction;
		[XmlAttribute]
		public bool LocalRequest;
		[XmlAttribute]
		public bool RequestClosed;

		public RecoveryActionProcessingState ProcessingState;

		#endregion

		#region IElvenoXml Members.

		//Implement required IElvenoXml interface properties...
        /// <summary>
        /// Gets the XML schema namespace. <see cref="ELVENO.NorviRa.Fiery.XmlSerialization.IElvenoXml"/>
        /// </summary>
        /// <value>
        /// The XML schema namespace.
        /// </value>
        [XmlIgnore]
        public string XmlSchemaNameSpace
		{
            // This constant must match the Namespace given in XmlRoot above.
            get { return (SchemaNameSpace); }
		}

        /// <summary>
        /// Gets the name of the XML serialization object start element. <see cref="ELVENO.NorviRa.Fiery.XmlSerialization.IElvenoXml"/>
        /// </summary>
        /// <value>
        /// XML serialization object start element name.
        /// </value>
        [XmlIgnore]
        public string XmlSchemaStartElementName
		{
            get { return (StartElementName); }
		}

		#endregion

		#region Public Properties.


		//Optional attributes for the <RecoveryActionStatus> element.
		[XmlElement("ElvenoStatusCode")]
		public string  ElvenoStatusCodeString
		{
			get
			{
				if (_elvenoStatusCode.HasValue)
					return(_elvenoStatusCode.ToString());
				else
					return(null);
			}
			set { _elvenoStatusCode = Int32.Parse(value); }
		}
		[XmlIgnore]
		public int   ElvenoStatusCode
		{
			// An absent ElvenoStatusCode element reads as 0. Unlike the other nullable values
			// here, it is carried as a child element rather than an attribute.
			get { return(_elvenoStatusCode ?? 0); }
			set { this._elvenoStatusCode = value; }
		}

		#endregion

		#region Public Constructor(s).
		public RecoveryActionStatus()
		{
			//Null all Nullable<> simple-type attribute values.
			this._elvenoStatusCode = null;

			//Initialize simple-type fields.
			this.RequestClosed = false;

			//Initialize simple-type properties.
			this.RecoveryAction = RecoveryActionType.None;
			// XmlSerializer builds this object through this constructor, so a document without a
			// LocalRequest attribute reads back as true, not false. The status also starts as
			// Pending unless the document says otherwise.
			this.LocalRequest = true;
			this.ProcessingState = RecoveryActionProcessingState.Pending;
		}
		#endregion
		#region Public Constructor(s).
		public RecoveryActionStatus(RecoveryActionType RecoveryAction, bool LocalRequest)
		{
			//Null all Nullable<> simple-type attribute values.
			this._elvenoStatusCode = null;

			//Initialize simple-type fields.
			this.RequestClosed = false;

			//Initialize simple-type properties.
			this.RecoveryAction = RecoveryAction;
			this.LocalRequest = LocalRequest;
			this.ProcessingState = RecoveryActionProcessingState.Pending;
		}
		#endregion

		#region Private Fields

		//Optional attributes for the <RecoveryActionStatus> element.
		private int? _elvenoStatusCode;
		#endregion
	}

	/// <summary>
	/// Has no XmlRoot. It appears only as a SubsystemInfo item inside SubsystemSetup.Subsystems.
	/// Sequence is always written and defaults to 0.
	/// </summary>
	[Serializable]
	public class SubsystemInfo
	{
		#region Public Fileds

		//Required attributes for the <SubsystemInfo> element.
        [XmlAttribute]
        public uint Sequence;

		//Optional attributes for the <SubsystemInfo> element.
        [XmlAttribute]
        public bool RecoveryEnabledSubsystem;

        public string PrimarySubsystemXmlName;
        public string SecondarySubsystemXmlName;

		public string MediaInsertMessage;

        [XmlAttribute]
        public string SubsystemName;

		#endregion

		#region Public Properties.

		//Optional attributes for the <SubsystemInfo> element.
        [XmlAttribute]
        public string OptionalSubsystem
        {
	        get
	        {
		        if (_optionalSubsystem.HasValue)
			        return(_optionalSubsystem.ToString());
		        else
			        return(null);
	        }
	        set { _optionalSubsystem = Boolean.Parse(value); }
        }
        [XmlIgnore]
        public bool Optional
        {
	        get { return(_optionalSubsystem ?? false); }
		    set { this._optionalSubsystem = value; }
        }

        [XmlAttribute]
        public uint InstallActionPhases
        {
	        // The attribute holds the phase flags as a plain unsigned number. The setter casts any
	        // uint without checking it, so bits with no named phase are kept.
	        get { return((uint)_installPhases); }
	        set { this._installPhases = (SystemInstallPhases)value; }
        }
	    [XmlIgnore]
	    public SystemInstallPhases SubsystemInstallActionPhases
	    {
		    get { return(this._installPhases); }
		    set { this._installPhases = value; }
	    }


		[XmlAttribute]
		public string LocalizedSubsystemNameOrdinal
		{
			get
			{
				if (_localizedSubsystemNameOrdinal.HasValue)
					return(_localizedSubsystemNameOrdinal.ToString());
				else
					return(null);
			}
			set { _localizedSubsystemNameOrdinal = Int32.Parse(value); }
		}
		[XmlIgnore]
		public int SubsystemLocalizedNameOrdinal
		{
			// An absent ordinal reads as 0. Assigning 0 still writes the attribute.
			get { return(_localizedSubsystemNameOrdinal ?? 0); }
			set { this._localizedSubsystemNameOrdinal = value; }
		}

		[XmlAttribute]
		public string LocalizedMediaInsertMessageOrdinal
		{
			get
			{
				if (_localizedMediaInsertMessageOrdinal.HasValue)
					return(_localizedMediaInsertMessageOrdinal.ToString());
				else
					return(null);
			}
			set { _localizedMediaInsertMessageOrdinal = Int32.Parse(value); }
		}
		[XmlIgnore]
		public int LocalizedInsertMediaMessageOrdinal
		{
			// An absent ordinal reads as 0. Assigning 0 still writes the attribute.
			get { return(_localizedMediaInsertMessageOrdinal ?? 0); }
			set { this._localizedMediaInsertMessageOrdinal = value; }
		}


		#endregion

		#region Public Constructor(s).
		public SubsystemInfo()
		{
			//Null all Nullable<> simple-type attribute values.
            this._installPhases = (SystemInstallPhases)0;
            this._optionalSubsystem = null;
			// _localizedMediaInsertMessageOrdinal is not assigned here and stays null, so its
			// attribute is left out.
			this._localizedSubsystemNameOrdinal = null;

			//Initialize simple-type fields.
            this.Sequence = 0;
            this.RecoveryEnabledSubsystem = false;

			//Initialize simple-type properties.
            this.PrimarySubsystemXmlName = null;
            this.SecondarySubsystemXmlName = null;
            this.MediaInsertMessage = null;
		}
		#endregion
		#region Public Constructor(s).
		/// <summary>
		/// SubsystemInfo Constructor
		/// </summary>
		public SubsystemInfo(uint Sequence, bool Optional, bool EnableRecoverySetup, SystemInstallPhases InstallPhases, string PrimarySubsystemXmlName, string SecondarySubsystemXmlName, string MediaInsertMessage)
		{
			//Null all Nullable<> simple-type attribute values.
			this._installPhases = InstallPhases;
			// Optional is stored as a value, not left null, so OptionalSubsystem is written even
			// when it is false.
			this._optionalSubsystem = Optional;
			this._localizedSubsystemNameOrdinal = null;

			//Initialize simple-type fields.
            this.Sequence = Sequence;
			this.RecoveryEnabledSubsystem = EnableRecoverySetup;

			//Initialize simple-type properties.
			this.PrimarySubsystemXmlName = PrimarySubsystemXmlName;
			this.SecondarySubsystemXmlName = SecondarySubsystemXmlName;
			this.MediaInsertMessage = MediaInsertMessage;

		}
		#endregion
		#region Public Constructor(s).
		/// <summary>
		/// SubsystemInfo Constructor
		/// </summary>
		public SubsystemInfo(uint Sequence, bool Optional, bool EnableRecoverySetup, SystemInstallPhases InstallPhases, string PrimarySubsystemXmlName, string SecondarySubsystemXmlName, int  SubsystemNameOrdinal , int MediaInsertMessageOrdinal)
		{
			//Null all Nullable<> simple-type attribute values.
			this._installPhases = InstallPhases;
			this._optionalSubsystem = Optional;
			this._localizedSubsystemNameOrdinal = SubsystemNameOrdinal;
			// With ordinals supplied, both ordinal attributes are written. The literal
			// MediaInsertMessage is left null.
			this._localizedMediaInsertMessageOrdinal = MediaInsertMessageOrdinal;

			//Initialize simple-type fields.
			this.Sequence = Sequence;
			this.RecoveryEnabledSubsystem = EnableRecoverySetup;

			//Initialize simple-type properties.
			this.PrimarySubsystemXmlName = PrimarySubsystemXmlName;
			this.SecondarySubsystemXmlName = SecondarySubsystemXmlName;
			this.MediaInsertMessage = null;

		}
		#endregion

		#region Private Fields

		//Optional attributes for the <SubsystemSetup> element.
        private SystemInstallPhases _installPhases;
        private bool? _optionalSubsystem;
		private int?  _localizedSubsystemNameOrdinal;
		private int?  _localizedMediaInsertMessageOrdinal;
		#endregion
	}

	/// <summary>
	/// Holds the settings for sending notification mail. SendCriteria defaults to both OnSuccess
	/// and OnError. As a flags value in an attribute it is written as space-separated member names.
	/// </summary>
	[Serializable]
	public class EmailNotificationSetup
	{
		#region Public Fields

		//Required attributes for the <EmailNotification> element.
        [XmlAttribute]
        public EmailSendCriteria SendCriteria;
        [XmlAttribute]
        public bool UseSecureConnection;
        [XmlAttribute]
        public string SmtpServerHostName;
        [XmlAttribute]
        public string ResolvedIpAddress;
        [XmlAttribute]
        public int SmtpServerPort;
        [XmlAttribute]
        public string SenderEmailAddress;

        [XmlArray]
		[XmlArrayItem("Recipient", typeof(string))]
		public List<string> Recipients;

        [XmlElement("UserAuthentication")]
        public UserAuthentication Authentication;
        
        #endregion

		#region Public Constructor(s).
		/// <summary>
        /// Creates an instance of the <c>EmailNotificationSetup</c> class.
		/// </summary>
		public EmailNotificationSetup()
		{
			//Initialize simple-type fields.
            this.SendCriteria = (EmailSendCriteria.OnSuccess | EmailSendCriteria.OnError);
            this.UseSecureConnection = false;
            this.ResolvedIpAddress = null;
            // Port 25 is the standard SMTP port. It is used when SmtpServerPort is absent from the
            // document.
            this.SmtpServerPort = 25;
            this.SenderEmailAddress = null;
			this.Recipients = null;
            this.Authentication = null;
		}
		#endregion
	}

	[Serializable]
	public class UserAuthentication
	{
        #region Public Fields

        public string Username;
        
        #endregion

        #region Public Properties.

        [XmlElement("Password")]
        public NetworkPassword UserPassword
        {
            // A null Password makes the whole Password element be left out. Every constructor
            // creates _password and this getter dereferences it, so any assignment must keep it
            // non-null.
            get { return(_password.Password == null ? null : _password); }
            set { _password = value; }
        }

	    #endregion

		#region Public Constructor(s).
		/// <summary>
		/// Creates an instance of the <c>UserAuthentication</c> class.
		/// </summary>
		public UserAuthentication()
		{
			this._password = new NetworkPassword();
            this.Username = null;
		}
		#endregion
		#region Public Constructor(s).
		/// <summary>
		/// Creates an instance of the <c>UserAuthentication</c> class.
		/// </summary>
		/// <param name="Username">User name</param>
		public UserAuthentication(string Username)
		{
			this._password = new NetworkPassword();
            this.Username = Username;
		}
		#endregion
		#region Public Constructor(s).
		/// <summary>
		/// Creates an instance of the <c>UserAuthentication</c> class.
		/// </summary>
		/// <param name="Username">User name</param>
		/// <param name="Password">Password</param>
        /// <param name="PlaintextPassword">Is Password in Plaintext</param>
		public UserAuthentication(string Username, string Password, bool PlaintextPassword)
		{
            this._password = new NetworkPassword(Password, PlaintextPassword);
            this.Username = Username;
		}
		#endregion

		#region Private Fields

		private NetworkPassword _password;
		#endregion
	}
	[Serializable]
	public class DbgSettings
	{
	    [XmlAttribute]
	    public DbgInterface Interface;
		/// <summary>
		/// The enum field is ignored by the serializer; the BaudRate string property carries it
		/// instead, so the value is dropped for non-serial interfaces.
		/// </summary>
		[XmlIgnore]
        public DbgBaudRates SerialBaudRate;
        [XmlAttribute]
        public string UsbTargetName;
        [XmlAttribute]
        public bool IgnoreUserExceptions;
	    [XmlAttribute]
	    public DbgStartPolicy StartPolicy;

	    private int? _debugPort;
	    private int? _channel;

        [XmlAttribute]
        public string DebugPort
        {
            get
            {
                if (_debugPort.HasValue)
                    return (_debugPort.ToString());
                else
                    return (null);
            }
            set { _debugPort = Int32.Parse(value); }
        }
        [XmlIgnore]
        public int SerialDebugPort
        {
            // An absent DebugPort reads as 0.
            get { return (_debugPort ?? 0); }
            set { this._debugPort = value; }
        }

	    [XmlAttribute]
		public string BaudRate
		{
			// The baud rate is written only when Interface is Serial, and it is written as the
			// enum's underlying integer. On read, Enum.Parse accepts that numeric text or a member
			// name. A number that matches no member is still stored as-is.
			get { return (this.Interface != DbgInterface.Serial ? null : ((int) this.SerialBaudRate).ToString()); }
			set { this.SerialBaudRate = (DbgBaudRates) System.Enum.Parse(typeof(DbgBaudRates), value); }
		}

        [XmlAttribute]
        public string Channel
        {
            get
            {
                if (_channel.HasValue)
                    return (_channel.ToString());
                else
                    return (null);
            }
            set { _channel = Int32.Parse(value); }
        }
        [XmlIgnore]
        public int IEEE_1394_Channel
        {
            // An absent Channel reads as 0.
            get { return (_channel ?? 0); }
            set { this._channel = value; }
        }

        #region Public Constructor(s)

        /// <summary>
        /// Initializes a new instance of the <see cref="DbgSettings"/> class.
        /// </summary>
        public DbgSettings()
        {
            //Null all Nullable<> simple-type attribute values.
            this._debugPort = null;
            this._channel = null;

            // These defaults hold when the matching attributes are absent, because XmlSerializer
            // builds the object through this constructor.
            this.Interface = DbgInterface.Serial;
            this.SerialBaudRate = DbgBaudRates.BaudRate_115200;
            this.UsbTargetName = null;
            this.IgnoreUserExceptions = false;
            this.StartPolicy = DbgStartPolicy.Active;
        }
        #endregion

    }
	[Serializable]
	public class NetworkMountInfo
	{
        #region Public Fields

        public NetworkPath Path;
        public string Username;

        #endregion

        #region Public Properties.

        [XmlElement("Password")]
        public NetworkPassword UserPassword
        {
            // A null Password makes the whole Password element be left out. Every constructor
            // creates _password and this getter dereferences it, so any assignment must keep it
            // non-null.
            get { return(_password.Password == null ? null : _password); }
            set { _password = value; }
        }

	    #endregion

		#region Public Constructor(s).
		/// <summary>
		/// Creates an instance of the <c>NetworkMountInfo</c> class.
		/// </summary>
		public NetworkMountInfo()
		{
			this._password = new NetworkPassword();
			this.Path = new NetworkPath();
			this.Username = null;
		}
		#endregion
		#region Public Constructor(s).
		/// <summary>
		/// Creates an instance of the <c>NetworkMountInfo</c> class.
		/// </summary>
		/// <param name="Path">Network Path</param>
		public NetworkMountInfo(string Path)
		{
			this._password = new NetworkPassword();
			this.Path = new NetworkPath(Path);
			this.Username = null;
		}
		#endregion
		#region Public Constructor(s).
		/// <summary>
		/// Creates an instance of the <c>NetworkMountInfo</c> class.
		/// </summary>
		/// <param name="Path">Network Path</param>
		/// <param name="Username">User name</param>
		public NetworkMountInfo(string Path, string Username)
		{
			this._password = new NetworkPassword();
            this.Path = new NetworkPath(Path);
            this.Username = Username;
		}
		#endregion
		#region Public Constructor(s).
		/// <summary>
		/// Creates an instance of the <c>NetworkMountInfo</c> class.
		/// </summary>
		/// <param name="Path">Network Path</param>
		/// <param name="Username">User name</param>
		/// <param name="Password">Password</param>
		/// <param name="PlaintextPassword">Is Password in Plaintext</param>
		public NetworkMountInfo(string Path, string Username, string Password, bool PlaintextPassword)
		{
			this._password = new NetworkPassword(Password, PlaintextPassword);
            this.Path = new NetworkPath(Path);
            this.Username = Username;
		}
		#endregion
		#region Public Constructor(s).
		/// <summary>
		/// Creates an instance of the <c>NetworkMountInfo</c> class.
		/// </summary>
		/// <param name="Path">Network Path</param>
		/// <param name="ResolvedIpAddress">Resolved IP Address</param>
		/// <param name="Username">User name</param>
        /// <param name="Password">Password</param>
        /// <param name="PlaintextPassword">Is Password in Plaintext</param>
		public NetworkMountInfo(string Path, string ResolvedIpAddress , string Username, string Password, bool PlaintextPassword)
		{
			this._password = new NetworkPassword(Password, PlaintextPassword);
            this.Path = new NetworkPath(Path, ResolvedIpAddress);
            this.Username = Username;
		}
		#endregion

		#region Private Fields

		private NetworkPassword _password;
		#endregion
	}
	/// <summary>
	/// The path is the element's text content. The resolved IP address is an optional attribute
	/// that is left out when null.
	/// </summary>
	[Serializable]
	public class NetworkPath
	{
        #region Public Fields

        //Required attributes for the <NetworkPath> element.
        [XmlText]
        public string Path;
        [XmlAttribute]
        public string ResolvedIpAddress;

	    #endregion

		#region Public Constructor(s).
		/// <summary>
		/// Creates an instance of the <c>NetworkPath</c> class.
		/// </summary>
		public NetworkPath()
		{
			this.Path = null;
            this.ResolvedIpAddress = null;
		}
		#endregion
		#region Public Constructor(s).
		/// <summary>
		/// Creates an instance of the <c>NetworkPath</c> class.
		/// </summary>
		/// <param name="Path">Network Path</param>
		public NetworkPath(string Path)
		{
            this.Path = Path;
            this.ResolvedIpAddress = null;
		}
		#endregion
		#region Public Constructor(s).
		/// <summary>
		/// Creates an instance of the <c>NetworkPath</c> class.
		/// </summary>
		/// <param name="Path">Network Path</param>
		/// <param name="ResolvedIpAddress">Resolved IP Address</param>
		public NetworkPath(string Path, string ResolvedIpAddress)
		{
            this.Path = Path;
            this.ResolvedIpAddress = ResolvedIpAddress;
		}
		#endregion
	}
	/// <summary>
	/// The password is the element's text content. PlaintextPassword is a plain bool and is always
	/// written, defaulting to false.
	/// </summary>
	[Serializable]
	public class NetworkPassword
	{
        #region Public Fields

        //Required attributes for the <NetworkPassword> element.
        [XmlText]
        public string Password;
        [XmlAttribute]
        public bool   PlaintextPassword;
        
        #endregion

		#region Public Constructor(s).
		/// <summary>
		/// Creates an instance of the <c>NetworkPassword</c> class.
		/// </summary>
		public NetworkPassword()
		{
			this.Password = null;
            this.PlaintextPassword = false;
		}
		#endregion
		#region Public Constructor(s).
		/// <summary>
		/// Creates an instance of the <c>NetworkPassword</c> class.
		/// </summary>
		/// <param name="Password">Password</param>
		/// <param name="PlaintextPassword">Plaintext Password</param>
		public NetworkPassword(string Password, bool PlaintextPassword)
		{
			this.Password = Password;
            this.PlaintextPassword = PlaintextPassword;
		}
		#endregion
	}

	/// <summary>
	/// Describes one distribution medium. MediaID is always written. The insert message can be
	/// given as literal text, as a localized ordinal, or both.
	/// </summary>
	[Serializable]
	public class	MediaInfo
	{
		#region Public Fields

		//Required attributes for the <MediaInfo> element.
		[XmlAttribute]
		public int MediaID;

		public string UniqueMediaIdentificationFile;
		public string MediaInsertMessage;

		private int?        _localizedInsertMessageOrdinal;
		[XmlAttribute]
		public string LocalizedMediaInsertMessageOrdinal
		{
			get
			{
				if(_localizedInsertMessageOrdinal.HasValue)
					return(_localizedInsertMessageOrdinal.ToString());
				else
					return(null);
			}
			set { _localizedInsertMessageOrdinal = Int32.Parse(value); }
		}
		#endregion

		#region Public Properties.
		[XmlIgnore]
		public int LocalizedInsertMediaMessageOrdinal
		{
			// An absent ordinal reads as 0.
			get { return(_localizedInsertMessageOrdinal ?? 0); }
			set { this._localizedInsertMessageOrdinal = value; }
		}
		#endregion

		#region Public Constructor(s).
		/// <summary>
		/// Creates an instance of the <c>MediaInfo</c> class.
		/// </summary>
		public MediaInfo()
		{
			this._localizedInsertMessageOrdinal = null;
			this.MediaID = 0;
			this.UniqueMediaIdentificationFile = null;
			this.MediaInsertMessage = null;
		}
		#endregion
		#region Public Constructor(s).
		/// <summary>
		/// Creates an instance of the <c>MediaInfo</c> class.
		/// </summary>
		/// <param name="MediaID">Media ID</param>
		/// <param name="UniqueMediaIdentificationFile">Unique Media Identification File</param>
		/// <param name="MediaInsertMessage">Media Insert Message</param>
		public MediaInfo(int MediaID, string UniqueMediaIdentificationFile, string MediaInsertMessage)
		{
			this._localizedInsertMessageOrdinal	= null;
			this.MediaID = MediaID;
			this.UniqueMediaIdentificationFile = UniqueMediaIdentificationFile;
			this.MediaInsertMessage = MediaInsertMessage;
		}
		#endregion
		#region Public Constructor(s).
		/// <summary>
		/// Creates an instance of the <c>MediaInfo</c> class.
		/// </summary>
		/// <param name="MediaID">Media ID</param>
		/// <param name="UniqueMediaIdentificationFile">Unique Media Identification File</param>
		/// <param name="MediaInsertMessageOrdinal">Localized Media Insert Message Resrouce Ordinal</param>
		public MediaInfo(int MediaID, string UniqueMediaIdentificationFile, int MediaInsertMessageOrdinal)
		{
			this.MediaID = MediaID;
			this.UniqueMediaIdentificationFile = UniqueMediaIdentificationFile;
			// Assigning through the property stores the ordinal, so
			// LocalizedMediaInsertMessageOrdinal is written. MediaInsertMessage stays null here.
			this.LocalizedInsertMediaMessageOrdinal = MediaInsertMessageOrdinal;
		}
		#endregion
	}
	[Serializable]
	public class	InstallFileInfo
	{
        #region Public Fields

        //Required attributes for the <InstallFileInfo> element.
        [XmlAttribute]
        public uint Sequence;
        [XmlAttribute]
        public int MediaID;

		//Optional attributes for the <InstallFileInfo> element.
        [XmlAttribute]
        public bool RecursiveCopy;

        public string        SourcePath;
        public string        DestinationPath;

        public InstallVolumes  DestinationVolume;

		#endregion
		#region Public Constructor(s).
		/// <summary>
		/// Creates an instance of the <c>InstallFileInfo</c> class.
		/// </summary>
		public InstallFileInfo()
		{
			//Initialize required attributes
            this.Sequence = 0;
            // The default is the predefined invalid id, cast to int because MediaID is an int
            // attribute. An InstallFileInfo read without a MediaID keeps this value.
            this.MediaID = (int)PredefinedMediaID.INVALID_MEDIA_ID;

			//Initialize optional attributes
            this.RecursiveCopy = false;

			//Initialized required elements
            this.SourcePath = null;
            this.DestinationPath = null;
            // LiteralPath is the default when DestinationVolume is absent.
            this.DestinationVolume = InstallVolumes.LiteralPath;
		}
		#endregion
	}
	[Serializable]
	public class RecoverySetupInfo
	{
		#region Public Field(s)

		//Required Elements for the <RecoverySetupInfo> element.
        [XmlAttribute]
        public string RecoveryRootDirectory;

        [XmlArray]
        [XmlArrayItem("RecoverySetupFileCopy", typeof(RecoverySetupFileCopy))]
        public List<RecoverySetupFileCopy> RecoveryFiles;
		#endregion

		#region Public Constructor(s).
		/// <summary>
		/// Creates an instance of the <c>RecoverySetupInfo</c> class.
		/// </summary>
		public RecoverySetupInfo()
		{
			//Initialized required fields.
            this.RecoveryRootDirectory = null;
            // The list starts empty rather than null, so a RecoveryFiles wrapper element is always
            // written. On read, XmlSerializer adds the items to this list.
            this.RecoveryFiles = new List<RecoverySetupFileCopy>();
		}
		#endregion
		#region Public Constructor(s).
		/// <summary>
		/// Creates an instance of the <c>RecoverySetupInfo</c> class.
		/// </summary>
		/// <param name="RecoveryRootDirectory">RecoveryRootDirectory path</param>
		public RecoverySetupInfo(string RecoveryRootDirectory)
		{
			//Initialized required fields.
            this.RecoveryRootDirectory = RecoveryRootDirectory;
            // The list starts empty, as in the parameterless constructor.
            this.RecoveryFiles = new List<RecoverySetupFileCopy>();
		}
		#endregion
	}
	/// <summary>
	/// Describes one file or directory that is copied. RecursiveCopy is always written and defaults
	/// to false.
	/// </summary>
	[Serializable]
	public class RecoverySetupFileCopy
	{
		#region Public Field(s)

		//Optional attributes for the <RecoverySetupFileCopy> element.
        [XmlAttribute]
        public bool RecursiveCopy;

        public string SourcePath;
		#endregion

		#region Public Constructor(s).
		/// <summary>
		/// Creates an instance of the <c>RecoverySetupFileCopy</c> class.
		/// </summary>
		public RecoverySetupFileCopy()
		{
			//Initialize optional attributes
            this.RecursiveCopy = false;

			//Initializedr required elements
            this.SourcePath = null;
		}
		#endregion
		#region Public Constructor(s).
		/// <summary>
		/// Creates an instance of the <c>RecoverySetupFileCopy</c> class.
		/// </summary>
		/// <param name="RecursiveCopy">recursively copy all content source directory</param>
		/// <param name="SourcePath">firmware source file path</param>
		public RecoverySetupFileCopy(bool    RecursiveCopy,
									string  SourcePath)
		{
			this.RecursiveCopy = RecursiveCopy;
            this.SourcePath = SourcePath;
		}
		#endregion
	}
}
