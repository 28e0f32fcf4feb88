using System.Windows.Forms;

namespace AlsaTro.Resouces.editors.forms
{
    /// <summary>
    /// Design-time form that StructuredColumnsEditor opens for GFStructured's columns: a list of
    /// the columns and a property grid of the chosen one.
    /// </summary>
    public class frmStructuredColumns : Form
    {
        private object _columns;
        public object columns { get { return _columns; } }

        public frmStructuredColumns(object value)
        {
            _columns = value;
            Text = "Nastavení sloupců selectu";
            PropertyGrid grid = new PropertyGrid();
            grid.Dock = DockStyle.Fill;
            ListBox list = new ListBox();
            list.Dock = DockStyle.Left;
            if (value is object[]) list.Items.AddRange((object[])value);
            list.SelectedIndexChanged += delegate { grid.SelectedObject = list.SelectedItem; };
            Controls.Add(grid);
            Controls.Add(list);
        }
    }
}
