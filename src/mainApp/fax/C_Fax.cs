/*
 * Adds a fax viewer to the host window. C_Fax puts a toolbar button there whose click opens a
 * FaxForm, answers format probes, and ignores map messages. FaxForm reads a binary file into a
 * byte buffer, and draw turns it into a 1728 by 2400 one-bit image painted into the bitmap b,
 * which Paint then copies onto the form. draw does nothing until readFile has run.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms; 
using System.IO;
using renvofen_win.XmlData;  
using System.Collections;  
using System.Drawing;
using renvofen.micaps;

namespace renvofen.micaps3
{
    class C_Fax:TestFormatClass,IUserMessageHandler 
    { 
        //需设定状态
        private bool state;
        public C_Fax()
        {
            state = true;
        }
        ~C_Fax()
        {
            
        }
        //初始化窗口
        public void InitializedUI(System.Windows.Forms.Panel viewArea,
               MenuStrip ms,  ToolStrip ts, ref  ArrayList userAddedTool)
        {
            //增加工具按钮
            ToolStripSeparator toolSep = new ToolStripSeparator(); 
            ToolStripButton faxButton = new ToolStripButton();
 
            // The image is loaded from deployPath, so if the bitmap file is missing FromFile
            // throws and the button is never added to the toolbar.
            faxButton.Image = Image.FromFile(deployPath + @"/windprofiler.bmp");
            faxButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            // Magenta pixels in the bitmap are drawn transparent.
            faxButton.ImageTransparentColor = Color.Magenta;
            faxButton.Name = "wpToolStripButton";
            faxButton.Size = new System.Drawing.Size(23, 22); 
            faxButton.Text = "&传真";
            faxButton.Click += new EventHandler(ButtonClicked);
            ts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {toolSep,faxButton}); 
            
            //工具栏控制
            UserAddedToolButtons addedTool = new UserAddedToolButtons();
            // The button is added to userAddedTool paired with this registered name.
            addedTool.RegisteredName = "RENVOFEN_MICAPS3_FAX";
            addedTool.AddedButtons = new ToolStripButton[] { faxButton };
            userAddedTool.Add(addedTool);
            
        }
        //窗口重置大小
        public void Resize(int width, int height)
        {
        }
        //窗口互动
        public void ButtonClicked(object sender, EventArgs e) 
        {
            // Each click opens a new, separate FaxForm, and Visible has just been set to true, so
            // the check below records the fax module as current.
            FaxForm faxForm = new FaxForm();
            faxForm.Visible=true;
            if (faxForm.Visible)
                GlobalRes.CurrentModual = "RENVOFEN_MICAPS3_FAX";
            else GlobalRes.CurrentModual = "RENVOFEN_MICAPS3_MAIN";
        }
        //设置地图窗口映射
        public void MapMessageHandler(int mouseId, int actionId, int KEYStatus,
                                 Point scrPos, PointF lonlat, ArrayList objectsOnGraphic)
        {
            return;
        }
     
        //测试MICAPS3.0格式
        public	override string TestFormatByFileName(string filename){
	
	        return "no";
        }
        
	    public	override string TestFormatByXmlFlag(string xmlFlag){
            // Only this exact XML flag gets "yes"; the file-name and header probes always answer
            // "no".
            if (xmlFlag == "RENVOFEN_MICAPS_DISCRETE")
                return "yes";
            return "no";
        }
	    public	override string TestFormatByHeader(string header){

	        return "no";
        }
        string IUserMessageHandler.RegisteredName
        {
            get { return base.RegisteredName; }
        }
    }

    public partial class FaxForm : Form
    {

        /// <summary>
        /// b is the back buffer used when autoredraw is on; data holds raw fax bytes, of which draw
        /// reads 2400 rows of 216 bytes.
        /// </summary>
        Bitmap b; byte[] data = new byte[2400 * 216 * 8];
        bool bRead = false; bool autoredraw = true;
        public FaxForm()
        {
            InitializeComponent();
            b = new Bitmap(ClientSize.Width, ClientSize.Height);
            this.Resize += new EventHandler(this_Resize);
            this.Paint += new PaintEventHandler(this_Paint);
        }
         private void FaxForm_Load(object sender, EventArgs e)
        {
           
        }
         public bool AutoRedraw
         {
             get { return autoredraw; }
             set { autoredraw = value; }
         }
         /// <summary>
         /// Hides Form.CreateGraphics: with AutoRedraw on, callers draw into b and the result
         /// appears on the next Paint; with it off they draw straight onto the form.
         /// </summary>
         public new Graphics CreateGraphics()
         {

             if (autoredraw)
             {
                 return Graphics.FromImage(b);
             }
             else return base.CreateGraphics();
         }
         private void this_Paint(Object s, PaintEventArgs e)
         {
             if (autoredraw)
             {
                 Graphics g = base.CreateGraphics();
                 g.DrawImage(b, 35, 0);
                 g.Dispose();
             }
         }
         private void this_Resize(Object s, EventArgs e)
         {
             // The buffer only grows, and only when both width and height exceed it, with the old
             // content redrawn at the same x offset of 35 used by Paint.
             if (ClientSize.Width > b.Width && ClientSize.Height > b.Height)
             {
                 Bitmap mnb = new Bitmap(ClientSize.Width, ClientSize.Height);
                 Graphics g = Graphics.FromImage(mnb);
                 g.DrawImage(b, 35, 0);
                 b = mnb;

                 g.Dispose();
             }
         }
         public void readFile(String filename)
         {
             if (!File.Exists(filename)) return;
             BinaryReader reader;
             FileStream fso = File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
             reader = new BinaryReader(fso);
             // Each Read fills data again from offset 0 until it returns 0 at end of file; bRead
             // is set even when the file is empty.
             int count = reader.Read(data, 0, data.Length);
             while (count > 0)
             {
                 count = reader.Read(data, 0, data.Length);
             }
             bRead = true;
             reader.Close();
         }
         public void draw()
         {
             if (!bRead) return;
             Bitmap mb = new Bitmap(1728, 2400);
             // Each row is 216 bytes at eight pixels per byte, which gives 1728 pixels and matches
             // the bitmap width.
             int width = 216, startx = 0, starty = 0, bits,y,x,br;
             for (y = 0; y < mb.Height; y++)
             {
                 for (x = 0; x < width; x++)
                 {
                     for (bits = 0; bits < 8; bits++)
                     {                         
                         // Bits are taken most significant first: for byte 0xA0 the masks 0x80 and
                         // 0x20 match at bits 0 and 2, so those pixels are blue and the other six
                         // tomato.
                         br = data[y*width+x] & (0x80 >> bits);
                         if (br != 0)
                             mb.SetPixel(startx + x * 8 + bits, starty + y, Color.Blue);
                         else
                             mb.SetPixel(startx + x * 8 + bits, starty + y, Color.Tomato);
                     }
                 }
             }
             // This calls the hiding CreateGraphics, so with AutoRedraw on the image lands in b at
             // its origin, clipped to b's size, and Invalidate lets Paint show it.
             Graphics g = CreateGraphics();
             g.DrawImage(mb, 0,0,mb.Width,mb.Height);
             g.Dispose(); mb.Dispose();
             Invalidate();
        }
         private void button1_Click(object sender, EventArgs e)
         {
             readFile("D:\\micapsData\\fax\\j0057.bin");
             draw();
         }

    }
}
