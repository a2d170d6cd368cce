/*
 * Concrete Base subclass whose Show writes the inherited PI, 3.14 by default.
 */
using System;

namespace MyConsole
{
    public class DervieClass:Base
    {
        public override void SBase()
        {
        }

        public void Show()
        {
            Console.Write(PI);
        }
    }
}
