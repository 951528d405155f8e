/*
 * Builds a bare main window with a filling view panel, a toolbar and a menu. It hands them to the
 * C_Fax module through IUserMessageHandler, then starts the message loop.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using renvofen.micaps3;

namespace renvofen.micaps
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Form mainForm = new Form();
            Panel viewArea = new Panel();
            viewArea.Dock = DockStyle.Fill;
            ToolStrip toolbar = new ToolStrip();
            MenuStrip menu = new MenuStrip();
            // The view panel comes first in the collection, so it fills only the space left after
            // the menu and toolbar dock above it.
            mainForm.Controls.AddRange(new Control[] { viewArea, toolbar, menu });
            mainForm.MainMenuStrip = menu;

            // Modules append entries here to record the buttons they add.
            ArrayList userAddedTool = new ArrayList();
            IUserMessageHandler fax = new C_Fax();
            fax.InitializedUI(viewArea, menu, toolbar, ref userAddedTool);
            Application.Run(mainForm);
        }
    }
}
