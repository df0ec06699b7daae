using System;
using System.Net;

using Normero.Lab.Entity;
using Normero.PhotoFinale.Order;
using Normero.PhotoFinale.Templating;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale
{
	/// <summary>
	/// A project the Create panel lists: a template file of the projects folder, a template of the
	/// dealer's definition, or a template published at an address (its name after the address;
	/// the file is the name with ".xml"). Name and Description are what the list shows.
	/// </summary>
	public class ProjectInfo
	{
		public string Name;
		public string Description;

		private string _location;
		private TemplateDataSet.TemplateRow _template;

		/// <summary>
		/// A template file, or the address of a published template.
		/// </summary>
		public ProjectInfo(string location)
		{
			_location = location;
		}

		/// <summary>
		/// A template of the dealer's definition.
		/// </summary>
		public ProjectInfo(TemplateDataSet.TemplateRow template)
		{
			_template = template;
		}

		/// <summary>
		/// Shows the project's template in the view, its photos loaded at the size given.
		/// </summary>
		public void LoadControl(TemplateView templateView, POSHelper posHelper, PhotoSize photoSize)
		{
			templateView.PhotoSize = photoSize;
			if (_template != null)
			{
				templateView.FromString(_template.Definition);
			}
			else if (_location.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || _location.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
			{
				using (WebClient client = new WebClient())
				{
					templateView.FromString(client.DownloadString(_location + ".xml"));
				}
			}
			else
			{
				templateView.LoadTemplate(_location);
			}
		}
	}
}
