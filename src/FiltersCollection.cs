/*
 * Keeps the user's filters in a dictionary keyed by filter id and serializes them to XML as a
 * plain List<Filter>. WriteXml copies the dictionary's values into a list and writes it. ReadXml
 * clears the dictionary, steps past the wrapper element, reads the list back and re-keys each
 * filter by its id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;

namespace TaskPoolTray
{
	/// <summary>
	/// Collection that represents all user`s filters
	/// </summary>
	[Serializable]
	public class FiltersCollection : IXmlSerializable
	{
		[NonSerialized]
		private Dictionary<String, Filter> items;

		public FiltersCollection()
		{
			items = new Dictionary<string, Filter>();
		}

		public Dictionary<string, Filter> Items
		{
			get { return items; }
		}

		/// <summary>
		/// Implemented since IXmlSerializable is implemented
		/// </summary>
		public XmlSchema GetSchema()
		{
			return null;
		}

		public void ReadXml(System.Xml.XmlReader reader)
		{
			items.Clear();
			XmlSerializer ser = new XmlSerializer(typeof(List<Filter>));
			// Moves the reader past this collection's own start element, so the list serializer
			// begins at its own root element.
			reader.Read();
			List<Filter> filters = (List<Filter>)ser.Deserialize(reader);
			foreach (Filter f in filters)
			{
				// Dictionary.Add throws on a repeated id, so two filters with the same id in the
				// XML stop the read partway, after earlier filters were added.
				items.Add(f.id, f);
			}
		}

		public void WriteXml(System.Xml.XmlWriter writer)
		{
			List<Filter> filters = new List<Filter>(items.Count);
			foreach (string key in items.Keys)
			{
				filters.Add(items[key]);
			}
			XmlSerializer ser = new XmlSerializer(typeof(List<Filter>));
			ser.Serialize(writer, filters);
		}
	}
}
