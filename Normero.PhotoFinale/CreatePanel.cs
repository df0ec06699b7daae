/*
 * Lets the user pick a project template from a category tree, fill it with photos and text, and
 * save the finished page as a JPEG in the photo archive. The constructor loads categories from a
 * local categories.xml or from the built-in LimitedTemplates list. As each category loads,
 * categories_CategoryLoaded stores a List<ProjectInfo> in category.Tag. PopulateCategoryTree then
 * links each tree node to its category through node.Tag, and each category back to its node
 * through Tag2. Choosing a node lists the projects of that category and of every category beneath
 * it, and choosing a project loads it into the shared TemplateView. Save renders that view to a
 * file and raises ProjectSaved; Cancel raises ProjectCancelled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Normero.Lab.Entity;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Order;
using Normero.PhotoFinale.Templating;
using Normero.PhotoFinale.Utility;
using Normero.Platform;
using SharpLibrary.WinControls;

namespace Normero.PhotoFinale
{
	public class CreatePanel : UserControl
	{
    #region Delegates

    public delegate void ProjectSavedEventHandler();
    public delegate void ProjectCancelledEventHandler();

    #endregion

    #region Fields

    /// <summary>
    /// Built-in category list, used unless the brand account matches one of the two values checked
    /// in the constructor. Each child category has a RemoteProjectList with a url attribute, so its
    /// projects become url-plus-name entries instead of template lookups through the POS helper.
    /// </summary>
    protected const string LimitedTemplates = "<?xml version='1.0'?><CategoryList xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns='http://www.normero.com/category'>" +
      "  <Name>ListName</Name>  <Category>    \t<Name>Album Pages</Name>\t<Path>Album Pages</Path>\t<Id>6</Id>  \t<Category>    \t\t<Name>Baby</Name>\t\t<Path>Album Pages\\Baby</Path>\t\t<RemoteProjectList url='http://update.template-server.example/update/LimitedTemplates/'>Baby Boy Scrapbook_8x10_Portrait,Baby Girl Scrapbook_8x10_Portrait</RemoteProjectList>\t</Category>" +
      " \t<Category>    \t\t<Name>Other</Name>\t\t<Path>Album Pages\\Other</Path>\t\t<RemoteProjectList url='http://update.template-server.example/update/LimitedTemplates/'>Leaf scrapbook page_8x10_Portrait,Ocean scrapbook page_8x10_Portrait</RemoteProjectList>\t</Category>" +
      "  </Category></CategoryList>";

	  private System.Windows.Forms.Label printLongLabel;
	  private PictureBox pictureBox1;
	  private System.Windows.Forms.Label panelLabel;
	  private TextEntryList textList;
	  private MultilineListBox projectList;
	  private TemplateView _templateView;
	  private PhotoInfo _photoInfo;
	  private Normero.PhotoFinale.Controls.TransparentButton save;
	  private Normero.PhotoFinale.Controls.TransparentButton cancel;
	  /// <summary>
	  /// Shared by remote template lookups in categories_CategoryLoaded and by
	  /// ProjectInfo.LoadControl when a project is loaded.
	  /// </summary>
	  private POSHelper _posHelper;
	  private Categories _categories;
	  private global::SharpLibrary.WinControls.PopupControl popup;
	  private ButtonTextBox buttonTextBox;
	  private ButtonEx showPopup;
	  private TreeViewEx categoryTreeView;
	  private System.Windows.Forms.Label categoriesLabel;
	  private System.Windows.Forms.Label projectsLabel;
	  /// <summary>
	  /// Copied from the save dialog only after the user confirms a save; it keeps its old value on
	  /// cancel or failure.
	  /// </summary>
	  public ProjectAction ProjectAction;
    #endregion

    #region Events

    private ProjectSavedEventHandler projectSaved;
    public event ProjectSavedEventHandler ProjectSaved
    {
      add
      {
        projectSaved += value;
      }
      remove
      {
        projectSaved -= value;
      }
    }

    private ProjectCancelledEventHandler projectCancelled;
    public event ProjectCancelledEventHandler ProjectCancelled
    {
      add
      {
        projectCancelled += value;
      }
      remove
      {
        projectCancelled -= value;
      }
    }

	#endregion

	  public CreatePanel(TemplateView templateView, SpecialProjectCategory specialProjectCategory)
		{
			InitializeComponent();
			Dock = DockStyle.Fill;
		  _templateView = templateView;
		  _posHelper = new POSHelper(App.Data.Brand.PFLabDealer);
		  _categories = new Categories();
      // Subscribed before Load or LoadXml so the handler runs for the categories as they load, and
      // every category has its project list in Tag before the tree and list code cast it.
      _categories.CategoryLoaded += new Categories.CategoryLoadedEventHandler(categories_CategoryLoaded);
      if (App.Data.Brand.AccountName == "9998" || App.Data.Brand.AccountName == "1111")
      {
        _categories.Load(App.Data.ProjectsDataDirectory + "categories.xml", false);
      }
      else
      {
        _categories.LoadXml(LimitedTemplates);
      }
		  _posHelper.TraceRemoteTemplates();
      PopulateCategoryTree();

      //Select special categories
      CategoryInfo category = _categories.Find((int)specialProjectCategory);
      if (category != null)
      {
        // Tag2 is set only in PopulateCategoryTreeItem, so this lookup depends on
        // PopulateCategoryTree having run first.
        System.Windows.Forms.TreeNode parentNode = (System.Windows.Forms.TreeNode)category.Tag2;
        categoryTreeView.SelectedNode = parentNode;
        showPopup.PerformClick();
        popup.HidePopup();
      }
    }

    void categories_CategoryLoaded(CategoryInfo category, System.Xml.XmlNode xmlCategoryNode)
    {
      try
      {
        bool localProjects;
        List<ProjectInfo> projectInfoList = new List<ProjectInfo>();
        // The list is attached before any work that can throw, so a failing category still has a
        // list, possibly partial or empty.
        category.Tag = projectInfoList;

        DirectoryInfo projectDirectory = new DirectoryInfo(App.Data.ProjectsDataDirectory + category.Path);
        // Local project files win. The XML's RemoteProjectList entries are read only when the path
        // is empty, the folder is missing or it holds no .xml files.
        if (category.Path == "" || projectDirectory.Exists == false || projectDirectory.GetFiles("*.xml").Length == 0)
        {
          localProjects = false;
        }
        else
        {
          localProjects = true;
        }

        if (localProjects)
        {
          foreach (System.IO.FileInfo file in projectDirectory.GetFiles("*.xml"))
          {
            try
            {
              ProjectInfo projectInfo = new ProjectInfo(file.FullName);
              string title = System.IO.Path.GetFileNameWithoutExtension(file.Name);
              // Names split on underscores: "Leaf scrapbook page_8x10_Portrait" gives Name "Leaf
              // scrapbook page" and Description "8x10, Portrait". Any segments after the third are
              // dropped, and a name with no underscore leaves Description unset.
              string[] strings = title.Split('_');
              projectInfo.Name = strings[0];
              if (strings.Length > 1)
              {
                string description = strings[1];
                if (strings.Length > 2)
                {
                  description += ", " + strings[2];
                }
                projectInfo.Description = description;
              }

              projectInfoList.Add(projectInfo);
            }
            catch (Exception ex3)
            {
              // Caught per file, so one unreadable project file skips only that project.
              Log.Exception(ex3);
            }
          }
        }
        else
        {
          foreach (System.Xml.XmlNode node in xmlCategoryNode.ChildNodes)
          {
            if (node.Name == "RemoteProjectList")
            {
              System.Xml.XmlNode urlNode = node.Attributes.GetNamedItem("url");
              bool urlAttributePresent = false;
              string url = "";
              if (urlNode != null)
              {
                urlAttributePresent = true;
                url = urlNode.Value;
              }

              char[] charArray = new char[1] { ',' };
              // RemoveEmptyEntries drops blanks from doubled or trailing commas. Names are not
              // trimmed, so spaces around a comma stay part of the name.
              string[] templateNames = node.InnerText.Split(charArray, StringSplitOptions.RemoveEmptyEntries);
              foreach (string templateName in templateNames)
              {
                if (urlAttributePresent == false)
                {
                  // Without a url, underscores become spaces before the lookup, so "Baby_Boy" is
                  // searched as "Baby Boy". Templates that are not found are logged and left out
                  // of the list.
                  string name = templateName.Replace('_', ' ');
                  TemplateDataSet.TemplateRow template = _posHelper.GetTemplate(name);
                  if (template == null)
                  {
                    Log.Trace("FAILED Remote template search: " + name);
                  }
                  else
                  {
                    ProjectInfo info = new ProjectInfo(template);
                    info.Name = template.Name;
                    info.Description = template.Description;
                    projectInfoList.Add(info);
                  }
                }
                else
                {
                  // The url and the name are joined with no separator, so the attribute must
                  // already end with one, as the built-in list's urls end with '/'.
                  string entry = url + templateName;
                  ProjectInfo info = new ProjectInfo(entry);
                  string[] strings = templateName.Split('_');
                  info.Name = strings[0];
                  if (strings.Length > 1)
                  {
                    string description = strings[1];
                    if (strings.Length > 2)
                    {
                      description += ", " + strings[2];
                    }
                    info.Description = description;
                  }
                  projectInfoList.Add(info);
                }
              }
            }
          }

        }
      }
      catch (Exception ex)
      {
        Log.Exception(ex);
      }
    }

		private void PopulateCategoryTree()
		{
			categoryTreeView.Nodes.Clear();
			// Null for both arguments means "start at the roots".
			PopulateCategoryTree(null, null);
			categoryTreeView.ExpandAll();
      // Nodes[0] requires at least one root category. Selecting it fires AfterSelect, so the first
      // category's projects are listed straight away.
      categoryTreeView.SelectedNode = categoryTreeView.Nodes[0];
      buttonTextBox.Text = categoryTreeView.SelectedNode.Text;
		}

		private void PopulateCategoryTree(System.Windows.Forms.TreeNode parentNode, CategoryInfo parentCategory)
		{
			if (parentCategory == null)
			{
				foreach (CategoryInfo item in _categories.Roots)
				{
					PopulateCategoryTreeItem(parentNode, item);
				}
			}
			else
			{
				foreach (CategoryInfo item in parentCategory.Children)
				{
					PopulateCategoryTreeItem(parentNode, item);
				}
			}
		}

		/// <summary>
		/// Creates the node, links node and category both ways, adds it under parentNode or at the
		/// top level, then recurses into the category's children.
		/// </summary>
		private void PopulateCategoryTreeItem(System.Windows.Forms.TreeNode parentNode, CategoryInfo childCategory)
		{
			global::System.Windows.Forms.TreeNode treeNode = new global::System.Windows.Forms.TreeNode(childCategory.Name);
      treeNode.Tag = childCategory;
      childCategory.Tag2 = treeNode;
      if (parentNode != null)
			{
				parentNode.Nodes.Add(treeNode);
			}
			else
			{
				categoryTreeView.Nodes.Add(treeNode);
			}
			PopulateCategoryTree(treeNode, childCategory);
		}

	  public PhotoInfo PhotoInfo
	  {
		  get
		  {
			  return _photoInfo;
		  }
	  }

	  public void SetSkin(Color color, Image texture)
	  {
		  if (_templateView != null)
		  {
			  _templateView.BackColor = color;
			  _templateView.BackgroundImage = texture;
		  }
	  }

	  public void AddPreviewPhoto(PhotoInfo photoInfo)
	  {
		  if (photoInfo != null && _templateView != null)
		  {
			  _templateView.AddPhoto(photoInfo.FileInfo.FullName);
		  }
	  }

    /// <summary>
    /// Loads the project.
    /// </summary>
    private void projectList_SelectedIndexChange(object sender, EventArgs e)
    {
      // Captured before the load so the error message can still name the project if loading
      // throws.
      string projectName = string.Empty;
      BusyForm busyForm = null;

      try
      {
        if (projectList.SelectedItem == null)
        {
          return;
        }
        projectName = projectList.SelectedItem.Text;
        busyForm = new BusyForm("Loading project " + projectList.SelectedItem.Text);
        busyForm.Show();
        // Lets the busy form paint before the blocking load runs on the UI thread.
        Application.DoEvents();

        ProjectInfo projectInfo = (ProjectInfo)projectList.SelectedItem.Tag;
        projectInfo.LoadControl(_templateView, _posHelper, PhotoSize.View);

        // Only the current page's text items are listed. The text panel is hidden when that page
        // has none.
        TextContentCollection textContentCollection = _templateView.Template.Page[_templateView.CurrentPageIndex].TextContent;
        if (textContentCollection.Count > 0)
        {
          textList.Visible = true;
          textList.ClearItems();
          textList.TextChanged += new TextEntryList.TextChangedEventHandler(textList_TextChanged);
          textList.TemplateView = _templateView;
          for (int idx = 0; idx < textContentCollection.Length; idx++)
          {
            textList.AddTextItem(textContentCollection[idx]);
          }
        }
        else
        {
          textList.Visible = false;
        }
      }
      catch (Exception ex)
      {
        Log.Exception(ex);
        MessageBox.Show("The project " + projectName + " could not be loaded.", App.Data.ProductName);
        // The finally block still closes the busy form after this return.
        return;
      }
      finally
      {
        if (busyForm != null)
        {
          busyForm.Close();
        }
      }
    }

    private void categoryTreeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
    {
      BusyForm busyForm = null;
      try
      {
        if (categoryTreeView.SelectedNode == null)
        {
          return;
        }

        // The list and its selection are cleared before refilling, so items from the previous
        // category never remain.
        projectList.Items.Clear();
        projectList.SelectedItems.Clear();
        projectList.SelectedIndex = -1;

        CategoryInfo categoryInfo = (CategoryInfo)categoryTreeView.SelectedNode.Tag;
        buttonTextBox.Text = GetFullyQualifiedCategoryName(categoryInfo);

        // The busy form appears only for categories with children, because those gather the
        // projects of every descendant.
        if (categoryInfo.Children.Count > 0)
        {
          busyForm = new BusyForm("Loading project list");
          busyForm.Show();
          Application.DoEvents();
        }

        AddCategoryProjects(categoryInfo);

        if (projectList.Items.Count > 0)
        {
          // The label shows the total, for example "Projects:   (4)" for four items. Selecting
          // index 0 lets projectList_SelectedIndexChange load the first project.
          projectsLabel.Text = "Projects:   (" + projectList.Items.Count + ")";
          projectList.SelectedIndex = 0;
        }
        else
        {
          projectsLabel.Text = "Projects:";
        }
        projectList.Focus();
      }
      finally
      {
        if (busyForm != null)
        {
          busyForm.Close();
        }
      }
    }

    /// <summary>
    /// Depth-first: the category's own projects come first, then each child's in order, so a parent
    /// lists everything beneath it. Tag must hold the List&lt;ProjectInfo&gt; set in
    /// categories_CategoryLoaded.
    /// </summary>
    private void AddCategoryProjects(CategoryInfo categoryInfo)
    {
      List<ProjectInfo> projectInfos = (List<ProjectInfo>)categoryInfo.Tag;
      foreach (ProjectInfo projectInfo in projectInfos)
      {
        MultilineListBoxItem listBoxItem = new MultilineListBoxItem();
        listBoxItem.Text = projectInfo.Name;
        listBoxItem.FontStyle = FontStyle.Bold;
        listBoxItem.Tag = projectInfo;
        // Only projects with a Description get the italic second line.
        if (projectInfo.Description != null)
        {
          MultilineListBoxSubItem listBoxSubItem = new MultilineListBoxSubItem();
          listBoxSubItem.Text = projectInfo.Description;
          listBoxSubItem.FontStyle = FontStyle.Italic;
          listBoxItem.SubItems.Add(listBoxSubItem);
        }
        projectList.Items.Add(listBoxItem);
      }

      foreach (CategoryInfo child in categoryInfo.Children)
      {
        AddCategoryProjects(child);
      }
    }

    /// <summary>
    /// Walks up parents, prefixing each name with a backslash. It stops at a null parent or a
    /// parent with Id -1. For Baby under a top-level Album Pages, the result is "Album Pages\Baby".
    /// </summary>
    private string GetFullyQualifiedCategoryName(CategoryInfo categoryInfo)
    {
      string fullname = categoryInfo.Name;
      while (categoryInfo.Parent != null && categoryInfo.Parent.Id != -1)
      {
        categoryInfo = categoryInfo.Parent;
        fullname = categoryInfo.Name + "\\" + fullname;
      }

      return fullname;
    }

    #region Generated Code
    /// <summary>
    /// Builds and positions the child controls. The category tree is the popup's ChildControl, so
    /// it appears as a drop-down under buttonTextBox.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof (global::Normero.PhotoFinale.CreatePanel));
      this.categoriesLabel = new global::System.Windows.Forms.Label();
      this.panelLabel = new global::System.Windows.Forms.Label();
      this.projectsLabel = new global::System.Windows.Forms.Label();
      this.printLongLabel = new global::System.Windows.Forms.Label();
      this.pictureBox1 = new global::System.Windows.Forms.PictureBox();
      this.save = new global::Normero.PhotoFinale.Controls.TransparentButton();
      this.cancel = new global::Normero.PhotoFinale.Controls.TransparentButton();
      this.textList = new global::Normero.PhotoFinale.Order.TextEntryList();
      this.projectList = new global::SharpLibrary.WinControls.MultilineListBox();
      this.popup = new global::SharpLibrary.WinControls.PopupControl();
      this.categoryTreeView = new global::SharpLibrary.WinControls.TreeViewEx();
      this.buttonTextBox = new global::SharpLibrary.WinControls.ButtonTextBox();
      this.showPopup = new global::SharpLibrary.WinControls.ButtonEx();
      ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      ((global::System.ComponentModel.ISupportInitialize)(this.popup)).BeginInit();
      this.buttonTextBox.SuspendLayout();
      this.SuspendLayout();
      this.categoriesLabel.ForeColor = global::System.Drawing.Color.White;
      this.categoriesLabel.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
      this.categoriesLabel.Location = new global::System.Drawing.Point(6, 129);
      this.categoriesLabel.Name = "categoriesLabel";
      this.categoriesLabel.Size = new global::System.Drawing.Size(119, 20);
      this.categoriesLabel.TabIndex = 2;
      this.categoriesLabel.Text = "Categories:";
      this.panelLabel.BackColor = global::System.Drawing.Color.Transparent;
      this.panelLabel.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 14F, global::System.Drawing.FontStyle.Bold);
      this.panelLabel.ForeColor = global::System.Drawing.Color.White;
      this.panelLabel.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
      this.panelLabel.Location = new global::System.Drawing.Point(4, 11);
      this.panelLabel.Name = "panelLabel";
      this.panelLabel.Size = new global::System.Drawing.Size(83, 32);
      this.panelLabel.TabIndex = 7;
      this.panelLabel.Text = "Create";
      this.projectsLabel.BackColor = global::System.Drawing.Color.Transparent;
      this.projectsLabel.ForeColor = global::System.Drawing.Color.White;
      this.projectsLabel.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
      this.projectsLabel.Location = new global::System.Drawing.Point(6, 174);
      this.projectsLabel.Name = "projectsLabel";
      this.projectsLabel.Size = new global::System.Drawing.Size(125, 20);
      this.projectsLabel.TabIndex = 6;
      this.projectsLabel.Text = "Projects:";
      this.printLongLabel.BackColor = global::System.Drawing.Color.Transparent;
      this.printLongLabel.ForeColor = global::System.Drawing.Color.White;
      this.printLongLabel.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
      this.printLongLabel.Location = new global::System.Drawing.Point(8, 46);
      this.printLongLabel.Name = "printLongLabel";
      this.printLongLabel.Size = new global::System.Drawing.Size(169, 51);
      this.printLongLabel.TabIndex = 8;
      this.printLongLabel.Text = "Choose a project, then drag photos on to the page";
      this.pictureBox1.Image = (global::System.Drawing.Image)(componentResourceManager.GetObject("pictureBox1.Image"));
      this.pictureBox1.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
      this.pictureBox1.Location = new global::System.Drawing.Point(109, 6);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new global::System.Drawing.Size(39, 35);
      this.pictureBox1.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.pictureBox1.TabIndex = 101;
      this.pictureBox1.TabStop = false;
      this.save.Alignment = global::System.Drawing.ContentAlignment.MiddleCenter;
      this.save.ButtonImage = ((global::System.Drawing.Image)(componentResourceManager.GetObject("save.ButtonImage")));
      this.save.ButtonImageHover = ((global::System.Drawing.Image)(componentResourceManager.GetObject("save.ButtonImageHover")));
      this.save.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 10F, global::System.Drawing.FontStyle.Bold);
      this.save.ForeColor = global::System.Drawing.Color.White;
      this.save.Image = null;
      this.save.Location = new global::System.Drawing.Point(11, 85);
      this.save.Name = "save";
      this.save.PadLeft = 0;
      this.save.PadMiddle = 0;
      this.save.PadTop = 0;
      this.save.RepeatOnHold = false;
      this.save.RepeatOnHoldInitialDelay = 1000;
      this.save.RepeatOnHoldInterval = 333;
      this.save.ShowPress = true;
      this.save.Size = new global::System.Drawing.Size(74, 29);
      this.save.TabIndex = 103;
      this.save.Text = "Save...";
      this.save.Tooltip = "";
      this.save.Click += new global::System.EventHandler(this.save_Click);
      this.cancel.Alignment = global::System.Drawing.ContentAlignment.MiddleCenter;
      this.cancel.ButtonImage = ((global::System.Drawing.Image)(componentResourceManager.GetObject("cancel.ButtonImage")));
      this.cancel.ButtonImageHover = ((global::System.Drawing.Image)(componentResourceManager.GetObject("cancel.ButtonImageHover")));
      this.cancel.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 10F, global::System.Drawing.FontStyle.Bold);
      this.cancel.ForeColor = global::System.Drawing.Color.White;
      this.cancel.Image = null;
      this.cancel.Location = new global::System.Drawing.Point(90, 85);
      this.cancel.Name = "cancel";
      this.cancel.PadLeft = 0;
      this.cancel.PadMiddle = 0;
      this.cancel.PadTop = 0;
      this.cancel.RepeatOnHold = false;
      this.cancel.RepeatOnHoldInitialDelay = 1000;
      this.cancel.RepeatOnHoldInterval = 333;
      this.cancel.ShowPress = true;
      this.cancel.Size = new global::System.Drawing.Size(75, 29);
      this.cancel.TabIndex = 102;
      this.cancel.Text = "Cancel";
      this.cancel.Tooltip = "";
      this.cancel.Click += new global::System.EventHandler(this.cancel_Click);
      this.textList.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
      this.textList.AutoScroll = true;
      this.textList.AutoScrollMinSize = new global::System.Drawing.Size(118, 150);
      this.textList.BackColor = global::System.Drawing.Color.FromArgb((int)(byte)101, (int)(byte)139, (int)(byte)191);
      this.textList.Location = new global::System.Drawing.Point(9, 430);
      this.textList.Name = "textList";
      this.textList.Size = new global::System.Drawing.Size(161, 169);
      this.textList.TabIndex = 105;
      this.textList.TemplateView = null;
      this.projectList.BackColor = global::System.Drawing.SystemColors.Window;
      this.projectList.HorizontalScrollBar.ArrowColor = global::System.Drawing.SystemColors.ControlText;
      this.projectList.HorizontalScrollBar.BackgroundColor = global::System.Drawing.SystemColors.ControlLight;
      this.projectList.HorizontalScrollBar.BorderColor = global::System.Drawing.SystemColors.Highlight;
      this.projectList.HorizontalScrollBar.ForegroundColor = global::System.Drawing.Color.FromArgb((int)(byte)239, (int)(byte)237, (int)(byte)223);
      this.projectList.HorizontalScrollBar.GripperDarkColor = global::System.Drawing.Color.FromArgb((int)(byte)157, (int)(byte)184, (int)(byte)227);
      this.projectList.HorizontalScrollBar.GripperLightColor = global::System.Drawing.Color.FromArgb((int)(byte)198, (int)(byte)214, (int)(byte)239);
      this.projectList.HorizontalScrollBar.Location = new global::System.Drawing.Point(0, 204);
      this.projectList.HorizontalScrollBar.Name = "";
      this.projectList.HorizontalScrollBar.PressedColor = global::System.Drawing.Color.FromArgb((int)(byte)157, (int)(byte)184, (int)(byte)227);
      this.projectList.HorizontalScrollBar.Size = new global::System.Drawing.Size(165, 17);
      this.projectList.HorizontalScrollBar.TabIndex = 1;
      this.projectList.HorizontalScrollBar.TabStop = false;
      this.projectList.HorizontalScrollBar.Visible = false;
      this.projectList.ItemFont = new global::System.Drawing.Font("Tahoma", 11F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.World);
      this.projectList.Location = new global::System.Drawing.Point(7, 194);
      this.projectList.Name = "projectList";
      this.projectList.NumberOfLines = 2;
      this.projectList.SelectedItemBackColor = global::System.Drawing.Color.FromArgb((int)(byte)198, (int)(byte)214, (int)(byte)239);
      this.projectList.SelectedItemBorderColor = global::System.Drawing.SystemColors.Highlight;
      this.projectList.SelectedItemForeColor = global::System.Drawing.SystemColors.ControlText;
      this.projectList.SelectedItemUnfocusColor = global::System.Drawing.SystemColors.Control;
      this.projectList.Size = new global::System.Drawing.Size(165, 221);
      this.projectList.SubItemFont = new global::System.Drawing.Font("Tahoma", 11F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.World);
      this.projectList.TabIndex = 106;
      this.projectList.Text = "projectList";
      this.projectList.VerticalScrollBar.ArrowColor = global::System.Drawing.SystemColors.ControlText;
      this.projectList.VerticalScrollBar.BackgroundColor = global::System.Drawing.SystemColors.ControlLight;
      this.projectList.VerticalScrollBar.BorderColor = global::System.Drawing.SystemColors.Highlight;
      this.projectList.VerticalScrollBar.ForegroundColor = global::System.Drawing.Color.FromArgb((int)(byte)239, (int)(byte)237, (int)(byte)223);
      this.projectList.VerticalScrollBar.GripperDarkColor = global::System.Drawing.Color.FromArgb((int)(byte)157, (int)(byte)184, (int)(byte)227);
      this.projectList.VerticalScrollBar.GripperLightColor = global::System.Drawing.Color.FromArgb((int)(byte)198, (int)(byte)214, (int)(byte)239);
      this.projectList.VerticalScrollBar.Location = new global::System.Drawing.Point(148, 0);
      this.projectList.VerticalScrollBar.Name = "";
      this.projectList.VerticalScrollBar.PressedColor = global::System.Drawing.Color.FromArgb((int)(byte)157, (int)(byte)184, (int)(byte)227);
      this.projectList.VerticalScrollBar.Size = new global::System.Drawing.Size(17, 221);
      this.projectList.VerticalScrollBar.Style = global::SharpLibrary.WinControls.ScrollBarExStyle.Professional;
      this.projectList.VerticalScrollBar.TabIndex = 0;
      this.projectList.VerticalScrollBar.TabStop = false;
      this.projectList.VerticalScrollBar.Visible = false;
      this.projectList.SelectedIndexChange += new global::System.EventHandler(this.projectList_SelectedIndexChange);
      this.popup.ChildControl = this.categoryTreeView;
      this.popup.DropDownCloseMode = global::SharpLibrary.WinControls.DropDownCloseMode.MouseMove;
      this.popup.DropDownHeight = 500;
      this.popup.DropDownWidth = 160;
      this.popup.VisualStyle = global::SharpLibrary.WinControls.VisualStyle.XP;
      this.categoryTreeView.BackColor = global::System.Drawing.SystemColors.Window;
      this.categoryTreeView.Location = new global::System.Drawing.Point(10, 175);
      this.categoryTreeView.Name = "categoryTreeView";
      this.categoryTreeView.ShowRootLines = false;
      this.categoryTreeView.Size = new global::System.Drawing.Size(151, 38);
      this.categoryTreeView.TabIndex = 108;
      this.categoryTreeView.AfterSelect += new global::System.Windows.Forms.TreeViewEventHandler(this.categoryTreeView_AfterSelect);
      this.buttonTextBox.BorderColor = global::System.Drawing.SystemColors.ControlDark;
      this.buttonTextBox.Buttons.AddRange(new global::SharpLibrary.WinControls.ButtonEx[] {
                    this.showPopup});
      this.buttonTextBox.ButtonsMargin = 1;
      this.buttonTextBox.ButtonsWidth = 24;
      this.buttonTextBox.Controls.Add(this.showPopup);
      this.buttonTextBox.DisableBackColor = global::System.Drawing.SystemColors.Control;
      this.buttonTextBox.DrawBorder = true;
      this.buttonTextBox.DrawFlat = false;
      this.buttonTextBox.Location = new global::System.Drawing.Point(5, 149);
      this.buttonTextBox.Name = "buttonTextBox";
      this.buttonTextBox.ReadOnly = true;
      this.buttonTextBox.Size = new global::System.Drawing.Size(170, 20);
      this.buttonTextBox.TabIndex = 107;
      this.buttonTextBox.WordWrap = false;
      this.showPopup.Cursor = global::System.Windows.Forms.Cursors.Arrow;
      this.showPopup.DrawFocusRectangle = false;
      this.showPopup.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
      this.showPopup.Location = new global::System.Drawing.Point(141, 1);
      this.showPopup.Name = "showPopup";
      this.showPopup.Size = new global::System.Drawing.Size(24, 14);
      this.showPopup.TabIndex = 0;
      this.showPopup.Text = "...";
      this.showPopup.VisualStyle = global::SharpLibrary.WinControls.VisualStyle.XP;
      this.showPopup.Click += new global::System.EventHandler(this.showPopup_Click);
      this.BackColor = global::System.Drawing.Color.FromArgb((int)(byte)101, (int)(byte)139, (int)(byte)191);
      this.Controls.Add(this.projectList);
      this.Controls.Add(this.textList);
      this.Controls.Add(this.categoriesLabel);
      this.Controls.Add(this.save);
      this.Controls.Add(this.cancel);
      this.Controls.Add(this.pictureBox1);
      this.Controls.Add(this.printLongLabel);
      this.Controls.Add(this.projectsLabel);
      this.Controls.Add(this.panelLabel);
      this.Controls.Add(this.buttonTextBox);
      this.Controls.Add(this.categoryTreeView);
      this.Name = "CreatePanel";
      this.Size = new global::System.Drawing.Size(180, 599);
      ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      ((global::System.ComponentModel.ISupportInitialize)(this.popup)).EndInit();
      this.buttonTextBox.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

	  private void save_Click(object sender, EventArgs e)
		{
			BusyForm busyForm = null;
			try
			{
        // Saving is refused until the template view reports that every photo and text slot is
        // complete.
        if (_templateView.UserCompleted == false)
        {
          MessageBox.Show("Photos and text must be completed in order to finish project.", "Project Not Complete");
          return;
        }

        CreateSaveForm saveForm = new CreateSaveForm(_templateView);
        if (DialogResult.OK != saveForm.ShowDialog())
        {
          return;
        }
        popup.Dispose();

        ProjectAction = saveForm.ProjectAction;

        // The output path is ProjectsDirectory plus the name typed in the save dialog plus ".jpg".
        string filename = App.Data.ProjectsDirectory + saveForm.NewProjectName + ".jpg";
        busyForm = new BusyForm("Saving project " + projectList.SelectedItem.Text);
        busyForm.Show();
        Application.DoEvents();

        // Projects load at PhotoSize.View; the view is switched to Original so the saved file is
        // rendered from full-size photos.
        _templateView.PhotoSize = PhotoSize.Original;
        _templateView.Render(filename, ImageFormat.Jpeg, 200, true);
        _photoInfo = new PhotoInfo(filename);
				// The new photo is tagged with a fixed category before it enters the archive, and
				// only then are listeners told of the save.
				_photoInfo.AddCategory(105);
				PhotoArchive.AddPhoto(_photoInfo);

        if (projectSaved != null)
        {
          projectSaved();
        }
      }
			catch (Exception ex)
			{
        Log.Exception(ex);
				MessageBox.Show("An error has occurred while saving the creation." + "\n\n" + ex.Message, Application.ProductName);
				return;
			}
			finally
			{
				if (busyForm != null)
				{
					busyForm.Close();
				}
			}
    }

    private void cancel_Click(object sender, EventArgs e)
    {
      // The popup is disposed, and the event raised, only when someone has subscribed to
      // ProjectCancelled.
      if (projectCancelled != null)
      {
        popup.Dispose();
        projectCancelled();
      }
    }

    private void textList_TextChanged(object sender, EventArgs e)
    {
      // Reload the current caption in the templateView..
      _templateView.InvalidateDisplay();
    }

    private void showPopup_Click(object sender, EventArgs e)
    {
      // The drop-down height is picked from the primary screen height: a 1024-pixel-tall screen
      // gets 700, a 768-pixel one gets 500.
      if (Screen.PrimaryScreen.Bounds.Height > 800)
      {
        this.popup.DropDownHeight = 700;
      }
      else
      {
        this.popup.DropDownHeight = 500;
      }
      popup.ParentControl = buttonTextBox;
      popup.ShowPopup(new Point(-3, buttonTextBox.Height - 3));
    }
  }
}
