/*
 * Appends text messages to zxBox.log in the current working directory. Each message is wrapped in
 * a Msg and written as its ToString text. Write and Dispose share one lock, so a write cannot run
 * while the writer is being closed. A Write after Dispose reopens the file rather than failing.
 */
using System;
using System.IO;
using System.Text;

namespace solleDor
{
    public enum MsgType
    {
        Unknown,
        Information
    }

    /// <summary>
    /// 日志文件：运行目录下的 zxBox.log，每条消息以 Msg 的文本形式追加。
    /// </summary>
    public class Log : IDisposable
    {
        private StreamWriter writer;
        private object locker = new object();

        public Log()
        {
            writer = Open();
        }

        private static StreamWriter Open()
        {
            // Append creates the file if it is missing. FileShare.ReadWrite lets other handles
            // open the log while this writer holds it.
            FileStream fs = new FileStream(Environment.CurrentDirectory + "\\zxBox.log", FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
            StreamWriter sw = new StreamWriter(fs, Encoding.UTF8);
            // Each Write reaches the file at once instead of waiting in the writer's buffer.
            sw.AutoFlush = true;
            return sw;
        }

        public void Write(string text, MsgType type)
        {
            Msg msg = new Msg(text, type);
            lock (locker)
            {
                //关闭后再写入时重新打开
                if (writer == null)
                {
                    writer = Open();
                }
                writer.Write(msg.ToString());
            }
        }

        public void Dispose()
        {
            lock (locker)
            {
                if (writer != null)
                {
                    writer.Close();
                    writer = null;
                }
            }
        }
    }
}
