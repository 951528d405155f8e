using System .IO.Ports;
using System.Windows.Forms;
using System.Drawing; 

namespace renvofen.micaps3
{
    partial class FaxForm
    {  
        private System.Windows.Forms.Button button1;
        private System.ComponentModel.IContainer components = null;

        void InitializeComponent(){
        this.button1 = new System.Windows.Forms.Button(); 
        this.button1.Location = new System.Drawing.Point (323, 244);
        this.button1.Name = "button1";
        this.button1.Size = new System.Drawing.Size(55, 24);
        this.button1.TabIndex = 0;
        this.button1.Text = "button1"; 
        this.button1.UseVisualStyleBackColor = true; 
        this.button1.Click += new System.EventHandler(this.button1_Click);
        this.ClientSize = new System.Drawing.Size(400, 280);
        this.Controls.Add(this.button1);
        this.Load += new System.EventHandler(this.FaxForm_Load);
            }
     
    }

}
