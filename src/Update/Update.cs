/*
 * Defines the window that reports a finished update, with one label filling it.
 */
using System.Windows.Forms;

namespace Update
{
    public class Update : Form
    {
        public Update()
        {
            Text = "Update";
            Controls.Add(new Label { Text = "Update complete.", Dock = DockStyle.Fill });
        }
    }
}
