/*
 * Defines the contract through which the host hands its view panel, menu and toolbar to a module
 * for setup.
 */
using System.Collections;
using System.Windows.Forms;

namespace renvofen.micaps
{
    //主程序调用模块的接口
    public interface IUserMessageHandler
    {
        string RegisteredName { get; }
        void InitializedUI(Panel viewArea, MenuStrip ms, ToolStrip ts, ref ArrayList userAddedTool);
    }
}
