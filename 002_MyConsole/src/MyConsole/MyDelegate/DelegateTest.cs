/*
 * Subscribes a button's own handler to its event, then fires it to print the message.
 */
namespace MyConsole.MyDelegate
{
    public class DelegateTest
    {
        public void Test()
        {
            MyButton m_Btn = new MyButton("valdavia");
            m_Btn.Btn_Click += m_Btn.Button_Click;
            m_Btn.Onclick();
        }
    }
}
