/*
 * Holds the compiler's shared state and helpers. Compile appends an end marker to the source, runs
 * the first pass and then the second, and accepts the result only if both passes reach the same pc
 * and it is at most 1008. nexttoken cuts the text into words, operator runs and line ends at the
 * shared inputpc cursor, tokentype sorts them into classes, isnum and getint turn values into
 * numbers, and errormessage counts a fault, skips to the next line and appends a numbered message.
 */
using System;

namespace Bralevan
{
	internal partial class BralevanCompilerCore
	{
        /// <summary>
        /// Collects one line per fault, each ending in \r\n; the two size checks in Compile add
        /// lines ending in \n.
        /// </summary>
        private string errorMessage;
		/// <summary>
		/// The source text; Compile appends the end marker to it, and errormessage reads this field
		/// rather than the parameter passed to a pass, so both must be the same string.
		/// </summary>
		private string text;
        /// <summary>
        /// Label table of 300 entries; the first pass fills it with label names and servo entries
        /// and the pc each stands at.
        /// </summary>
        labtab[] tab;
		/// <summary>
		/// 8000-byte output buffer, allocated once and zeroed at the start of every Compile; the
		/// first pass does not write it.
		/// </summary>
		private byte[] program;
		/// <summary>
		/// Cursor into text shared by nexttoken, both passes and errormessage.
		/// </summary>
		private int inputpc = 0;
        public int p1 = 0, p2 = 0;
		/// <summary>
		/// Count of errormessage calls; zero at the end of a pass means no fault was reported.
		/// </summary>
		private int error = 0;
		private int pc = 0;
		/// <summary>
		/// Lines finished so far; errormessage prints it plus one as the faulty line's number.
		/// </summary>
		private int endlinecount = 0;
        private int tab_index = 0;
        /// <summary>
        /// The first pass's pc total, kept because the second pass sets pc again.
        /// </summary>
        public int testpc = 0;

        /// <summary>
        /// Stores the source and the two optional numbers, and allocates the output buffer and
        /// label table once; every later Compile reuses them.
        /// </summary>
        public BralevanCompilerCore(string code, int pa1 = 0, int pa2 = 0)
		{
			text = code;
            p1 = pa1;
            p2 = pa2;
			errorMessage = "";
			program = new byte[8000];
            tab = new labtab[300];
        }
		public string ErrorMessage { get { return errorMessage; } }
		/// <summary>
		/// Returns the buffer itself, so a later Compile changes what a caller already holds.
		/// </summary>
		public byte[] BinaryProgram { get { return program; } }
		/// <summary>
		/// Counts errormessage calls, so the nesting message at the end of the first pass counts as
		/// one error too.
		/// </summary>
		public int ErrorCount { get { return error; } }
		public int LineCount { get { return endlinecount; } }
		/// <summary>
		/// After a successful Compile, the program size both passes agreed on, at most 1008.
		/// </summary>
		public int PC { get { return pc; } }

        public bool Compile()
        {
            // The passes stop at the token end, so a \r and end are appended: motor 1 cw becomes
            // motor 1 cw\rend and its last line closes normally. If the text already ends in \r
            // only end is added, and empty text becomes end alone, so the first pass counts no
            // lines.
            if (text.Length > 0 && text[text.Length - 1] != '\r')
				text = text + '\r'+"end";
            else text = text + "end";

			
            // Both passes read from the start; the first pass also resets these itself.
            inputpc = 0;
			pc = 0;
            // Clears every byte, so nothing from an earlier compile stays in the output.
            for (int i = 0; i < program.Length; i++) program[i] = 0;

            if(firstview(text) == true)           
            {
                // Saved before the second pass runs, because that pass changes pc.
                testpc = pc;

                if(seccendview(text)==true)
                {
                    // The passes must agree on each line's size, e.g. 108 for a leg line; any
                    // difference in the totals ends here, with endlinecount raised by one before
                    // the message is added.
                    if (testpc != pc)
                    {
                        endlinecount++;
                        errorMessage += "program counter error.\n";
                        return false;
                    }
                    
                    else if (pc > 1008)
                    {
                        // Sizes up to 1008 pass: 252 lines of 4 give exactly 1008 and compile,
                        // while one more gives 1012 and is refused.
                        endlinecount++;
                        errorMessage += "program is too long.\n";
                        return false;
                    }
                    else
                    {

                        return true;
                    }
                }          
            }
            // Reached when either pass returns false; the first pass's faults are already in
            // errorMessage.
            return false; 
        }

