/*
 * Steps through an XmlNodeList by position for non-generic enumeration, keeping one index that
 * starts at -1, before the first node, which MoveNext advances and Reset rewinds.
 */
using System.Collections;
using System.Configuration;
using System.Web;
using System.Xml;

namespace Normero.Platform.Configuration
{
	/// <summary>
	/// <p> Enumerates a list of configuration XML nodes. </p>
	/// </summary>
	public class ConfigurationNodeEnumerator : System.Collections.IEnumerator
	{
		private XmlNodeList _nodes;
		private int _currentIndex;

		internal ConfigurationNodeEnumerator(XmlNodeList nodes)
		{
			this._nodes = nodes;
			this._currentIndex = -1;
		}

		bool System.Collections.IEnumerator.MoveNext() 
		{
			// Advances only while a later node exists, so an empty list returns false on the first
			// call.
			if (_currentIndex < _nodes.Count - 1)
			{
				_currentIndex++;
				return true;
			}			
			return false;
		}
		object System.Collections.IEnumerator.Current
		{
			get
			{
				return(_nodes[_currentIndex]);
			}
		}

		void System.Collections.IEnumerator.Reset()
		{
			_currentIndex = -1;
		}
	}
}
