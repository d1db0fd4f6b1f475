using System.Linq;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    public static class PhpHelper
    {
        /// <summary>Whether a node of the tree (at any depth) has that value in the named property.</summary>
        public static bool in_array(string value, TreeNodeCollection nodes, string property)
        {
            return nodes.Descendants().Any(n => (typeof(TreeNode).GetProperty(property).GetValue(n) as string) == value);
        }

        public static string GetConfig(string key) => App.Setting(key);
    }
}
