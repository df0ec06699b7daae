using System.Collections.Generic;
using System.IO;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Templating;
using Xunit;

namespace PhotoFinale.Tests.Templating
{
	public class ProjectCategoryTests
	{
		/// <summary>
		/// Job: the project categories of categories.xml, as the Create panel loads them, each with
		/// the templates of its folder; every kind the Create dialog offers has its category (the
		/// dialog's number is the category's Id) and a template that loads.
		/// </summary>
		[Fact]
		public void CategoriesListTheirTemplates()
		{
			Dictionary<string, List<Template>> templates = new Dictionary<string, List<Template>>();
			Categories categories = new Categories();
			categories.CategoryLoaded += delegate(CategoryInfo category, System.Xml.XmlNode node)
			{
				List<Template> list = new List<Template>();
				foreach (string file in Directory.GetFiles(Path.Combine(ProjectsDirectory, category.Path), "*.xml"))
				{
					using (TemplateView view = new TemplateView())
					{
						view.LoadTemplate(file);
						Assert.Equal(Path.GetFileNameWithoutExtension(file).Split('_')[0], view.Template.Name);
						list.Add(view.Template);
					}
				}
				templates[category.Name] = list;
			};
			categories.Load(Path.Combine(ProjectsDirectory, "categories.xml"), false);

			string[] kinds = { "Greeting Cards", "Certificates", "Magazines", "Borders", "Frames", "Album Pages", "Calendars" };
			Assert.Equal(kinds.Length, categories.Roots.Count);
			for (int id = 1; id <= kinds.Length; id++)
			{
				CategoryInfo category = categories.Find(id);
				Assert.Equal(kinds[id - 1], category.Name);
				Assert.Single(templates[category.Name]);
			}
			Assert.Equal(12, templates["Calendars"][0].Page.Count);
		}

		private static string ProjectsDirectory
		{
			get
			{
				return TemplateViewTests.ProjectsDirectory;
			}
		}
	}
}
