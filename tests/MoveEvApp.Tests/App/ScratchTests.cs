using Xunit;
using System.Linq;
namespace MoveEvApp.Tests.App
{
    public class ScratchTests : AppTest
    {
        public ScratchTests(Portal portal) : base(portal) { }
        void Log(string s) { System.IO.File.AppendAllText("/tmp/scratch.log", s + "\n"); }
        [Fact]
        public void Scratch()
        {
            var w = new System.IO.StreamWriter("/tmp/scratch.console") { AutoFlush = true }; System.Console.SetOut(w); System.Console.SetError(w);
            foreach (var line in System.IO.File.ReadAllLines("/tmp/scratch.txt")) { Log("> " + line); Log(Do(line)); }
        }
    }
}
