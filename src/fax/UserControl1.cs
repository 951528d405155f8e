/*
 * An empty Windows Forms user control: the constructor creates a component container and sets
 * font-based scaling, and Dispose releases that container before the base control.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace fax
{
    public class UserControl1 : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        public UserControl1()
        {
            InitializeComponent();
        }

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
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
