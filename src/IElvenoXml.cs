namespace ELVENO.NorviRa.Fiery.XmlSerialization
{
	/// <summary>
	/// An ELVENO XML serialization document: names the schema namespace and start element of its XML root.
	/// </summary>
	public interface IElvenoXml
	{
		#region Public Properties.

		/// <summary>
		/// Gets the XML schema namespace.
		/// </summary>
		/// <value>
		/// The XML schema namespace.
		/// </value>
		string XmlSchemaNameSpace { get; }

		/// <summary>
		/// Gets the name of the XML serialization object start element.
		/// </summary>
		/// <value>
		/// XML serialization object start element name.
		/// </value>
		string XmlSchemaStartElementName { get; }

		#endregion
	}
}
