// Stand-in for Sunny.UI's CollectionsEx: First / Last of a sequence (plain static calls),
// and Descendants of a tree's nodes (all levels), read by the save-to-list code.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Sunny.UI
{
    public static class CollectionsEx
    {
        public static T First<T>(IEnumerable<T> items)
        {
            return items.First();
        }

        public static T Last<T>(IEnumerable<T> items)
        {
            return items.Last();
        }

        public static IEnumerable<TreeNode> Descendants(this TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (var child in node.Nodes.Descendants())
                    yield return child;
            }
        }
    }
}
