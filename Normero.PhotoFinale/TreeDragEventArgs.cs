/*
 * Interprets a drag event over the category tree. It converts the screen point to tree
 * coordinates, notes whether photos and/or a category are being dragged, and takes the target
 * category from the Tag of the node under the cursor. OperationAllowed then decides whether the
 * drop is permitted: photos may go onto any category node, while category moves are limited by id
 * rules.
 */
using System.Drawing;
using System.Windows.Forms;

using SharpLibrary.WinControls;

using Normero.PhotoFinale.Base;

namespace Normero.PhotoFinale {
    internal class TreeDragEventArgs {
        public bool DraggingCategory = false;
        public bool DraggingPhotos = false;

        public CategoryInfo SourceCategory;
        public CategoryInfo TargetCategory;
        public PhotoCollection SourcePhotos;
        public Point DragPoint;

        public TreeDragEventArgs(TreeViewEx _categoryTreeView, DragEventArgs e) {
            // e.X and e.Y are screen coordinates, but GetNodeAt needs client coordinates.
            this.DragPoint = new Point(e.X, e.Y);
            this.DragPoint = _categoryTreeView.PointToClient(this.DragPoint);

            if (e.Data.GetDataPresent(typeof(PhotoCollection))) {
                this.DraggingPhotos = true;
            }

            // Both flags can be set together, and then the category rules below still apply.
            if (e.Data.GetDataPresent("PhotoFinale.TreeNode.Category")) {
                this.DraggingCategory = true;
            }

            TreeNode node = _categoryTreeView.GetNodeAt(this.DragPoint);
            if (node != null) {
                // The node's Tag must hold a CategoryInfo, or this cast throws.
                this.TargetCategory = (CategoryInfo)node.Tag;
            } else {
                this.TargetCategory = null;
            }

            if (DraggingCategory) {
                this.SourceCategory = (CategoryInfo)e.Data.GetData("PhotoFinale.TreeNode.Category");
            }

            if (DraggingPhotos) {
                this.SourcePhotos = (PhotoCollection)e.Data.GetData(typeof(PhotoCollection));
            }
        }

        public bool OperationAllowed {
            get {
                if (!DraggingPhotos && !DraggingCategory) {
                    return false;
                }

                // hovering over empty area
                if (TargetCategory == null) {
                    return false;
                }

                // Drops of photos only skip this block, so they are allowed even onto category 1.
                if (DraggingCategory) {
                    // cannot move a category to Recycled folder
                    if (this.TargetCategory.Id == 1) {
                        return false;
                    }

                    // cannot move the Recycled folder
                    if (this.SourceCategory.Id == 1) {
                        return false;
                    }

                    // cannot move the My Photos folder
                    if (this.SourceCategory.Id == 0) {
                        return false;
                    }

                    // A category with id 104 also can never be dragged.
                    if (this.SourceCategory.Id == 104) {
                        return false;
                    }

                    // cannot move a category into itself
                    if (this.SourceCategory.Id == this.TargetCategory.Id) {
                        return false;
                    }
                }

                return true;
            }
        }
    }
}
