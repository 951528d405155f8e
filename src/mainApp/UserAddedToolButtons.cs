/*
 * Pairs a module's registered name with the toolbar buttons that module added.
 */
using System.Windows.Forms;

namespace renvofen.micaps
{
    //模块添加的工具按钮
    public class UserAddedToolButtons
    {
        public string RegisteredName { get; set; }
        public ToolStripButton[] AddedButtons { get; set; }
    }
}
