/*
 * Stores a message and raises Btn_Click with it when Onclick runs, and Button_Click is a handler
 * that prints it. LogAttribute wraps Onclick, so each call also writes log entries.
 */
using System;
using MyConsole.MyAspect;

namespace MyConsole.MyDelegate
{
    public delegate void EventHandler(string msg);

    public class MyButton
    {
        public EventHandler Click;
        public event EventHandler Btn_Click;
        private string message { get; set; }

        public MyButton(string message)
        {
            this.message = message;
        }
        [LogAttribute]
        public void Onclick()
        {
            int.TryParse("", out int i);

            // With no subscribers the event is null, and invoking it would throw.
            if (Btn_Click != null)
            {
                this.Btn_Click(this.message);
            }
        }

        public void Button_Click(string msg)
        {
            Console.WriteLine(msg);
        }
        
    }
}
