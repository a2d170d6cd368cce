/*
 * Captures Console output in a StringWriter: DelegateTest.Test must print "valdavia" and leave the
 * aspect's OnEntry, OnSuccess and OnExit messages, in that order, in the day's log file, and
 * DervieClass.Show must print 3.14.
 */
using System;
using System.IO;
using System.Linq;
using MyConsole;
using MyConsole.MyDelegate;
using Xunit;

namespace Tests
{
    public class MyConsoleTests
    {
        [Fact]
        public void ClickIsLoggedByTheAspectAndRaisesTheEvent()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", DateTime.Now.ToString("yyyy-MM-dd") + ".txt");
            // Deleting the day's log first keeps entries from earlier runs out of the assertion.
            if (File.Exists(file)) File.Delete(file);
            var output = new StringWriter();
            Console.SetOut(output);

            new DelegateTest().Test();

            Assert.Equal("valdavia" + Environment.NewLine, output.ToString());
            var entries = File.ReadAllLines(file).Where(line => line.StartsWith("消息："));
            Assert.Equal(new[] { "消息：OnEntry。。。。", "消息：OnSuccess。。。。", "消息：OnExit。。。。" }, entries);
        }

        [Fact]
        public void ShowWritesPi()
        {
            var output = new StringWriter();
            Console.SetOut(output);

            new DervieClass().Show();

            Assert.Equal("3.14", output.ToString());
        }
    }
}
