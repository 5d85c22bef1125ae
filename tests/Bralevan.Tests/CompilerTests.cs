/*
 * These tests run BralevanCompilerCore on small programs and check the bytes it emits and the
 * errors it reports. Each test builds a core from source lines and two connection codes, calls
 * Compile once, and then reads PC, LineCount, ErrorCount, ErrorMessage and the first PC bytes of
 * BinaryProgram. The cases cover plain commands, both compile passes, label jumps, patched if/else
 * and for/next jumps, port choice by connection code, and the program size limit.
 */
using System.Linq;
using Xunit;

namespace Bralevan.Tests
{
    public class CompilerTests
    {
        // Lines are joined with '\r', as Window1 hands them to the compiler.
        static BralevanCompilerCore Compiled(int p1, int p2, params string[] lines)
        {
            return new BralevanCompilerCore(string.Join("\r", lines), p1, p2);
        }

        static byte[] Bytes(BralevanCompilerCore core)
        {
            // Only the first PC bytes belong to the program, so the expected arrays are compared
            // against exactly that many bytes.
            return core.BinaryProgram.Take(core.PC).ToArray();
        }

        [Fact]
        public void CompilesAProgram()
        {
            // "MOTOR" in capitals compiles to the same 180 opcode as "motor" does elsewhere, so
            // command words are matched without regard to case.
            BralevanCompilerCore core = Compiled(0, 0, "MOTOR 1 50", "led green right on", "wait 300", "7seg 5", "emotor cw", "device.2 off");

            Assert.True(core.Compile());
            Assert.Equal(6, core.LineCount);
            // Five of the lines give 4 bytes each, and "7seg 5" gives four 4-byte 181 commands, so
            // 5*4 + 16 = 36.
            Assert.Equal(36, core.PC);
            Assert.Equal(new byte[] {
                180, 0, 1, 50,
                181, 0, 6, 1,
                196, 0, 44, 1,
                181, 0, 5, 1, 181, 0, 3, 0, 181, 0, 2, 1, 181, 0, 4, 0,
                180, 0, 0, 1,
                181, 0, 2, 0 }, Bytes(core));
        }

        [Fact]
        public void ReportsErrorsOfBothPasses()
        {
            // Pass 1: a missing argument is reported with its line, and the lines after it are
            // still checked.
            BralevanCompilerCore syntax = Compiled(0, 0, "motor 1 50", "wait", "led green right on", "emotor");
            Assert.False(syntax.Compile());
            // Two errors are counted because the first pass reports "wait" with no number and
            // still goes on to report "emotor" with no direction.
            Assert.Equal(2, syntax.ErrorCount);
            Assert.Equal("error line:2  param=1 command=wait  this parametr should be a number or register\r\n"
                + "error line:4  param=1 command=emotor  this parametr should be CW/CCW/STOP\r\n", syntax.ErrorMessage);

            // Pass 2: a value out of range.
            BralevanCompilerCore range = Compiled(0, 0, "wait 1", "motor 1 150", "wait 2");
            // Every line passes the syntax check, so the error here comes from the second pass,
            // which checks the range of the motor power.
            Assert.False(range.Compile());
            Assert.Equal(1, range.ErrorCount);
            Assert.Contains("command=motor  power of motors must be less than 100.", range.ErrorMessage);

            // An empty program compiles without error and emits zero bytes.
            BralevanCompilerCore empty = Compiled(0, 0, "");
            Assert.True(empty.Compile());
            Assert.Equal(0, empty.PC);
        }

        [Fact]
        public void FirstPassReportsLinesThatMissAPart()
        {
            // "wait" fails the first pass, so the second pass does not run and the other lines
            // are reported only when the first pass checks them.
            BralevanCompilerCore core = Compiled(0, 0, "wait", "motor 1 + x", "motor r.1 + x", "r.1 = motor",
                "ifultrasonic > r.1", "iftemp > r.1", "ifgas > r.1", "iflaser > r.1", "ifextra > r.1",
                "endif", "endif", "endif", "endif", "endif");
            Assert.False(core.Compile());
            // The five endif lines add no errors in this case, so 14 lines give 9 reports, one for
            // each of the first nine lines.
            Assert.Equal(9, core.ErrorCount);
            string[] expected = {
                "command=wait  this parametr should be a number or register",
                "command=motor  this parametr should be a number", "command=motor  this parametr should be a number",
                "command=math commands  unknown command ", "command=ifultrasonic  miss then", "command=iftemp  miss then",
                "command=ifgas  miss then", "command=iflaser  miss then", "command=ifextra  miss then" };
            string[] reported = core.ErrorMessage.Split(new[] { "\r\n" }, System.StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < expected.Length; i++)
                Assert.Contains(string.Format("error line:{0} ", i + 1), reported[i]);
            // Each report is compared from "command=" onward, because the line number before it
            // was already checked in the loop above.
            Assert.Equal(expected, reported.Select(line => line.Substring(line.IndexOf("command="))));
        }

