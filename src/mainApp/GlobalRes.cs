/*
 * Keeps the registered name of the currently active module in one static property.
 */
namespace renvofen.micaps
{
    public static class GlobalRes
    {
        //当前模块的注册名
        public static string CurrentModual { get; set; }
    }
}