        /// <summary>
        /// Turns a value token into a number: digit strings go through Convert.ToInt32, which
        /// throws OverflowException above int.MaxValue, then fixed codes follow for value words,
        /// matched ignoring case, and for operator tokens, matched exactly. Codes are shared, e.g.
        /// up, cw, right and on are all 1, and &gt;= and =&gt; both give 4. Any token not listed,
        /// including immediate, gives 0, the same as stop or off.
        /// </summary>
        private static int getint(string s)
        {
            if (isnum(s))
                return Convert.ToInt32(s);
            else if (string.Compare(s, "up", true) == 0)
                return 1;//_UP_;
            else if (string.Compare(s, "down", true) == 0)
                return 2;//_DOWN_;
            else if (string.Compare(s, "stop", true) == 0)
                return 0;//_STOP_;
            else if (string.Compare(s, "cw", true) == 0)
                return 1;
            else if (string.Compare(s, "ccw", true) == 0)
                return 2;

            else if (string.Compare(s, "right", true) == 0)
                return 1;
            else if (string.Compare(s, "left", true) == 0)
		        return 2;

            else if (string.Compare(s, "on", true) == 0)
                return 1;//_ON_;
            else if (string.Compare(s, "off", true) == 0)
                return 0;//_OFF_;

            else if (string.Compare(s, "yellow", true) == 0)
                return 0;
            else if (string.Compare(s, "green", true) == 0)
                return 1;
            else if (string.Compare(s, "red", true) == 0)
                return 2;

            else if (string.Compare(s, "forward", true) == 0)
                return 0;
            else if (string.Compare(s, "backward", true) == 0)
                return 1;
            else if (string.Compare(s, "turnright", true) == 0)
                return 2;
            else if(string.Compare(s, "turnleft", true) == 0)
                return 3;

            else if(string.Compare(s, "in", true) == 0)
                return 0;
            else if(string.Compare(s, "out", true) == 0)
                return 1;
            else if (string.Compare(s, "analog", true) == 0)
                return 2;
            else if(string.Compare(s, "pulse", true) == 0)
                return 12;
            else if (s == "==")
                return 2;//_EQ_;
            else if (s == "!=")
                return 3;//_NE_;
            else if (s == "<>")
                return 3;//_NE_;
            else if (s == "<")
                return 1;//_LT_;
            else if (s == "<=")
                return 5;//_LE_;
            else if (s == "=<")
                return 5;//_LE_;
            else if (s == ">")
                return 0;//_GT_;
            else if (s == ">=")
                return 4;//_GE_;
            else if (s == "=>")
                return 4;//_GE_;
            else if (s == "+")
                return 185;//_ADD_;
            else if (s == "-")
                return 186;//_SUB_;
            else if (s == "/")
                return 199;//_DIV_;
            else if (s == "*")
                return 198;//_MULT_;
            else if (s == "&")
                return 187;//_AND_;
            else if (s == "|")
                return 188;//_OR_;
            else if (s == "^")
                return 190;//_XOR_;
            else if (s == "++")
                return 194;//_INC_;
            else if (s == "--")
                return 200;//_DEC_;
            else
                return 0;
        }

