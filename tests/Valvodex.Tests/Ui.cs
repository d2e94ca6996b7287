using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Valvodex.Tests
{
    /// <summary>
    /// Finds the windows' parts by name, as the user finds them by label.
    /// </summary>
    static class Ui
    {
        public static ToolStripMenuItem Menu(Form mdi, string name)
        {
            // Throws unless the form has exactly one MenuStrip and exactly one item with that
            // name, at any depth.
            return Items(mdi.Controls.OfType<MenuStrip>().Single().Items).Single(i => i.Name == name);
        }

        static IEnumerable<ToolStripMenuItem> Items(ToolStripItemCollection items)
        {
            // Separators and other non-menu items are skipped. The recursion reaches submenus of
            // any depth.
            foreach (ToolStripMenuItem item in items.OfType<ToolStripMenuItem>())
            {
                yield return item;
                foreach (ToolStripMenuItem child in Items(item.DropDownItems)) yield return child;
            }
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches nested containers too. Throws when the name is missing or repeated, or when
            // the control has another type.
            return (T)parent.Controls.Find(name, true).Single();
        }
    }
}
