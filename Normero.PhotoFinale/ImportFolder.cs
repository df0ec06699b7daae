/*
 * Shows a dialog where the user checks folders in an explorer tree and picks a category from a
 * popup tree. The constructor fills the category tree and puts a "<Use Folder Name>" entry with Id
 * -1 at the top as the default. On load, the tree opens at the start directory saved in Config. On
 * OK, the checked folders are gathered depth-first into PhotoFolder objects and their Count values
 * are summed. At least one folder and a category are required, and the first folder's Directory is
 * saved as the next start directory. Callers read CheckedFolders, CheckedFolderPhotoCount and
 * SelectedCategory once the dialog returns OK.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SharpLibrary.WinControls;

using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Utility;

#endregion

namespace Normero.PhotoFinale
{
    public class ImportFolder : System.Windows.Forms.Form
    {
        /// <summary>
        /// Folder tree with checkboxes; each node's Tag is a TreeNodeData whose GetPath gives the
        /// folder path.
        /// </summary>
        private SharpLibrary.WinControls.ExplorerTree explorerTree;

        /// <summary>
        /// Hosted inside the popup; each node's Tag is a CategoryInfo, and a node with Id 0 is
        /// cleared instead of selected.
        /// </summary>
        private TreeViewEx categoryTree;

        /// <summary>
        /// Read-only display of the chosen category; ok1_Click treats empty text as no category
        /// chosen.
        /// </summary>
        private SharpLibrary.WinControls.ButtonTextBox categoryTextBox;
        private SharpLibrary.WinControls.ButtonEx selectButton;
        private SharpLibrary.WinControls.ButtonEx newButton;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button cancel;
        private System.Windows.Forms.Button ok1;
        private SharpLibrary.WinControls.PopupControl popup;

        private System.ComponentModel.IContainer components;
        
        public ImportFolder()
        {
            InitializeComponent();

            App.Data.MainForm.NavigationControl.InitializeCategoryChooserTree(
                categoryTree, false, false);

            // Create the tree node dynamically and add it to the TreeView control
            TreeNode noCategoryNode = new TreeNode("<Use Folder Name>");

            // Create an info block for the node.
            CategoryInfo categoryInfo = new CategoryInfo();
            // Id -1 keeps this node apart from Id 0, which _treeView_AfterSelect and
            // SelectedCategory reject, so "<Use Folder Name>" counts as a valid choice.
            categoryInfo.Id = -1;

            noCategoryNode.Tag = categoryInfo;

            categoryTree.Nodes.Insert(0, noCategoryNode);

            //Autoselect the new node
            categoryTree.SelectedNode = noCategoryNode;
            
            //Assign textbox
            categoryTextBox.Text = noCategoryNode.Text;
        }
    
        #region Properties

        private List<PhotoFolder> _checkedFolders;
        /// <summary>
        /// Null until OK is clicked; it is assigned before validation, so it may hold an empty or
        /// partial result even when the dialog stays open.
        /// </summary>
        public List<PhotoFolder> CheckedFolders
        {
            get { return _checkedFolders; }
        }

        private int _checkedFolderPhotoCount;
        /// <summary>
        /// Sum of Count over CheckedFolders, recomputed on each OK click.
        /// </summary>
        public int CheckedFolderPhotoCount
        {
            get { return _checkedFolderPhotoCount; }
        }

        /// <summary>
        /// Returns the selected node's CategoryInfo, or null (with a logged exception) when nothing
        /// is selected or the node has Id 0.
        /// </summary>
        public CategoryInfo SelectedCategory
        {
            get
            {
                CategoryInfo categoryInfo = null;
                if(categoryTree.SelectedNode != null)
                {
                    categoryInfo =
                        (CategoryInfo)categoryTree.SelectedNode.Tag;                    
                    if(categoryInfo.Id == 0)
                        categoryInfo = null;
                }

                if(categoryInfo == null)
                    Log.Exception("ImportFolder CategoryInfo should not be null");

                return categoryInfo;
            }
        }
    
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Node1");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Node0", new System.Windows.Forms.TreeNode[] {
                    treeNode1});
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Node2");
            this.cancel = new System.Windows.Forms.Button();
            this.explorerTree = new SharpLibrary.WinControls.ExplorerTree();
            this.categoryTree = new SharpLibrary.WinControls.TreeViewEx();
            this.categoryTextBox = new SharpLibrary.WinControls.ButtonTextBox();
            this.newButton = new SharpLibrary.WinControls.ButtonEx();
            this.selectButton = new SharpLibrary.WinControls.ButtonEx();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.popup = new SharpLibrary.WinControls.PopupControl();
            this.ok1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.explorerTree)).BeginInit();
            this.categoryTextBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popup)).BeginInit();
            this.SuspendLayout();
            // 
            // cancel
            // 
            this.cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancel.BackColor = System.Drawing.SystemColors.Control;
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cancel.Location = new System.Drawing.Point(444, 394);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(83, 26);
            this.cancel.TabIndex = 5;
            this.cancel.Text = "Cancel";
            this.cancel.UseVisualStyleBackColor = false;
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // explorerTree
            // 
            this.explorerTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.explorerTree.CheckBoxes = true;
            this.explorerTree.Cursor = System.Windows.Forms.Cursors.Default;
            this.explorerTree.FullRowSelect = true;
            this.explorerTree.HideFilesWithoutExtension = true;
            this.explorerTree.HideZipFolders = true;
            this.explorerTree.Location = new System.Drawing.Point(13, 32);
            this.explorerTree.Name = "explorerTree";
            this.explorerTree.OptimisticFiltering = false;
            this.explorerTree.Size = new System.Drawing.Size(513, 309);
            this.explorerTree.TabIndex = 1;
            this.explorerTree.UseXPThemedCheckBoxes = true;
            // 
            // categoryTree
            // 
            this.categoryTree.BackColor = System.Drawing.SystemColors.Window;
            this.categoryTree.LineColor = System.Drawing.Color.Empty;
            this.categoryTree.Location = new System.Drawing.Point(338, 342);
            this.categoryTree.Name = "categoryTree";
            treeNode1.Name = "";
            treeNode1.Text = "Node1";
            treeNode2.Name = "";
            treeNode2.Text = "Node0";
            treeNode3.Name = "";
            treeNode3.Text = "Node2";
            this.categoryTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode2,
            treeNode3});
            this.categoryTree.ShowLines = false;
            this.categoryTree.ShowPlusMinus = false;
            this.categoryTree.ShowRootLines = false;
            this.categoryTree.Size = new System.Drawing.Size(151, 38);
            this.categoryTree.TabIndex = 7;
            this.categoryTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this._treeView_AfterSelect);
            // 
            // categoryTextBox
            // 
            this.categoryTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.categoryTextBox.BackColor = System.Drawing.Color.White;
            this.categoryTextBox.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.categoryTextBox.Buttons.AddRange(new SharpLibrary.WinControls.ButtonEx[] {
            this.newButton,
            this.selectButton});
            this.categoryTextBox.ButtonsMargin = 1;
            this.categoryTextBox.ButtonsWidth = 64;
            this.categoryTextBox.Controls.Add(this.selectButton);
            this.categoryTextBox.Controls.Add(this.newButton);
            this.categoryTextBox.DisableBackColor = System.Drawing.SystemColors.Control;
            this.categoryTextBox.DrawBorder = true;
            this.categoryTextBox.DrawFlat = false;
            this.categoryTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.categoryTextBox.Location = new System.Drawing.Point(15, 387);
            this.categoryTextBox.Multiline = true;
            this.categoryTextBox.Name = "categoryTextBox";
            this.categoryTextBox.ReadOnly = true;
            this.categoryTextBox.Size = new System.Drawing.Size(299, 25);
            this.categoryTextBox.TabIndex = 3;
            this.categoryTextBox.WordWrap = false;
            // 
            // newButton
            // 
            this.newButton.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.newButton.DrawFocusRectangle = false;
            this.newButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.newButton.Location = new System.Drawing.Point(230, 1);
            this.newButton.Name = "newButton";
            this.newButton.Size = new System.Drawing.Size(64, 19);
            this.newButton.TabIndex = 1;
            this.newButton.Text = "New...";
            this.newButton.VisualStyle = SharpLibrary.WinControls.VisualStyle.MSOffice;
            this.newButton.Click += new System.EventHandler(this.newButton_Click);
            // 
            // selectButton
            // 
            this.selectButton.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.selectButton.DrawFocusRectangle = false;
            this.selectButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.selectButton.Location = new System.Drawing.Point(165, 1);
            this.selectButton.Name = "selectButton";
            this.selectButton.Size = new System.Drawing.Size(64, 19);
            this.selectButton.TabIndex = 0;
            this.selectButton.Text = "Select...";
            this.selectButton.VisualStyle = SharpLibrary.WinControls.VisualStyle.MSOffice;
            this.selectButton.Click += new System.EventHandler(this.selectButton_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(14, 367);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(364, 19);
            this.label1.TabIndex = 2;
            this.label1.Text = "Select a category for these photos:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(15, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(532, 19);
            this.label2.TabIndex = 0;
            this.label2.Text = "Select a folder of photos to be imported";
            // 
            // popup
            // 
            this.popup.ChildControl = this.categoryTree;
            this.popup.DropDownCloseMode = SharpLibrary.WinControls.DropDownCloseMode.LostFocus;
            this.popup.DropDownHeight = 350;
            this.popup.DropDownWidth = 220;
            this.popup.VisualStyle = SharpLibrary.WinControls.VisualStyle.MSOffice;
            // 
            // ok1
            // 
            this.ok1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ok1.BackColor = System.Drawing.SystemColors.Control;
            this.ok1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ok1.Location = new System.Drawing.Point(444, 362);
            this.ok1.Name = "ok1";
            this.ok1.Size = new System.Drawing.Size(83, 26);
            this.ok1.TabIndex = 4;
            this.ok1.Text = "OK";
            this.ok1.UseVisualStyleBackColor = false;
            this.ok1.Click += new System.EventHandler(this.ok1_Click);
            // 
            // ImportFolder
            // 
            this.AcceptButton = this.ok1;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.CancelButton = this.cancel;
            this.ClientSize = new System.Drawing.Size(542, 431);
            this.ControlBox = false;
            this.Controls.Add(this.ok1);
            this.Controls.Add(this.categoryTextBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.explorerTree);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.label2);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportFolder";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import Folder";
            this.Load += new System.EventHandler(this.ImportFolder_Load);
            ((System.ComponentModel.ISupportInitialize)(this.explorerTree)).EndInit();
            this.categoryTextBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popup)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Adds the start node if it is checked, then every checked descendant in depth-first
        /// pre-order. A checked parent and its checked children each give their own PhotoFolder.
        /// </summary>
        private void FindCheckedNodes(
            TreeNode parentNode, List<PhotoFolder> matchList )
        {    
            if(parentNode.Checked==true)
            {            
                TreeNodeData nodeData = (TreeNodeData)parentNode.Tag;
                string folderPath = nodeData.GetPath();
                PhotoFolder photoFolder = new PhotoFolder(folderPath);
                matchList.Add(photoFolder);
            }
    
            FindCheckedNodesRecurse( parentNode, matchList );
        }
    
        //This is a sub-routine of FindCheckedNodes. It's separate because it must
        //recurse to all subfolders from the root. 
        private void FindCheckedNodesRecurse(
            TreeNode parentNode, List<PhotoFolder> matchList )
        {
            foreach(TreeNode node in parentNode.Nodes)
            {
                if(node.Checked==true)
                {            
                    TreeNodeData nodeData = (TreeNodeData)node.Tag;
                    string folderPath = nodeData.GetPath();
                    PhotoFolder photoFolder = new PhotoFolder(folderPath);
                    matchList.Add(photoFolder);
                }
    
                FindCheckedNodesRecurse( node, matchList );
            }
        }
    
        /// <summary>
        /// The popup is disposed before closing, as in ok1_Click.
        /// </summary>
        private void cancel_Click(object sender, System.EventArgs e)
        {
            popup.Dispose();
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }
        
        private void ImportFolder_Load(object sender, System.EventArgs e)
        {
            //sets previous location based on user request
            string folderPath = 
                (string)Config.GetValue("Add Folder Start Directory");

            Log.Trace("folderPath: " + folderPath);

            // if directory path ends in "\", remove the "\"
            if (folderPath.EndsWith(@"\"))
            {
                // For example "C:\Photos\" becomes "C:\Photos" before it is matched against tree
                // paths.
                folderPath = folderPath.Substring(0, folderPath.Length - 1);
            }

            SetCurrentFolderUseShortestPath(folderPath, true);
        }

        /// <summary>
        /// The expand argument is used only when the path is outside My Documents. Inside it, a
        /// found node is always expanded; otherwise My Documents stays selected.
        /// </summary>
        public void SetCurrentFolderUseShortestPath(
            string folderPath, bool expand)
        {
            string folderPathMyDocs = Environment.GetFolderPath(
                Environment.SpecialFolder.Personal);

            //If start path is within My Documents, use shorter
            //My Docs root's startPath.
            if(folderPath.IndexOf(folderPathMyDocs) > -1)
            {                
                // Selects the My Documents node first; FindNode then searches downward from that
                // node.
                explorerTree.SetCurrentFolderEnsureVisibility(
                    folderPathMyDocs, true);                

                TreeNodeData nodeData =
                    (TreeNodeData)explorerTree.SelectedNode.Tag;

                nodeData.GetPath();

                // Searches only when folderPath names something below My Documents. The +1 skips
                // the separator, so folderPath equal to the My Documents path stays on the root.
                if(folderPath.Length > folderPathMyDocs.Length + 1)
                {
                    List<TreeNode> matchList = new List<TreeNode>();

                    FindNode(explorerTree.SelectedNode, folderPath, matchList);

                    if(matchList.Count > 0)
                    {
                        TreeNode node = matchList[0];
                        explorerTree.SelectedNode = node;
                        explorerTree.SelectedNode.Expand();
                        return;
                    }
                }
            }
            else
            {
                explorerTree.SetCurrentFolderEnsureVisibility(
                    folderPath, expand);
            }
        }

        /// <summary>
        /// Depth-first search for the node whose path equals pathToFind. It descends only into
        /// nodes whose path occurs inside pathToFind, e.g. "C:\Docs\Pics" inside
        /// "C:\Docs\Pics\2005", expanding each before recursing.
        /// </summary>
        private void FindNode(
            TreeNode parentNode, string pathToFind, List<TreeNode>matchList )
        {
            string folderPath;
            TreeNodeData nodeData;

            foreach(TreeNode node in parentNode.Nodes)
            {
                // Checked on each iteration, so once a deeper call has found the match, the
                // remaining siblings at every level are skipped.
                if(matchList.Count > 0)
                {
                    return;
                }
            
                nodeData = (TreeNodeData)node.Tag;
        
                folderPath = nodeData.GetPath();
    
                if(pathToFind == folderPath)
                {			
                    matchList.Add(node);
                }
                else if(pathToFind.IndexOf(folderPath) > -1)
                {
                    //The children may match. Expand this node and then
                    //recurse.
                    node.Expand();
                    FindNode( node, pathToFind, matchList );
                }
            }
        }

        /// <summary>
        /// Copies the chosen node's text into the textbox, or clears both the selection and the
        /// textbox for an Id 0 node.
        /// </summary>
        private void _treeView_AfterSelect(
            object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            CategoryInfo categoryInfo = (CategoryInfo)e.Node.Tag;
            if(categoryInfo.Id == 0)
            {
                categoryTree.SelectedNode = null;
                categoryTextBox.Text = "";
                return;
            }

            categoryTextBox.Text = e.Node.Text;
        }

        private void selectButton_Click(object sender, System.EventArgs e)
        {
            // display the treeview popup control
            popup.ParentControl = categoryTextBox;
            // The popup is shown with the textbox as its parent; it closes on lost focus, as set
            // in InitializeComponent.
            popup.ShowPopup(new System.Drawing.Point(0, 0));
        }

        /// <summary>
        /// Lets the user add a category, rebuilds the chooser tree and selects the result. The
        /// rebuild runs even when UserAddCategory returns null; in that case the textbox is left as
        /// it was.
        /// </summary>
        private void newButton_Click(object sender, System.EventArgs e)
        {    
            CategoryInfo categoryInfo = App.Data.MainForm.NavigationControl.UserAddCategory();
            
            App.Data.MainForm.NavigationControl.InitializeCategoryChooserTree(
                categoryTree, false, false);    

            App.Data.MainForm.NavigationControl.SelectCategory(categoryTree, categoryInfo);

            if(categoryInfo != null)
            {
                if(categoryInfo.Id == 0)
                {
                    categoryTree.SelectedNode = null;
                    categoryTextBox.Text = "";
                    return;
                }
                categoryTextBox.Text = categoryInfo.Name;
            }
        }

        private void ok1_Click(object sender, System.EventArgs e)
        {
            try
            {
                List<PhotoFolder> checkedFolders = new List<PhotoFolder>();
                // Only the first root node and its descendants are scanned.
                FindCheckedNodes(explorerTree.Nodes[0], checkedFolders);
                _checkedFolders = checkedFolders;

                _checkedFolderPhotoCount = 0;
                foreach(PhotoFolder photoFolder in _checkedFolders)
                {
                    _checkedFolderPhotoCount += photoFolder.Count;
                }

                if(_checkedFolders.Count == 0)
                {
                    MessageBox.Show(
                        "Please check at least one folder to import.",
                        App.Data.ProductName);
                    return;
                }

                // Both checks are needed, because the textbox and the tree selection are set
                // separately.
                if(categoryTextBox.Text == "" ||
                    categoryTree.SelectedNode == null)
                {
                    MessageBox.Show(
                        "Please select a category for these photos.",
                        App.Data.ProductName);
                    return;
                }

                // The first checked folder in tree order becomes the start directory that
                // ImportFolder_Load reads next time.
                Config.SetValue(
                    "Add Folder Start Directory", _checkedFolders[0].Directory);

                popup.Dispose();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch(Exception ex)
            {
                // Any failure is logged and the dialog stays open without a DialogResult.
                Log.Exception(ex);
            }
        }

        #endregion Private Methods
    }
}