		/// <summary>
		/// Records one fault: raises error, raises endlinecount and appends a numbered message.
		/// Unless the rejected token was the line end, it first reads on through text to the next
		/// line end or end token, so the caller's loop resumes at the start of the next line.
		/// </summary>
		private void errormessage(string ctoken, string ccommand ,string messagein, int param)
		{
			error++;
			// A token of a single space gets the bare message with no line number.
			if (ctoken == " ")
			{
				endlinecount++;
				errorMessage += messagein + "\r\n";
			}
			else if (ctoken == "endln")
			{
				// The line end was already consumed by the caller, so nothing is skipped before
				// numbering.
				endlinecount++;
				errorMessage += string.Format("error line:{0}  param={1} command={2}", endlinecount, param, ccommand) + "  " + messagein + "\r\n";
			}
			else
			{
				bool b;
				// Stops at the end token as well as at a line end, so a fault on the last line
				// cannot loop past the input.
				do
				{
					ctoken = nexttoken(text, ref inputpc);
					b = (tokentype(ctoken) != 'e' && tokentype(ctoken) != 'x');
				} while (b);
				// endlinecount counts finished lines, so adding one gives the faulty line's
				// 1-based number: motor x 5 as the third line, after two clean ones, gives error
				// line:3  param=1 command=motor followed by the message.
				endlinecount++;
				errorMessage += string.Format("error line:{0}  param={1} command={2}", endlinecount, param, ccommand) + "  " + messagein + "\r\n";
			}
		}
		/// <summary>
		/// Sorts a token into one class: 'c' command words, 'x' end, 'e' the line-end token endln,
		/// 'i' value words and digit strings, 'o' operators and punctuation, 'r' the register
		/// letter r, and 'u' everything else, which the passes treat as a label name. Words match
		/// ignoring case, so MOTOR is 'c' and R is 'r'. Comma and semicolon are not listed, so they
		/// come out as 'u'.
		/// </summary>
		private static char tokentype(string s)
		{
			if (string.Compare(s, "7line", true) == 0) return 'c';
			else if (string.Compare(s, "waitmin", true) == 0) return 'c';
            else if (string.Compare(s, "leg", true) == 0) return 'c';
            else if (string.Compare(s, "waitsecond", true) == 0) return 'c';
			//device
			else if (string.Compare(s, "device", true) == 0) return 'c';
			else if (string.Compare(s, "4line", true) == 0) return 'c';
			else if (string.Compare(s, "2servo", true) == 0) return 'c';
			else if (string.Compare(s, "far", true) == 0) return 'c';
			else if (string.Compare(s, "7seg", true) == 0) return 'c';
			else if (string.Compare(s, "gas", true) == 0) return 'c';
			else if (string.Compare(s, "laser", true) == 0) return 'c';
			else if (string.Compare(s, "temp", true) == 0) return 'c';
			else if (string.Compare(s, "extra", true) == 0) return 'c';
			else if (string.Compare(s, "ultrasonic", true) == 0) return 'c';
			else if (string.Compare(s, "fire", true) == 0) return 'c';
			else if (string.Compare(s, "robot", true) == 0) return 'c';
            //sensor if command

            else if (string.Compare(s, "if", true) == 0) return 'c';
			else if (string.Compare(s, "if7line", true) == 0) return 'c';
			else if (string.Compare(s, "iftemp", true) == 0) return 'c';
			else if (string.Compare(s, "ifgas", true) == 0) return 'c';
			else if (string.Compare(s, "iflaser", true) == 0) return 'c';
            else if (string.Compare(s, "ifextra", true) == 0) return 'c';
			else if (string.Compare(s, "if4line", true) == 0) return 'c';
			else if (string.Compare(s, "iftouch", true) == 0) return 'c';
			else if (string.Compare(s, "ifclap", true) == 0) return 'c';
			else if (string.Compare(s, "iffar", true) == 0) return 'c';
			else if (string.Compare(s, "iffire", true) == 0) return 'c';
			else if (string.Compare(s, "servo", true) == 0) return 'c';
			else if (string.Compare(s, "ifultrasonic", true) == 0) return 'c';
			else if (string.Compare(s, "ifmagnet", true) == 0) return 'c';
			else if (string.Compare(s, "ifinput", true) == 0) return 'c';
			else if (string.Compare(s, "endif", true) == 0) return 'c';
            else if (string.Compare(s, "motor", true) == 0) return 'c';
            else if (string.Compare(s, "emotor", true) == 0) return 'c';
            else if (string.Compare(s, "led", true) == 0) return 'c';
            else if (string.Compare(s, "goto", true) == 0) return 'c';
			else if (string.Compare(s, "for", true) == 0) return 'c';
			else if (string.Compare(s, "next", true) == 0) return 'c';
			else if (string.Compare(s, "wait", true) == 0) return 'c';
			else if (string.Compare(s, "then", true) == 0) return 'c';
			else if (string.Compare(s, "else", true) == 0) return 'c';
            else if (string.Compare(s, "def", true) == 0) return 'c';
            else if (string.Compare(s, "end", true) == 0) return 'x';
			else if (string.Compare(s, "endln", true) == 0) return 'e';
			else if (string.Compare(s, "up", true) == 0) return 'i';
			else if (string.Compare(s, "down", true) == 0) return 'i';
			else if (string.Compare(s, "stop", true) == 0) return 'i';
			else if (string.Compare(s, "cw", true) == 0) return 'i';
            else if (string.Compare(s, "ccw", true) == 0) return 'i';
			else if (string.Compare(s, "immediate", true) == 0) return 'i';
			else if (string.Compare(s, "pulse", true) == 0) return 'i';

            else if (string.Compare(s, "right", true) == 0) return 'i';
            else if (string.Compare(s, "left", true) == 0) return 'i';

            else if (string.Compare(s, "on", true) == 0) return 'i';
            else if (string.Compare(s, "off", true) == 0) return 'i';

            else if (string.Compare(s, "yellow", true) == 0) return 'i';
            else if (string.Compare(s, "green", true) == 0) return 'i';
            else if (string.Compare(s, "red", true) == 0) return 'i';

            else if (string.Compare(s, "forward", true) == 0) return 'i';
            else if (string.Compare(s, "backward", true) == 0) return 'i';
            else if (string.Compare(s, "turnright", true) == 0) return 'i';
            else if (string.Compare(s, "turnleft", true) == 0) return 'i';

            else if (string.Compare(s, "+", true) == 0) return 'o';
            else if (string.Compare(s, "++", true) == 0) return 'o';
			else if (string.Compare(s, "-", true) == 0) return 'o';
			else if (string.Compare(s, "--", true) == 0) return 'o';
			else if (string.Compare(s, "/", true) == 0) return 'o';
			else if (string.Compare(s, "*", true) == 0) return 'o';
            else if (string.Compare(s, "^", true) == 0) return 'o';
            else if (string.Compare(s, "&", true) == 0)return 'o';
			else if (string.Compare(s, "|", true) == 0) return 'o';
			else if (string.Compare(s, "!", true) == 0) return 'o';
			else if (string.Compare(s, "(", true) == 0) return 'o';
			else if (string.Compare(s, ")", true) == 0) return 'o';
			else if (string.Compare(s, ":", true) == 0) return 'o';
			else if (string.Compare(s, "=", true) == 0) return 'o';
			else if (string.Compare(s, "==", true) == 0) return 'o';
			else if (string.Compare(s, "!=", true) == 0) return 'o';
			else if (string.Compare(s, "<>", true) == 0) return 'o';
			else if (string.Compare(s, "<" , true) == 0) return 'o';
			else if (string.Compare(s, "<=", true) == 0) return 'o';
            else if (string.Compare(s, "=<", true) == 0) return 'o';
			else if (string.Compare(s, ">" , true) == 0) return 'o';
			else if (string.Compare(s, ">=", true) == 0) return 'o';
			else if (string.Compare(s, "=>", true) == 0) return 'o';
			else if (string.Compare(s, ":=", true) == 0) return 'o';
			else if (string.Compare(s, ".", true) == 0) return 'o';
			else if (string.Compare(s, "r", true) == 0) return 'r';
			else if (isnum(s)) return 'i';
			else return 'u';
        }
		/// <summary>
		/// True when every character is a digit 0 to 9, so 12 and 007 pass while 12a fails.
		/// </summary>
		private static bool isnum(string s)
		{
            int i = 0;
			while (i < s.Length && s[i] >= '0' && s[i] <= '9') i++;
			if (i == s.Length) return true;
			else return false;
		}
		/// <summary>
		/// Returns the next token from text at inputpc and moves inputpc past it: spaces and tabs
		/// are skipped, \r becomes endln, a run of operator characters becomes one token, and any
		/// other run up to a delimiter becomes a word. Once the text is used up it returns end. For
		/// example if r.1&gt;=5 then gives if, r, ., 1, &gt;=, 5 and then.
		/// </summary>
		private string nexttoken(string text, ref int inputpc)
		{
			int i = 0;
			while (inputpc < text.Length) {
				switch (text[inputpc]) {
					// Whitespace only moves the cursor; the while loop then looks at the character
					// that follows.
					case '\t':
					case ' ' :
						while (inputpc < text.Length && (text[inputpc]==' ' || text[inputpc]=='\t')) inputpc++;
						break;
					// Only \r ends a line; a \n is an ordinary character and becomes part of the
					// next word.
					case '\r':
						inputpc++;
						return "endln";
					case '.' :
					case ',' :
					case ';' :
					case '+' :
					case '-' :
					case '*' :
					case '/' :
					case '(' :
					case ')' :
					case ':' :
					case '=' :
					case '<' :
					case '>' :
					case '!' :
                    case '|':
                    case '^':
                    case '&':
						// Operator characters are collected greedily, so == and => come out whole,
						// but so does a mixed run: r.1=-5 gives =- rather than = and -, and
						// tokentype classes =- as 'u'.
						i = 0;
						while (inputpc+i < text.Length && (
                            text[inputpc + i] == ';' ||
							text[inputpc+i] == '.' ||
							text[inputpc+i] == ',' ||
							text[inputpc+i] == '+' ||
							text[inputpc+i] == '-' ||
							text[inputpc+i] == '*' ||
							text[inputpc+i] == '/' ||
							text[inputpc+i] == '(' ||
							text[inputpc+i] == ')' ||
							text[inputpc+i] == ':' ||
							text[inputpc+i] == '=' ||
							text[inputpc+i] == '<' ||
							text[inputpc+i] == '>' ||
                            text[inputpc + i] == '!' ||
                            text[inputpc + i] == '^' ||
                            text[inputpc + i] == '&' ||
                            text[inputpc+i] == '|')) i++;
						string s = text.Substring(inputpc, i);
						inputpc += i;
						return s;
					default :
						// A word runs until an operator character, space, tab or \r, so 7seg and
						// loop_1 are single tokens, and isnum later decides whether a word is a
						// number.
						i = 0;
						while (inputpc+i < text.Length && (
                            text[inputpc + i] != ';' &&
							text[inputpc+i] != '.' &&
							text[inputpc+i] != ',' &&
							text[inputpc+i] != '+' &&
							text[inputpc+i] != '-' &&
							text[inputpc+i] != '*' &&
							text[inputpc+i] != '/' &&
							text[inputpc+i] != '(' &&
							text[inputpc+i] != ')' &&
							text[inputpc+i] != ':' &&
							text[inputpc+i] != '=' &&
							text[inputpc+i] != '<' &&
							text[inputpc+i] != '>' &&
                            text[inputpc + i] != '!' &&
                            text[inputpc + i] != '^' &&
                            text[inputpc + i] != '&' &&
                            text[inputpc+i] != ' ' &&
							text[inputpc+i] != '\r' &&
                            text[inputpc+i] != '|' &&
							text[inputpc+i] != '\t')) i++;
						s = text.Substring(inputpc, i);
						inputpc += i;
						return s;
				}
			}
            // Returned on every call once the text is used up, so loops waiting for end or for an
            // 'x' token always stop.
            return "end";
        }
    }
}
