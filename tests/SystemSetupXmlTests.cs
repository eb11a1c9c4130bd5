/*
 * Tests the installer's document classes by writing them with XmlSerializer and reading them back,
 * the same way a caller would, then comparing the values that come back. RoundTrip joins Write and
 * Read and also checks that the serialized root element matches the name and namespace the
 * document reports through IElvenoXml. That is the same pair the example program uses to pick a
 * document class for a file. Other tests check the XML text itself: values that are left out when
 * unset, command lines stored as base64, and the baud rate attribute. The last tests check that a
 * bad value, an unreadable file or a missing file is refused.
 */
namespace ELVENO.NorviRa.Fiery.Install.Tests
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Xml.Linq;
	using System.Xml.Serialization;
	using ELVENO.NorviRa.Fiery.XmlSerialization;
	using Xunit;

	/// <summary>
	/// Reads and writes the installer's documents through XmlSerializer, as a caller does.
	/// </summary>
	public class SystemSetupXmlTests
	{
		#region Private Helpers

		/// <summary>
		/// Writes a document with XmlSerializer.
		/// </summary>
		private static string Write<T>(T document)
		{
			// Writing to a string keeps each test in memory, so the text can be searched with
			// Contains and DoesNotContain or passed straight to Read.
			StringWriter writer = new StringWriter();
			new XmlSerializer(typeof(T)).Serialize(writer, document);
			return (writer.ToString());
		}

		/// <summary>
		/// Reads a document with XmlSerializer.
		/// </summary>
		private static T Read<T>(string xml)
		{
			// XmlSerializer reports bad content as InvalidOperationException.
			// ADocumentWithABadValueIsRefused depends on that.
			return ((T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml)));
		}

		/// <summary>
		/// Writes a document, checks that its root is the one its IElvenoXml names, and reads it back.
		/// </summary>
		private static T RoundTrip<T>(T document) where T : IElvenoXml
		{
			string xml = Write(document);
			// The root is parsed separately from Read, so a wrong element name or namespace fails
			// here with a clear assertion rather than as a deserialization error.
			XName root = XDocument.Parse(xml).Root.Name;
			Assert.Equal(document.XmlSchemaStartElementName, root.LocalName);
			Assert.Equal(document.XmlSchemaNameSpace, root.NamespaceName);
			return (Read<T>(xml));
		}

		#endregion

		#region Documents Written and Read Back

		[Fact]
		public void SystemSetupWithItsWholeTreeIsWrittenAndReadBack()
		{
			SystemSetup setup = new SystemSetup();
			setup.SystemSetupName = "Factory";
			setup.WinDbgSettings = new DbgSettings();
			setup.WinDbgSettings.SerialDebugPort = 2;
			setup.EmailNotification = new EmailNotificationSetup();
			setup.EmailNotification.SmtpServerHostName = "mail.local";
			setup.EmailNotification.Recipients = new List<string> { "admin@example.test" };
			setup.EmailNotification.Authentication = new UserAuthentication("mailer", "secret", true);
			// setup.Subsystem is used without being assigned, so a new SystemSetup must already
			// hold a SubsystemSetup.
			setup.Subsystem.Subsystems = new List<SubsystemInfo> { new SubsystemInfo(1, true, false, SystemInstallPhases.WindowsPE | SystemInstallPhases.Windows, "Primary.xml", "Secondary.xml", "Insert disk") };
			setup.NetworkMount = new NetworkMountInfo(@"\\server\share", "installer", "pass", false);
			setup.AvailableLanguages = new List<string> { "en-US", "de-DE" };
			setup.SubsystemExclude = new List<string> { "Excluded.xml" };
			setup.PreInstallSystemVerifierTasks = new List<ExternalTaskInfo> { new ExternalTaskInfo("verify.exe /check", 2, @"\tools", 3, 0, ExternalTaskType.Asynchronous) };
			setup.ExternalLanguageSetupTaskString = "lang.exe /select";

			// Apart from the field checks below, RoundTrip has already asserted that the root is
			// SystemSetup in its own namespace.
			SystemSetup read = RoundTrip(setup);

			Assert.Equal("Factory", read.SystemSetupName);
			Assert.Equal(2, read.WinDbgSettings.SerialDebugPort);
			// StartPolicy is never set on the written object, so this expects Active to come back
			// without being assigned.
			Assert.Equal(DbgStartPolicy.Active, read.WinDbgSettings.StartPolicy);
			Assert.Equal("mail.local", read.EmailNotification.SmtpServerHostName);
			Assert.Equal(new List<string> { "admin@example.test" }, read.EmailNotification.Recipients);
			Assert.Equal("mailer", read.EmailNotification.Authentication.Username);
			Assert.Equal("secret", read.EmailNotification.Authentication.UserPassword.Password);
			Assert.True(read.EmailNotification.Authentication.UserPassword.PlaintextPassword);
			SubsystemInfo subsystem = Assert.Single(read.Subsystem.Subsystems);
			Assert.True(subsystem.Optional);
			Assert.Equal(SystemInstallPhases.WindowsPE | SystemInstallPhases.Windows, subsystem.SubsystemInstallActionPhases);
			Assert.Equal("Secondary.xml", subsystem.SecondarySubsystemXmlName);
			Assert.Equal(@"\\server\share", read.NetworkMount.Path.Path);
			Assert.Equal("pass", read.NetworkMount.UserPassword.Password);
			Assert.Equal(new List<string> { "en-US", "de-DE" }, read.AvailableLanguages);
			Assert.Equal(new List<string> { "Excluded.xml" }, read.SubsystemExclude);
			ExternalTaskInfo task = Assert.Single(read.PreInstallSystemVerifierTasks);
			Assert.Equal("verify.exe /check", task.CommandLineString);
			Assert.Equal(ExternalTaskType.Asynchronous, task.TaskType);
			Assert.Equal("lang.exe /select", read.ExternalLanguageSetupTaskString);
		}

		[Fact]
		public void SubsystemSetupIsWrittenAndReadBackOnItsOwn()
		{
			SubsystemSetup setup = new SubsystemSetup();
			// The 5 and 6 passed here are expected to come back as the two localized ordinals
			// asserted below.
			setup.Subsystems = new List<SubsystemInfo> { new SubsystemInfo(2, false, true, SystemInstallPhases.Recovery, "Sub.xml", null, 5, 6) };
			setup.DistributionMedia = new List<MediaInfo> { new MediaInfo(3, "disk3.id", 7) };
			setup.RecoverySetup = new RecoverySetupInfo(@"C:\Recovery");
			// RecoveryFiles is added to without being assigned, so the RecoverySetupInfo
			// constructor must create the list.
			setup.RecoverySetup.RecoveryFiles.Add(new RecoverySetupFileCopy(true, @"D:\Firmware"));
			setup.WinPESettings = new InstallSettings();
			setup.WinPESettings.ExternalTasks = new List<ExternalTaskInfo> { new ExternalTaskInfo("setup.exe /quiet", 1, @"\") };
			InstallFileInfo file = new InstallFileInfo();
			file.SourcePath = @"\drivers";
			file.DestinationVolume = InstallVolumes.Windows;
			setup.WinPESettings.InstallFiles = new List<InstallFileInfo> { file };
			// SlideShow is a command line like ExternalTasks, so it also goes through the encoding
			// checked in CommandLinesStandBase64EncodedInTheXmlText.
			setup.WinPESettings.SlideShow = new SlideShowInfo("slides.exe /loop", SlideShowEndType.Event, 1, @"\show");

			SubsystemSetup read = RoundTrip(setup);

			SubsystemInfo subsystem = Assert.Single(read.Subsystems);
			Assert.True(subsystem.RecoveryEnabledSubsystem);
			Assert.Equal(5, subsystem.SubsystemLocalizedNameOrdinal);
			Assert.Equal(6, subsystem.LocalizedInsertMediaMessageOrdinal);
			MediaInfo media = Assert.Single(read.DistributionMedia);
			Assert.Equal(3, media.MediaID);
			Assert.Equal(7, media.LocalizedInsertMediaMessageOrdinal);
			Assert.Equal(@"C:\Recovery", read.RecoverySetup.RecoveryRootDirectory);
			Assert.Equal(@"D:\Firmware", Assert.Single(read.RecoverySetup.RecoveryFiles).SourcePath);
			Assert.Equal("setup.exe /quiet", Assert.Single(read.WinPESettings.ExternalTasks).CommandLineString);
			Assert.Equal(InstallVolumes.Windows, Assert.Single(read.WinPESettings.InstallFiles).DestinationVolume);
			Assert.Equal("slides.exe /loop", read.WinPESettings.SlideShow.CommandLineString);
			Assert.Equal(SlideShowEndType.Event, read.WinPESettings.SlideShow.SlideShowEndMethod);
		}

		[Fact]
		public void RecoveryActionStatusIsWrittenAndReadBack()
		{
			// The action type and the false request flag are set through the constructor, and the
			// other two values are set afterwards. The test checks both ways of setting values.
			RecoveryActionStatus status = new RecoveryActionStatus(RecoveryActionType.InstallFactoryImage, false);
			status.ProcessingState = RecoveryActionProcessingState.Failed;
			status.ElvenoStatusCode = 42;

			RecoveryActionStatus read = RoundTrip(status);

			Assert.Equal(RecoveryActionType.InstallFactoryImage, read.RecoveryAction);
			Assert.False(read.LocalRequest);
			Assert.Equal(RecoveryActionProcessingState.Failed, read.ProcessingState);
			Assert.Equal(42, read.ElvenoStatusCode);
		}

		#endregion

		#region Values, Encodings and Errors

		[Fact]
		public void UnsetOptionalValuesAreLeftOutAndReadBackAsDefaults()
		{
			SystemSetup setup = new SystemSetup();
			setup.NetworkMount = new NetworkMountInfo(@"\\server\share", "installer");
			setup.Subsystem.WinPESettings = new InstallSettings();
			string setupXml = Write(setup);
			// SelectedDriveConfigIndex and CurrentExternalTaskIndex must be absent when unset, and
			// so must Password, because the NetworkMountInfo was built with only a path and a user
			// name.
			Assert.DoesNotContain("SelectedDriveConfigIndex", setupXml);
			Assert.DoesNotContain("CurrentExternalTaskIndex", setupXml);
			Assert.DoesNotContain("Password", setupXml);
			SystemSetup readSetup = Read<SystemSetup>(setupXml);
			// A missing SelectedDriveConfigIndex is read back as -1, not 0, so -1 is the value
			// that means unset.
			Assert.Equal(-1, readSetup.SelectedDriveConfigIndex);
			Assert.Null(readSetup.NetworkMount.UserPassword);

			string statusXml = Write(new RecoveryActionStatus());
			Assert.DoesNotContain("ElvenoStatusCode", statusXml);
			// The reverse case: an unset ElvenoStatusCode is left out, and reading it back gives
			// 0.
			Assert.Equal(0, Read<RecoveryActionStatus>(statusXml).ElvenoStatusCode);
		}

		[Fact]
		public void CommandLinesStandBase64EncodedInTheXmlText()
		{
			// WinPESettings takes its own namespace inside the SystemSetup namespace. The text of
			// each command line is base64, and one value is split by a newline, which reading must
			// accept.
			string xml =
				"<SystemSetup xmlns=\"http://schemas.example/Fiery/SystemSetup\">" +
				"<Subsystem><WinPESettings xmlns=\"http://schemas.example/Fiery/SubsystemSetup\">" +
				"<ExternalTasks><ExternalTaskInfo>c2V0dXAuZXhl\nIC9xdWlldA==</ExternalTaskInfo></ExternalTasks>" +
				"<SlideShow>c2xpZGVzLmV4ZSAvbG9vcA==</SlideShow>" +
				"</WinPESettings></Subsystem>" +
				"<ExternalLanguageSetupTask>bGFuZy5leGUgL3NlbGVjdA==</ExternalLanguageSetupTask>" +
				"</SystemSetup>";

			SystemSetup read = Read<SystemSetup>(xml);

			Assert.Equal("setup.exe /quiet", Assert.Single(read.Subsystem.WinPESettings.ExternalTasks).CommandLineString);
			Assert.Equal("slides.exe /loop", read.Subsystem.WinPESettings.SlideShow.CommandLineString);
			Assert.Equal("lang.exe /select", read.ExternalLanguageSetupTaskString);
			// After reading, writing the document again must produce the same base64 text in one
			// piece between the tags.
			Assert.Contains(">c2xpZGVzLmV4ZSAvbG9vcA==<", Write(read));
		}

		[Fact]
		public void BaudRateIsWrittenOnlyForTheSerialInterfaceAndReadAsANumber()
		{
			SystemSetup setup = new SystemSetup();
			setup.WinDbgSettings = new DbgSettings();
			setup.WinDbgSettings.Interface = DbgInterface.USB;
			// With the USB interface, no BaudRate attribute may be written at all.
			Assert.DoesNotContain("BaudRate", Write(setup));

			// With the Serial interface, the attribute value 57600 must map to the matching
			// DbgBaudRates member.
			SystemSetup read = Read<SystemSetup>("<SystemSetup xmlns=\"http://schemas.example/Fiery/SystemSetup\"><WinDbgSettings Interface=\"Serial\" BaudRate=\"57600\" /></SystemSetup>");
			Assert.Equal(DbgBaudRates.BaudRate_57600, read.WinDbgSettings.SerialBaudRate);
			// When written back, the enum member appears as its number, not as its member name.
			Assert.Contains("BaudRate=\"57600\"", Write(read));
		}

		[Fact]
		public void ADocumentWithABadValueIsRefused()
		{
			// maybe is not a valid XML boolean, so the serializer refuses the whole document and
			// does not fall back to a default value.
			Assert.Throws<InvalidOperationException>(() => Read<SystemSetup>("<SystemSetup EnduranceTesting=\"maybe\" xmlns=\"http://schemas.example/Fiery/SystemSetup\" />"));
		}

		[Fact]
		public void TheExampleRefusesAMissingOrBadlyFormedFile()
		{
			string badlyFormed = Path.GetTempFileName();
			File.WriteAllText(badlyFormed, "junk<");
			// The path's directory does not exist. The resulting IOException is caught by Main,
			// which returns 1 and does not throw.
			Assert.Equal(1, Example.Program.Main(new[] { Path.Combine(Path.GetTempPath(), "missing", "SystemSetup.xml") }));
			// junk< is not well-formed XML, so MoveToContent raises an XmlException, and Main
			// returns 1 for that too.
			Assert.Equal(1, Example.Program.Main(new[] { badlyFormed }));
			File.Delete(badlyFormed);
		}

		#endregion
	}
}
