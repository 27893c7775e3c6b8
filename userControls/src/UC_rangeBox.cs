/*
 * Two integer input boxes, with a label between them and another after, form a single range entry
 * that is read back as one string.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace userControls
{
    /// <summary>
    /// The text is the two integer boxes joined by space-comma-space, for example "5 , 20";
    /// assigning Text does nothing and the constructor argument is not used.
    /// </summary>
    public class UC_rangeBox : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Left box, giving the first part of Text; uC_setIntBox2 at x 147 gives the second.
        /// </summary>
        private UC_setIntBox uC_setIntBox1;
        private Label label1;
        private UC_setIntBox uC_setIntBox2;
        private Label label2;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {

            this.uC_setIntBox1 = new userControls.UC_setIntBox();
            this.label1 = new System.Windows.Forms.Label();
            this.uC_setIntBox2 = new userControls.UC_setIntBox();
            this.label2 = new System.Windows.Forms.Label();
            // 
            // uC_setIntBox1
            // 
            this.uC_setIntBox1.Location = new System.Drawing.Point(9, 2);
            this.uC_setIntBox1.Name = "uC_setIntBox1";
            this.uC_setIntBox1.Size = new System.Drawing.Size(95, 25);
            this.uC_setIntBox1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.DimGray;
            this.label1.Location = new System.Drawing.Point(120, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(22, 18);
            this.label1.TabIndex = 2;
            this.label1.Text = "到";
            // 
            // uC_setIntBox2
            // 
            this.uC_setIntBox2.Location = new System.Drawing.Point(147, 2);
            this.uC_setIntBox2.Name = "uC_setIntBox2";
            this.uC_setIntBox2.Size = new System.Drawing.Size(95, 25);
            this.uC_setIntBox2.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.DimGray;
            this.label2.Location = new System.Drawing.Point(246, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(18, 20);
            this.label2.TabIndex = 4;
            this.label2.Text = "间";
            // 
            // UC_rangeBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.uC_setIntBox2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.uC_setIntBox1);
            this.Name = "UC_rangeBox";
            this.Size = new System.Drawing.Size(274, 29);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public UC_rangeBox(string txt)
        {
            InitializeComponent();
        }
        public override string Text
        {
            // No order between the two values is checked, so "20 , 5" can come back as readily as
            // "5 , 20".
            get
            {
                // Both parts are returned even when empty, giving " , ".
                return uC_setIntBox1.Text + " , " + uC_setIntBox2.Text;
            }
            set
            {
            }
        }
    }
}
