using System;
using System.IO;
using System.Xml;
using System.Security.Cryptography;
using Normero.Platform.Collections;
using Normero.Platform.Xml;

namespace Normero.Platform.Configuration
{
	/// <summary>
	/// Represents a configuratio node.
	/// </summary>
	public class ConfigurationNode : XmlNodeBase
	{
		private const string NAME_ATTRIBUTE		= "name";
		private const string TYPE_ATTRIBUTE		= "type";

		private ConfigurationNodeCollection _nodes;
		private string		_name;

		/// <summary>
		/// Initializes a new instance of ConfigurationNode.
		/// </summary>
		/// <param name="node">The XML element this node wraps.</param>
		public ConfigurationNode(XmlElement node) : base(node)
		{
			// The base constructor has already run with the null element by the time this check is
			// reached.
			if(node == null)
				throw new ArgumentNullException("node", "The XmlElement for the configuration node was not specified.");

			//	If there exists a name attribute, use that value for the name of the node.
			if(node.HasAttribute(NAME_ATTRIBUTE))
				_name = GetString(NAME_ATTRIBUTE, String.Empty);
			else
				_name = ElementName;

			_nodes = new ConfigurationNodeCollection();

			// Builds the whole subtree eagerly; text and comment children are skipped, only
			// elements become nodes.
			if(node.HasChildNodes)
			{
				foreach(XmlNode childNode in node.ChildNodes)
				{
					if(childNode is XmlElement)
					{
						ConfigurationNode newNode = new ConfigurationNode((XmlElement)childNode);
						_nodes.Add(newNode);
					}
				}
			}
		}

		/// <summary>
		/// Adds a new child node
		/// </summary>
		/// <param name="name">The name of the child node.</param>
		public ConfigurationNode AddChildNode(string name)
		{
			// The new element is added to the XML and the wrapper list together so both stay in
			// step.
			XmlElement childElement = base.AddChildElement(name);
			ConfigurationNode childNode = new ConfigurationNode(childElement);

			this.Nodes.Add(childNode);
			return childNode;
		}

		/// <summary>
		/// Gets the parent of this node
		/// </summary>
		public ConfigurationNode Parent
		{
			get
			{
				// Stops below the document element, so the root element never appears as a parent
				// or in a path.
				if(this.XmlElement.ParentNode is XmlElement && !(this.XmlElement.ParentNode.ParentNode is XmlDocument))
					return new ConfigurationNode((XmlElement)this.XmlElement.ParentNode);
				else
					return null;
			}
		}

		/// <summary>
		/// Gets the path to this node
		/// </summary>
		public string Path
		{
			get
			{
				ConfigurationNode node = this;
				string path = string.Empty;

				while(node != null)
				{
					// Builds from leaf upward, e.g. child "b" under "a" gives "a\b\" with a
					// trailing separator.
					path = path.Insert(0, node.Name + "\\");
					node = node.Parent;
				}

				return path;
			}
		}

		public ConfigurationNodeCollection SelectNodes(string xpath)
		{
			ConfigurationNodeCollection nodes = new ConfigurationNodeCollection();
			XmlNodeList xmlNodes = this.XmlElement.SelectNodes(xpath);

			// The xpath must select elements only; an attribute or text match fails the cast.
			foreach(XmlElement xmlNode in xmlNodes)
			{
				nodes.Add(new ConfigurationNode(xmlNode));
			}

			return nodes;
		}

		/// <summary>
		/// Gets the Type for the callback
		/// </summary>
		/// <returns>The actual type of the callback class or null if no type information was declared.</returns>
		public Type GetType()
		{
			// Hides object.GetType; calls through an object reference still get the runtime type.
			return GetType(TYPE_ATTRIBUTE);
		}

		/// <summary>
		/// Gets the name of the node.
		/// </summary>
		public string Name
		{
			get { return _name; }
		}

		/// <summary>
		/// Gets the nodes that are children of this node.
		/// </summary>
		public ConfigurationNodeCollection Nodes
		{
			get { return _nodes; }
		}
	}
}
