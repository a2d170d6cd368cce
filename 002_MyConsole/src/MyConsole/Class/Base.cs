/*
 * Abstract base with an empty ITestable.Test2, a PI field and an abstract SBase.
 */
namespace MyConsole
{
    public abstract class Base : ITestable
    {
   
        public  double PI = 3.14;
        public abstract void SBase();

        public void Test2()
        {
        }
    }
}
