/*
 * Holds a category's ID, name and Over value, and can wrap itself in a tree node.
 */
namespace Bildspel
{
    public class Category
    {
        public int ID;
        public string Name = "";
        public int Over;
        public override string ToString()
        {
            return Name;
        }

        internal System.Windows.Forms.TreeNode GetTreeNode()
        {
            // Tag keeps the Category itself, and the node key is "c" plus the ID, e.g. "c7".
            return new System.Windows.Forms.TreeNode() { 
                Tag = this ,
                Name = "c" + this.ID,
                Text = this.Name
            };
        }
    }


}
