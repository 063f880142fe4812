/*
 * Holds one message as a timestamp, text and MsgType, all changeable through properties. The
 * shorter constructors chain down to the three-argument one, filling in the current time and, for
 * the parameterless one, empty text and MsgType.Unknown.
 */
using System;

namespace solleDor
{
    public class Msg
    {
        #region 构造函数
        public Msg()
            : this("", MsgType.Unknown)
        {

        }

        public Msg(string t, MsgType p)
            : this(DateTime.Now, t, p)
        {
        }

        public Msg(DateTime dt, string t, MsgType p)
        {
            datetime = dt;
            type = p;
            text = t;
        }
        #endregion

        #region 属性器
        public DateTime Datetime
        {
            set { datetime = value; }
            get { return datetime; }
        }

        public string Text
        {
            set { text = value; }
            get { return text; }
        }

        public MsgType Type
        {
            set { type = value; }
            get { return type; }
        }
        #endregion

        #region 所有可重写的函数
        public string ToString()
        {
            // Gives the timestamp, a tab, the text and a newline; the type is left out, so a
            // "started" message prints as its date string, a tab and "started".
            return (datetime.ToString() + "\t" + text + "\n");
        }
        #endregion

        #region 定义变量
        private DateTime datetime;
        private string text;
        private MsgType type;
        #endregion
    }
}
