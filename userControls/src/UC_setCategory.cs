/*
 * A text box that copies its text into linkLabel1 and lays out label and both links whenever it is
 * resized; those three must be assigned first.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DBase;

namespace userControls
{
    public class UC_setCategory : TextBox
    {
        public LinkLabel linkLabel1;
        public LinkLabel linkLabel2;
        public TextBox label;
      
        public String moduleid;
        public string ParentId;
       
        public UC_setCategory()
        {
            this.TextChanged += new EventHandler(UC_setCategory_TextChanged);
            this.SizeChanged += new EventHandler(UC_setCategory_SizeChanged);
        }


        void UC_setCategory_TextChanged(object sender, EventArgs e)
        {
            linkLabel1.Text = this.Text;
        }

        public void LoadLinks(string _linkData)
        {
            linkLabel1.Links[0].LinkData = _linkData; linkLabel2.Links[0].LinkData = _linkData;
        }

        private void UC_setCategory_SizeChanged(object sender, EventArgs e)
        {
            // E.g. width 400 and a linkLabel1 60 wide give label 400/2 − 60 − 5 = 135; linkLabel1
            // then sits 2 px past label's right edge, and linkLabel2 sits 5 px from the right.
            label.Width = this.Width/2 - linkLabel1.Width-5;
            this.linkLabel1.Location = new Point(label.Width + label.Location.X+2, 1);
            this.linkLabel2.Location = new Point(this.Width - linkLabel2.Width-5, 1);
        }
    }
}