        [Fact]
        public void GotoTakesTheLabelsAddress()
        {
            // 16 lines of 16 bytes put the forward label past 255, so both address bytes count.
            string[] lines = new[] { "start:", "goto ahead" }
                .Concat(Enumerable.Repeat("7seg 1", 16))
                .Concat(new[] { "ahead:", "goto start" }).ToArray();
            BralevanCompilerCore core = Compiled(0, 0, lines);

            Assert.True(core.Compile());
            // The labels take no bytes, each goto takes 4 and each "7seg 1" takes 16, so 4 + 256 +
            // 4 = 264.
            Assert.Equal(264, core.PC);
            // The label "ahead" is at 4 + 256 = 260, which is stored low byte first as 4 and then
            // 1.
            Assert.Equal(new byte[] { 195, 195, 4, 1 }, Bytes(core).Take(4));
            // The last goto jumps back to "start" at address 0.
            Assert.Equal(new byte[] { 195, 195, 0, 0 }, Bytes(core).Skip(260));

            BralevanCompilerCore unknown = Compiled(0, 0, "motor 1 50", "goto nowhere");
            Assert.False(unknown.Compile());
            Assert.Equal(1, unknown.ErrorCount);
            Assert.Contains("command=goto  cannot find label", unknown.ErrorMessage);
        }

        [Fact]
        public void IfElseEndifPatchesItsJumps()
        {
            BralevanCompilerCore core = Compiled(0, 0, "if r.1 == 5 then", "motor 1 50", "else", "motor 2 50", "endif");
            Assert.True(core.Compile());
            // The if takes 8 bytes and its false target is 16, just past the goto that else emits;
            // that goto jumps to 20, the address after endif.
            Assert.Equal(new byte[] {
                183, 2, 1, 255, 16, 0, 5, 0,
                180, 0, 1, 50,
                195, 195, 20, 0,
                180, 0, 2, 50 }, Bytes(core));

            BralevanCompilerCore nested = Compiled(0, 0,
                "if r.1 > 1 then", "r.1 ++", "else",
                "if r.2 > 2 then", "r.2 ++", "else",
                "if r.3 > 3 then", "r.3 ++", "else",
                "r.4 ++", "endif", "endif", "endif");
            Assert.True(nested.Compile());
            // Each if takes 8 bytes, each "++" takes 4 and each else goto takes 4, so 3*8 + 4*4 +
            // 3*4 = 52.
            Assert.Equal(52, nested.PC);
            // The three else gotos sit at 12, 28 and 44, and all of them are patched to 52, the
            // end of the program.
            foreach (int jump in new[] { 12, 28, 44 })
                Assert.Equal(new byte[] { 195, 195, 52, 0 }, Bytes(nested).Skip(jump).Take(4));

            BralevanCompilerCore unmatched = Compiled(0, 0, "endif");
            Assert.False(unmatched.Compile());
            Assert.Contains("command=endif  miss match endif", unmatched.ErrorMessage);

            BralevanCompilerCore elseAfter = Compiled(0, 0, "endif", "else");
            Assert.False(elseAfter.Compile());
            Assert.Contains("command=else  miss match else", elseAfter.ErrorMessage);
        }

        [Fact]
        public void ForNextLoopsBackAndPatchesItsExit()
        {
            BralevanCompilerCore core = Compiled(0, 0, "for r.1 = 3", "motor 1 50", "next");
            Assert.True(core.Compile());
            // The for first stores 3 into r.1 and then tests it at address 8, with an exit target
            // of 28, the address after next; next emits 200 for r.1 and then a goto back to the
            // test at 8.
            Assert.Equal(new byte[] {
                184, 1, 255, 0, 3, 0, 0, 0,
                183, 0, 1, 255, 28, 0, 0, 0,
                180, 0, 1, 50,
                200, 200, 1, 0, 195, 195, 8, 0 }, Bytes(core));

            BralevanCompilerCore unmatched = Compiled(0, 0, "next");
            Assert.False(unmatched.Compile());
            Assert.Contains("command=next  miss match next", unmatched.ErrorMessage);
        }

        [Fact]
        public void ConnectedModulesChooseThePort()
        {
            BralevanCompilerCore socket1 = Compiled(92, 0, "servo.1 = 90.50");
            Assert.True(socket1.Compile());
            byte[] expected = {
                182, 0, 22, 255, 16, 0, 87, 1,
                180, 0, 1, 206,
                195, 195, 0, 0,
                182, 1, 22, 255, 32, 0, 67, 1,
                180, 0, 1, 50,
                195, 195, 0, 0,
                180, 0, 1, 0 };
            Assert.Equal(expected, Bytes(socket1));

            BralevanCompilerCore socket2 = Compiled(91, 0, "servo.1 = 90.50");
            Assert.True(socket2.Compile());
            // The only change from connection code 92 to 91 is the byte at offsets 2 and 18, which
            // goes from 22 to 26.
            expected[2] = expected[18] = 26;
            Assert.Equal(expected, Bytes(socket2));

            BralevanCompilerCore auto = Compiled(102, 0, "r.1 = gas", "r.2 = laser", "r.3 = extra", "r.4 = temp");
            Assert.True(auto.Compile());
            // With connection code 102, each sensor read becomes a 184 command whose last byte is
            // chosen by the sensor.
            Assert.Equal(new byte[] {
                184, 1, 253, 24,
                184, 2, 253, 23,
                184, 3, 253, 19,
                184, 4, 253, 22 }, Bytes(auto));
        }

        [Fact]
        public void RefusesAProgramTooLong()
        {
            BralevanCompilerCore core = Compiled(0, 0, Enumerable.Repeat("7seg 1", 64).ToArray());

            Assert.False(core.Compile());
            // 64 lines of 16 bytes fill 1024 bytes exactly, and at that size Compile refuses the
            // program.
            Assert.Equal(1024, core.PC);
            // This message ends with "\n" alone, unlike the per-line errors, which end with
            // "\r\n".
            Assert.Equal("program is too long.\n", core.ErrorMessage);
        }
    }
}
