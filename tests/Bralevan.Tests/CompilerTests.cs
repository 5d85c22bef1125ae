using Xunit;

namespace Bralevan.Tests
{
    public class CompilerTests
    {
        static byte[] Bytes(BralevanCompilerCore core)
        {
            byte[] bytes = new byte[core.PC];
            System.Array.Copy(core.BinaryProgram, bytes, core.PC);
            return bytes;
        }

        [Fact]
        public void CompilesAShortProgram()
        {
            BralevanCompilerCore core = new BralevanCompilerCore(string.Join("\r", "motor 1 50", "wait 300"), 0, 0);

            Assert.True(core.Compile());
            Assert.Equal(8, core.PC);
            Assert.Equal(new byte[] { 180, 0, 1, 50, 196, 0, 44, 1 }, Bytes(core));
        }
    }
}
