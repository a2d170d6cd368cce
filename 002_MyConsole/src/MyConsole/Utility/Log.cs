/*
 * Appends entries to a per-day text file in a Log folder under the application's base directory,
 * creating the folder when it is absent. Each entry is the message, a timestamp, a separator line
 * and a blank line.
 */
using System;
using System.IO;

namespace MyConsole.Utility
{
    public class Log
    {
        public static void WriteLog(string msg)
        {
            //找到Log日志文件路径
            string path = AppDomain.CurrentDomain.BaseDirectory + "Log";
            //判断是否有对应的文件路径，如果没有，就创建
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            //写入对应的日志文件
            string filepath = Path.Combine(path, DateTime.Now.ToString("yyyy-MM-dd") + ".txt");
            try
            {
                // AppendText creates a missing file and otherwise appends, so earlier entries are
                // kept.
                using (StreamWriter sr = File.AppendText(filepath))
                {
                    sr.WriteLine("消息：" + msg);
                    sr.WriteLine("时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    sr.WriteLine("**************************************************");
                    sr.WriteLine();
                    sr.Flush();
                    sr.Close();
                    sr.Dispose();

                }
            }
            catch (IOException e)
            {
                // After an IOException, this tries once more to append the error text, and a
                // second failure propagates to the caller.
                using (StreamWriter sr = File.AppendText(filepath))
                {
                    sr.WriteLine("异常：" + e.Message);
                    sr.WriteLine("时间：" + DateTime.Now.ToString("yyy-MM-dd HH:mm:ss"));
                    sr.WriteLine("**************************************************");
                    sr.WriteLine();
                    sr.Flush();
                    sr.Close();
                    sr.Dispose();
                }
            }
        }

    }

}
