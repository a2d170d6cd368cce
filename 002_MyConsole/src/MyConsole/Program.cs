/*
 * Waits for input, runs the delegate demo that prints the button message, then waits for a key
 * before exiting.
 */
using System;
using MyConsole.MyDelegate;

namespace MyConsole
{
    class Program
    {

        static void Main(string[] args)
        {
            DelegateTest m_Delegate = new DelegateTest();
            string msg = Console.Read().ToString();
            m_Delegate.Test();
            Console.WriteLine();
            Console.ReadKey();

        }


    }
}
