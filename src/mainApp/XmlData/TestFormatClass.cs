/*
 * Base class for format-detection modules. Each subclass answers, as a string, whether a file
 * name, an XML flag or a header belongs to its format, and may use the application's base
 * directory in deployPath.
 */
using System;

namespace renvofen_win.XmlData
{
    //数据格式模块的基类
    public abstract class TestFormatClass
    {
        //程序部署目录
        protected string deployPath = AppDomain.CurrentDomain.BaseDirectory;

        public string RegisteredName { get; protected set; }

        public abstract string TestFormatByFileName(string filename);
        public abstract string TestFormatByXmlFlag(string xmlFlag);
        public abstract string TestFormatByHeader(string header);
    }
}
