namespace ELVENO.NorviRa.Fiery.Install.Example
{
	using System;
	using System.IO;
	using System.Xml;
	using System.Xml.Serialization;
	using ELVENO.NorviRa.Fiery.XmlSerialization;

	/// <summary>
	/// Reads an installer document file into its class and writes it back to standard output.
	/// </summary>
	public static class Program
	{
		#region Private Fields

		//One instance of each document class, to match a file's root element against.
		private static readonly IElvenoXml[] Documents = { new SystemSetup(), new SubsystemSetup(), new RecoveryActionStatus() };

		#endregion

		#region Public Methods.

		/// <summary>
		/// Reads the document at the path given as the one argument and writes it back.
		/// </summary>
		/// <param name="args">The path of an XML document.</param>
		/// <returns>0 when the document was read and written, else 1.</returns>
		public static int Main(string[] args)
		{
			if (args.Length != 1)
			{
				Console.Error.WriteLine("usage: Example <SystemSetup, SubsystemSetup or RecoveryActionStatus XML file>");
				return (1);
			}
			try
			{
				using (XmlReader reader = XmlReader.Create(args[0]))
				{
					// MoveToContent skips the declaration, comments and whitespace, so LocalName
					// and NamespaceURI below are those of the root element.
					reader.MoveToContent();
					// Both the local name and the namespace must match, so a root with a known
					// name in another namespace is refused.
					IElvenoXml document = Array.Find(Documents, d => d.XmlSchemaStartElementName == reader.LocalName && d.XmlSchemaNameSpace == reader.NamespaceURI);
					if (document == null)
					{
						Console.Error.WriteLine($"{args[0]}: root element {{{reader.NamespaceURI}}}{reader.LocalName} is not a SystemSetup, SubsystemSetup or RecoveryActionStatus document");
						return (1);
					}
					XmlSerializer serializer = new XmlSerializer(document.GetType());
					// Deserialize starts at the root the reader already stands on.
					serializer.Serialize(Console.Out, serializer.Deserialize(reader));
				}
			}
			catch (InvalidOperationException e)
			{
				// XmlSerializer wraps bad content in an InvalidOperationException, and the inner
				// exception holds the detail.
				Console.Error.WriteLine($"{args[0]}: {e.Message} {e.InnerException?.Message}");
				return (1);
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is XmlException)
			{
				// A missing file or directory is an IOException, and a badly formed file throws
				// XmlException.
				Console.Error.WriteLine($"{args[0]}: {e.Message}");
				return (1);
			}
			// Serialize does not end its output with a newline.
			Console.WriteLine();
			return (0);
		}

		#endregion
	}
}
