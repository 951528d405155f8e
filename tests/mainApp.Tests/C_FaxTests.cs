/*
 * xUnit tests for the C_Fax module and its FaxForm window. They check which format flags C_Fax
 * claims, and that InitializedUI registers one toolbar button whose click opens a FaxForm and sets
 * GlobalRes.CurrentModual. They also check that button1 renders fax bit rows as blue and tomato
 * pixels. ClickButton1 shows a full-page FaxForm under a fresh working directory, clicks button1
 * and reads the form's private bitmap by reflection.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using renvofen.micaps;
using renvofen.micaps3;
using Xunit;

namespace mainApp.Tests
{
    public class C_FaxTests
    {
        [Fact]
        public void OnlyTheDiscreteXmlFlagIsTakenAsThisFormat()
        {
            C_Fax fax = new C_Fax();
            // Only the discrete flag gets yes; the module's own registered name, passed as an XML
            // flag, still gets no.
            Assert.Equal("yes", fax.TestFormatByXmlFlag("RENVOFEN_MICAPS_DISCRETE"));
            Assert.Equal("no", fax.TestFormatByXmlFlag("RENVOFEN_MICAPS3_FAX"));
            Assert.Equal("no", fax.TestFormatByFileName("j0057.bin"));
            Assert.Equal("no", fax.TestFormatByHeader("diamond 3"));
        }

        [Fact]
        public void FaxButtonIsRegisteredAndOpensTheFaxWindow()
        {
            ToolStrip toolbar = new ToolStrip();
            ArrayList userAddedTool = new ArrayList();
            IUserMessageHandler fax = new C_Fax();
            fax.InitializedUI(new Panel(), new MenuStrip(), toolbar, ref userAddedTool);

            // The toolbar starts empty, so a separator at index 0 and the button at index 1 are
            // exactly what InitializedUI added.
            Assert.IsType<ToolStripSeparator>(toolbar.Items[0]);
            ToolStripButton button = Assert.IsType<ToolStripButton>(toolbar.Items[1]);
            UserAddedToolButtons added = Assert.IsType<UserAddedToolButtons>(Assert.Single(userAddedTool));
            Assert.Equal("RENVOFEN_MICAPS3_FAX", added.RegisteredName);
            Assert.Same(button, Assert.Single(added.AddedButtons));

            button.PerformClick();
            FaxForm faxForm = Assert.Single(Application.OpenForms.OfType<FaxForm>());
            faxForm.Close();
            // The click is expected to leave the fax module's registered name as the current
            // module.
            Assert.Equal("RENVOFEN_MICAPS3_FAX", GlobalRes.CurrentModual);
        }

        [Fact]
        public void Button1DrawsSetBitsBlueAndClearBitsTomato()
        {
            // Each row is 216 bytes, which is 1728 bits, matching the 1728-pixel width; 0x80 sets
            // only the leading bit, so row 0 lights pixel (0,0) but not (1,0), and row 2399 lights
            // (0,2399).
            byte[] rows = new byte[216 * 2400];
            rows[0] = 0x80;
            rows[216 * 2399] = 0x80;
            // Without fax data the test expects the buffer to stay unpainted, reading ARGB 0 at
            // (0,0).
            Assert.Equal(0, ClickButton1(null).GetPixel(0, 0).ToArgb());
            Bitmap drawn = ClickButton1(rows);
            Assert.Equal(Color.Blue.ToArgb(), drawn.GetPixel(0, 0).ToArgb());
            Assert.Equal(Color.Tomato.ToArgb(), drawn.GetPixel(1, 0).ToArgb());
            Assert.Equal(Color.Tomato.ToArgb(), drawn.GetPixel(0, 1).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), drawn.GetPixel(0, 2399).ToArgb());
        }

        //在新的工作目录中打开整页大小的传真窗口并点击button1, 返回其缓冲图; fax为null时没有传真文件
        private static Bitmap ClickButton1(byte[] fax)
        {
            string previous = Environment.CurrentDirectory;
            // A directory named by a new GUID gives each call its own empty working directory.
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            if (fax != null) File.WriteAllBytes(@"D:\micapsData\fax\j0057.bin", fax);
            FaxForm form = new FaxForm();
            form.Show();
            form.ClientSize = new Size(1728, 2400);
            ((Button)form.Controls["button1"]).PerformClick();
            // The working directory is restored before the form is closed, so later tests are
            // unaffected.
            Environment.CurrentDirectory = previous;
            // Reads the private field b by reflection, so renaming that field breaks this helper.
            Bitmap b = (Bitmap)typeof(FaxForm).GetField("b", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            form.Close();
            return b;
        }
    }
}
