/*
 * Contract requiring Test2, which Base implements with an empty body.
 */
namespace MyConsole
{
    public interface ITestable
    {
        void Test2();
    }
}
