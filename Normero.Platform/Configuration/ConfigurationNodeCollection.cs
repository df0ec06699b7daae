using System.Collections;

namespace Normero.Platform.Configuration
{
	/// <summary>
	/// The child nodes of a configuration node, in document order, reached by index or by name.
	/// </summary>
	public class ConfigurationNodeCollection : IEnumerable
	{
		private ArrayList _list;

		public ConfigurationNodeCollection()
		{
			_list = new ArrayList();
		}

		public int Count
		{
			get { return _list.Count; }
		}

		public ConfigurationNode this[int index]
		{
			get { return (ConfigurationNode)_list[index]; }
		}

		/// <summary>
		/// Returns the first node of that name, or null.
		/// </summary>
		public ConfigurationNode this[string name]
		{
			get
			{
				foreach (ConfigurationNode node in _list)
				{
					if (node.Name == name)
						return node;
				}
				return null;
			}
		}

		public void Add(ConfigurationNode node)
		{
			_list.Add(node);
		}

		public bool Contains(string name)
		{
			return this[name] != null;
		}

		public IEnumerator GetEnumerator()
		{
			return _list.GetEnumerator();
		}
	}
}
