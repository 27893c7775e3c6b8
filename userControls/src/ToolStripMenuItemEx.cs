using System;
using System.Windows.Forms;
using System.Drawing;
using Newtonsoft.Json;
using DBase;

namespace userControls
{
    /// <summary>
    /// Keeps the link label pinned two pixels from the right edge whenever the label is resized;
    /// the caller must set linkLabel1 before then.
    /// </summary>
    public class ToolStripMenuItemEx : Label
    {
        public LinkLabel linkLabel1;
        public ToolStripMenuItemEx()
        {
            this.SizeChanged += new EventHandler(this_SizeChanged);
        }

        private void this_SizeChanged(object sender, EventArgs e)
        {
            this.linkLabel1.Location = new Point(this.Width - linkLabel1.Width-2, 1);
        }
    }
}
