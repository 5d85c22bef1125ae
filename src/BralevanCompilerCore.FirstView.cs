/*
 * Runs the first pass: tokens come from nexttoken, each line is checked against the command forms
 * below, every accepted line adds its size to pc, endlinecount counts lines, and labels go into
 * tab with the pc they stand at. A syntax fault goes through errormessage, which raises error and
 * skips the rest of the line, so the loop resumes at the next line's start. Open if-type and for
 * blocks are tracked as depths that must be zero at the end. Compile compares the pc left here
 * with the second pass's, so each size added here must match that pass.
 */
using System;

namespace Bralevan
{
    internal partial class BralevanCompilerCore
    {
        //the purpose of First-view is to check the syntax, count the program size and create a labels table.
        private bool firstview(string text)
        {
            // if_sym and for_index are the nesting depths of open if-type and for blocks: each
            // opening line raises its counter, endif or next lowers it, and a value below zero
            // means a closer arrived with nothing open.
            int if_sym, for_index, else_flag, reg_index;//if_sym->stack check.
            // One slot per if depth. A slot is only written after the depth has been raised, so
            // slot 0 is never written, and an else at depth 0 is refused by the if_sym > 0 test
            // before any slot is read.
            char[] else_flag_array = new char[1000];//this tab check the match else
            // Reset here rather than in Compile, so each run of this pass starts with no errors;
            // errormessage adds one on every call, and the result at the end is false whenever it
            // is nonzero.
            error = 0;//if (error==0) then good code else bad code;
            // pc is the running size. Each accepted line adds a fixed amount chosen by its form,
            // from 0 for endif and labels up to 108 for leg, and tab entries copy its value at the
            // moment they are written.
            pc = 0;//count the program size;
            // Shared cursor into text: nexttoken moves it forward by ref, and errormessage moves
            // it too when it skips the rest of a faulty line, so both must be reading the same
            // string.
            inputpc = 0;//check the token.
            if_sym = 0;
            else_flag = 0;
            for_index = 0;
            // endlinecount counts finished lines and should rise once per source line, either here
            // on success or inside errormessage on failure, because errormessage prints it as the
            // number of the faulty line.
            endlinecount = 0;
            // Next free slot in tab, which the constructor sized to 300 entries; label lines,
            // servo lines and leg lines each take one slot.
            tab_index = 0;
            //here create for-view
            char ttype;
            string token;
            // Holds the name written into tab: the label text on label lines, and the fixed name
            // servo on servo and leg lines.
            string ts;
            // Compile appends a final line reading end, so the loop normally stops there, and
            // nexttoken also returns end once the text is used up. The test is exact and
            // case-sensitive, so a source word spelled end stops the pass early, while End falls
            // through as an unhandled token.
            while ((token = nexttoken(text, ref inputpc)) != "end")
            {
                // Only the first token of a line is classified here; 'c' command, 'r' register,
                // 'u' label, 'e' a blank line that is only counted, and lines starting with any
                // other type are skipped silently.
                ttype = tokentype(token);//find out the token type
                // A command word that no branch below handles, such as then, def, far or temp,
                // raises no error and adds nothing; the loop then reads the rest of that line one
                // token at a time, each as if it began a line, until the line end is counted.
                if (ttype == 'c')//if it's a command.
                {
                    // motor names the motor as a value or as a register r.N, then takes one of
                    // three argument forms: an operator token and a value, a single value, or a
                    // register r.M. Every accepted form adds 4, e.g. motor 1 cw, motor 1 + 20,
                    // motor 1 r.3 and motor r.2 ccw.
                    if (String.Compare(token, "motor", true) == 0)//if token = "motor"
                    {
                        // The motor may be digits or any word tokentype marks as a value, such as
                        // on or left; getint maps such words to numbers, e.g. cw to 1 and ccw to
                        // 2.
                        token = nexttoken(text, ref inputpc);//find out the motor type
                        if (tokentype(token) == 'i')//digital type
                        {
                            // The next token decides the argument form; anything that is neither
                            // an operator, a value nor r, such as a label-like word, is reported
                            // with param=2.
                            token = nexttoken(text, ref inputpc);//speed 
                            // An 'o' token after the motor number is a speed type and must be
                            // followed by a time number.
                            if (tokentype(token) == 'o')//speed type digital
                            {
                                token = nexttoken(text, ref inputpc);//match the time to turn the motor
                                // After the operator the time must be a value token; motor 1 + r.2
                                // is refused here with param=3.
                                if (tokentype(token) == 'i')//it's a number
                                {
                                    token = nexttoken(text, ref inputpc);
                                    // Each form must end exactly at the line end: in motor 1 + 20
                                    // 5 the 5 arrives here, and errormessage then skips to the
                                    // line end so the loop starts on the next line.
                                    if (tokentype(token) == 'e')//miss a Enter
                                    {
                                        endlinecount++;
                                        // Every motor form adds 4, so a program of a single motor
                                        // line has pc 4 after this pass.
                                        pc = pc + 4;
                                    }
                                    else errormessage(token, "motor", "miss Enter", 3);
                                }
                                else errormessage(token, "motor", "this parametr should be a number", 3);
                            }
                            else if (tokentype(token) == 'i')//it's a number
                            {
                                // Single-value form, e.g. motor 2 ccw, where the value is followed
                                // directly by the line end; motor 2 ccw 3 is refused here with
                                // param=3.
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'e')//miss a Enter
                                {
                                    endlinecount++;
                                    pc = pc + 4;
                                }
                                else errormessage(token, "motor", "miss Enter", 3);
                            }
                            else if (tokentype(token) == 'r')//it's a register
                            {
                                // Register form, e.g. motor 1 r.4: nexttoken returns r, . and 4 as
                                // three tokens, so the dot is checked on its own; r4 written
                                // without the dot never reaches this branch because tokentype
                                // calls it a label word.
                                token = nexttoken(text, ref inputpc);
                                if (token == ".")//match the value of the register
                                {
                                    token = nexttoken(text, ref inputpc);
                                    // The register number must be a value token: motor 1 r.x fails
                                    // here with the reg.number message and param=2, while r..
                                    // fails one step earlier because nexttoken returns .. as a
                                    // single token.
                                    if (tokentype(token) == 'i')//it's a number
                                    {
                                        // After r.N the line must end; motor 1 r.4 5 gives miss
                                        // Enter with param=3.
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'e')//miss a Enter
                                        {
                                            endlinecount++;
                                            // The register form costs the same 4 as the other
                                            // motor forms.
                                            pc = pc + 4;
                                        }
                                        else errormessage(token, "motor", "miss Enter", 3);
                                    }
                                    else errormessage(token, "motor", "reg.number", 2);
                                }
                                else errormessage(token, "motor", "reg.number", 2);
                            }
                            else errormessage(token, "motor", "this parametr should be a number or register", 2);
                        }
                        else if (tokentype(token) == 'r')//it's a register
                        {
                            // Motor chosen by a register, e.g. motor r.1 cw; after r.N the same
                            // three argument forms follow as for a numbered motor, each adding 4.
                            token = nexttoken(text, ref inputpc);
                            if (token == ".")//match the value of the register
                            {
                                // An error in the motor register itself is reported with param=1,
                                // one less than errors in the argument that follows.
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'i')//it's a number
                                {
                                    // From here the argument is checked exactly as in the numbered
                                    // branch above: an operator plus a value, a lone value, or a
                                    // register.
                                    token = nexttoken(text, ref inputpc);//match the speed type
                                    if (tokentype(token) == 'o')
                                    {
                                        // Operator form again, e.g. motor r.1 + 30: the token
                                        // after the operator must be a value.
                                        token = nexttoken(text, ref inputpc);//match the time to turn the motor
                                        if (tokentype(token) == 'i')//it's a number
                                        {
                                            // A trailing token after the time, as in motor r.1 +
                                            // 30 2, is refused with miss Enter and param=3.
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'e')//miss a Enter
                                            {
                                                endlinecount++;
                                                // Adds 4, the same as motor 1 + 30.
                                                pc = pc + 4;
                                            }
                                            else errormessage(token, "motor", "miss Enter", 3);
                                        }
                                        else errormessage(token, "motor", "this parametr should be a number", 3);
                                    }
                                    else if (tokentype(token) == 'i')//it's a number
                                    {
                                        // Lone value, e.g. motor r.1 stop; stop is a value word,
                                        // so it passes the 'i' test.
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'e')//miss a Enter
                                        {
                                            endlinecount++;
                                            pc = pc + 4;
                                        }
                                        else errormessage(token, "motor", "miss Enter", 3);
                                    }
                                    else if (tokentype(token) == 'r')//it's a register
                                    {
                                        // Both motor and argument given as registers, e.g. motor
                                        // r.1 r.2, still cost only 4.
                                        token = nexttoken(text, ref inputpc);
                                        if (token == ".")//match the value of the register
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            // The argument register's number; motor r.1 r.x fails
                                            // here with param=2.
                                            if (tokentype(token) == 'i')//it's a number
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'e')//miss a Enter
                                                {
                                                    endlinecount++;
                                                    pc = pc + 4;
                                                }
                                                else errormessage(token, "motor", "miss Enter", 3);
                                            }
                                            else errormessage(token, "motor", "reg.number", 2);
                                        }
                                        else errormessage(token, "motor", "reg.number", 2);
                                    }
                                    else errormessage(token, "motor", "this parametr should be a number or register", 2);
                                }
                                else errormessage(token, "motor", "reg.number", 1);
                            }
                            else errormessage(token, "motor", "reg.number", 1);
                        }
                        else errormessage(token, "motor", "this parametr should be a number or register", 1);
                    }
                    // A separate if, not part of the chain below, so it tests whatever token the
                    // motor block left in token; after a complete motor line that is the line end,
                    // which matches no command name.
                    if (String.Compare(token, "leg", true) == 0)//if token = "leg"
                    {
                        // leg takes three values and a line end, e.g. leg 1 90 2; each may be
                        // digits or a value word, and a register in any of the three places is
                        // refused with that place's param.
                        token = nexttoken(text, ref inputpc);//match the servo number
                        if (tokentype(token) == 'i')//it's a number
                        {
                            token = nexttoken(text, ref inputpc);//match the position
                            // Second value; leg 1 r.2 3 fails here with param=2.
                            if (tokentype(token) == 'i')
                            {
                                token = nexttoken(text, ref inputpc);
                                // Third value; leg 1 90 r.2 fails here with param=3.
                                if (tokentype(token) == 'i')
                                {
                                    // The three values must be followed by the line end; a fourth
                                    // value gives miss Enter with param=4.
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'e')
                                    {
                                        endlinecount++;
                                        // A leg line's table entry carries the fixed name servo,
                                        // the same name servo lines use, so the two kinds of entry
                                        // cannot be told apart by name.
                                        ts = "servo";
                                        tab[tab_index].s = ts;
                                        // The entry takes pc before any of this line's size is
                                        // added, so it points at the start of the leg code, and
                                        // tab_index moves to the next slot in the same statement,
                                        // e.g. from 0 to 1 on the first such line.
                                        tab[tab_index++].addres = pc;
                                        // leg adds 108 in all: three identical groups of
                                        // 8+4+4+8+4+4+4 = 36, so from pc 0 the groups end at 36,
                                        // 72 and 108. Each group equals the 36 added after the
                                        // entry of a servo line with two numeric values.
                                        pc = pc + 8;
                                        pc += 4;
                                        pc += 4;
                                        pc = pc + 8;
                                        pc += 4;
                                        pc += 4;
                                        pc += 4;
                                        pc = pc + 8;
                                        pc += 4;
                                        pc += 4;
                                        pc = pc + 8;
                                        pc += 4;
                                        pc += 4;
                                        pc += 4;
                                        pc = pc + 8;
                                        pc += 4;
                                        pc += 4;
                                        pc = pc + 8;
                                        pc += 4;
                                        pc += 4;
                                        pc += 4;
                                    }
                                    else errormessage(token, "leg", "miss Enter", 4);
                                }
                                else errormessage(token, "leg", "miss this parameter should be number", 3);
                            }
                            else errormessage(token, "leg", "miss this parameter should be number", 2);
                        }
                        else errormessage(token, "leg", "miss this parameter should be number", 1);
                    }
                    // 7seg takes one value or one register and then the line end. The two forms
                    // add different sizes: 16 for a value, e.g. 7seg 5, and 4 for a register, e.g.
                    // 7seg r.2.
                    if (String.Compare(token, "7seg", true) == 0)//if token = "7seg"
                    {
                        token = nexttoken(text, ref inputpc);//digital type
                        // Value form; digits and value words such as on are both accepted.
                        if (tokentype(token) == 'i')
                        {
                            // 7seg 5 6 is refused here with miss Enter and param=2.
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'e')
                            {
                                endlinecount++;
                                // Four steps of 4, so 7seg 5 moves pc from 20 to 36.
                                pc += 4;
                                pc += 4;
                                pc += 4;
                                pc += 4;
                            }
                            else errormessage(token, "7seg", "miss Enter", 2);
                        }
                        else if (tokentype(token) == 'r')//register
                        {
                            // Register form; after r the dot and the number are checked as
                            // separate tokens, as in every r.N form.
                            token = nexttoken(text, ref inputpc);
                            if (token == ".")
                            {
                                token = nexttoken(text, ref inputpc);
                                // 7seg r.x fails here with the reg.number message and param=1.
                                if (tokentype(token) == 'i')//it's a number
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'e')
                                    {
                                        endlinecount++;
                                        // Only 4 here, so 7seg r.2 moves pc from 20 to 24, twelve
                                        // less than the value form.
                                        pc += 4;
                                    }
                                    else errormessage(token, "7seg", "miss Enter", 2);
                                }
                                else errormessage(token, "7seg", "reg.number", 1);
                            }
                            else errormessage(token, "7seg", "reg.number", 1);
                        }
                        else errormessage(token, "7seg", "this parametr should be a number or register", 1);
                    }
                    else if (String.Compare(token, "else", true) == 0)//if token = "else"
                    {
                        // else must stand alone on its line; else motor 1 cw is refused with miss
                        // Enter and param=1.
                        token = nexttoken(text, ref inputpc);
                        if (tokentype(token) == 'e')//miss an Enter
                        {
                            else_flag++;
                            // Slot if_sym is cleared to 0 by every if-type command, so the first
                            // else after an if passes and marks the slot; a second else before the
                            // next if at this depth, or an else with no open if, fails.
                            if (if_sym > 0 && else_flag_array[if_sym] == 0)
                            {
                                // An accepted else adds 4 while endif adds nothing, so if r.1 > 5
                                // then, motor 1 cw, else, motor 1 ccw, endif costs 8 + 4 + 4 + 4 +
                                // 0 = 20.
                                pc += 4;
                                endlinecount++;
                                else_flag_array[if_sym] = (char)1;
                            }
                            else errormessage(token, "else", "miss match else", 0);
                        }
                        else errormessage(token, "else", "miss Enter", 1);
                    }
                    else if (String.Compare(token, "emotor", true) == 0)
                    {
                        // emotor takes exactly one value, e.g. emotor cw or emotor stop, then the
                        // line end, adding 4; a register such as emotor r.1 is refused with
                        // param=1.
                        token = nexttoken(text, ref inputpc);
                        if (tokentype(token) == 'i')
                        {
                            // emotor cw 3 is refused here with miss enter and param=2.
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'e')
                            {
                                pc += 4;
                                endlinecount++;
                            }
                            else errormessage(token, "emotor", "miss enter", 2);
                        }
                        else errormessage(token, "emotor", "this parametr should be CW/CCW/STOP", 1);
                    }
                    else if (String.Compare(token, "servo", true) == 0)//if token = "servo"
                    {
                        // servo is written servo.N = P.V, where P and V can each be a value or a
                        // register, e.g. servo.1 = 90.5 or servo.2 = r.1.r.3. Every dot is its own
                        // token, so a register in either place brings three tokens where a number
                        // brings one.
                        token = nexttoken(text, ref inputpc);//match the "."
                        if (token == ".")
                        {
                            token = nexttoken(text, ref inputpc);//match the servo number
                            // The servo number; servo.x = 90.5 fails here with param=1.
                            if (tokentype(token) == 'i')//it's a number
                            {
                                token = nexttoken(text, ref inputpc);
                                // The = must be a lone token; servo.1 == 90.5 fails here with
                                // param=2 because nexttoken reads == as one token.
                                if (token == "=")//match the "="
                                {
                                    token = nexttoken(text, ref inputpc);//match the position
                                    // P as a value; the next token must then be the dot that
                                    // separates it from V.
                                    if (tokentype(token) == 'i')//it's a number
                                    {
                                        token = nexttoken(text, ref inputpc);//match the variable "."
                                        // The dot after P is its own token; servo.1 = 90 5 fails
                                        // here with param=4.
                                        if (token == ".")
                                        {
                                            token = nexttoken(text, ref inputpc);//match the variable
                                            // V as a value too: the all-numeric form.
                                            if (tokentype(token) == 'i')//variable is a number
                                            {
                                                token = nexttoken(text, ref inputpc);//match enter
                                                // servo.1 = 90.5 6 is refused here with miss enter
                                                // and param=6.
                                                if (tokentype(token) == 'e')//enter match finish
                                                {
                                                    endlinecount++;
                                                    ts = "servo";
                                                    // The entry is written before any size is added, so
                                                    // it records the start of this line's code.
                                                    tab[tab_index].s = ts;
                                                    tab[tab_index++].addres = pc;
                                                    // 8+4+4+8+4+4+4 = 36 after the entry, so from pc 40
                                                    // the entry records 40 and pc ends at 76.
                                                    pc = pc + 8;
                                                    pc += 4;
                                                    pc += 4;
                                                    pc = pc + 8;
                                                    pc += 4;
                                                    pc += 4;
                                                    pc += 4;
                                                }
                                                else errormessage(token, "servo", "miss enter", 6);
                                            }
                                            else if (tokentype(token) == 'r')//servo position is register
                                            {
                                                // V as a register, e.g. servo.1 = 90.r.2.
                                                token = nexttoken(text, ref inputpc);
                                                if (token == ".")
                                                {
                                                    token = nexttoken(text, ref inputpc);
                                                    // V's register number; servo.1 = 90.r.x fails here
                                                    // with param=5.
                                                    if (tokentype(token) == 'i')
                                                    {
                                                        token = nexttoken(text, ref inputpc);
                                                        if (tokentype(token) == 'e')
                                                        {
                                                            endlinecount++;
                                                            ts = "servo";
                                                            // The entry again takes the current pc, as in the
                                                            // all-numeric form.
                                                            tab[tab_index].s = ts;
                                                            tab[tab_index++].addres = pc;
                                                            // 8+8+4+4+8+4+4+4 = 44 after the entry, 8 more than
                                                            // the all-numeric form, so pc 40 becomes 84.
                                                            pc = pc + 8;
                                                            pc = pc + 8;
                                                            pc += 4;
                                                            pc += 4;
                                                            pc = pc + 8;
                                                            pc += 4;
                                                            pc += 4;
                                                            pc += 4;
                                                        }
                                                        else errormessage(token, "servo", "miss enter", 6);
                                                    }
                                                    else errormessage(token, "servo", "reg.num", 5);
                                                }
                                                else errormessage(token, "servo", "reg.num", 5);
                                            }
                                            else errormessage(token, "servo", "this parameter should be a number or register", 5);
                                        }
                                        else errormessage(token, "servo command", "num . num", 4);
                                    }
                                    else if (tokentype(token) == 'r')//position is register
                                    {
                                        // P as a register, e.g. servo.1 = r.2.5 or servo.1 =
                                        // r.2.r.3; after its number the line still needs the dot
                                        // and V.
                                        token = nexttoken(text, ref inputpc);
                                        if (token == ".")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            // P's register number; servo.1 = r.x.5 fails here with
                                            // param=3.
                                            if (tokentype(token) == 'i')//variable is number
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                // This dot separates P from V; servo.1 = r.2 5 fails
                                                // here with param=4.
                                                if (token == ".")
                                                {
                                                    token = nexttoken(text, ref inputpc);
                                                    // V as a value after a register P, e.g. servo.1 =
                                                    // r.2.5.
                                                    if (tokentype(token) == 'i')
                                                    {
                                                        token = nexttoken(text, ref inputpc);
                                                        if (tokentype(token) == 'e')
                                                        {
                                                            // With a register P and a numeric V, 16 is added
                                                            // before the entry, so the entry records pc + 16:
                                                            // from 40 it records 56, and pc ends at 92 after the
                                                            // 36 that follow.
                                                            pc = pc + 8;
                                                            pc = pc + 8;
                                                            endlinecount++;
                                                            ts = "servo";
                                                            // The same fixed name as in the other servo forms.
                                                            tab[tab_index].s = ts;
                                                            tab[tab_index++].addres = pc;
                                                            pc = pc + 8;
                                                            pc += 4;
                                                            pc += 4;
                                                            pc = pc + 8;
                                                            pc += 4;
                                                            pc += 4;
                                                            pc += 4;
                                                        }
                                                        else errormessage(token, "servo", "miss enter", 6);
                                                    }
                                                    else if (tokentype(token) == 'r')
                                                    {
                                                        // Both P and V are registers, e.g. servo.1 =
                                                        // r.2.r.3.
                                                        token = nexttoken(text, ref inputpc);
                                                        if (token == ".")
                                                        {
                                                            token = nexttoken(text, ref inputpc);
                                                            if (tokentype(token) == 'i')
                                                            {
                                                                token = nexttoken(text, ref inputpc);
                                                                if (tokentype(token) == 'e')
                                                                {
                                                                    // 24 before the entry and 36 after, so from pc 40
                                                                    // the entry records 64 and pc ends at 100; in both
                                                                    // register-P forms the entry lies past the start of
                                                                    // the line's code.
                                                                    pc = pc + 8;
                                                                    pc = pc + 8;
                                                                    pc = pc + 8;
                                                                    endlinecount++;
                                                                    ts = "servo";
                                                                    tab[tab_index].s = ts;
                                                                    tab[tab_index++].addres = pc;
                                                                    pc = pc + 8;
                                                                    pc += 4;
                                                                    pc += 4;
                                                                    pc = pc + 8;
                                                                    pc += 4;
                                                                    pc += 4;
                                                                    pc += 4;
                                                                }
                                                                else errormessage(token, "servo", "miss enter", 6);
                                                            }
                                                            else errormessage(token, "servo", "reg.num", 5);
                                                        }
                                                        else errormessage(token, "servo", "reg.num", 5);
                                                    }
                                                    else errormessage(token, "servo", "this parametr should be number or register ", 5);
                                                }
                                                else errormessage(token, "servo command", "this parametr should be .", 4);
                                            }
                                            else errormessage(token, "servo", "reg.num", 3);
                                        }
                                        else errormessage(token, "servo ", "reg.num", 3);
                                    }
                                    else errormessage(token, "servo", "this parameter should be a number or register", 3);
                                }
                                else errormessage(token, "servo", "this parameter should be =", 2);
                            }
                            else errormessage(token, "servo", "this parameter should be a number", 1);
                        }
                        else errormessage(token, "servo command", "servo.", 0);
                    }
                    else if (String.Compare(token, "device", true) == 0)//if token = "device"
                    {
                        // device takes a dot, a number and one value, e.g. device.3 on, then the
                        // line end, and adds 4; device 3 on without the dot is refused with
                        // param=0.
                        token = nexttoken(text, ref inputpc);//match the "."
                        if (token == ".")
                        {
                            token = nexttoken(text, ref inputpc);//match the motor number
                            // The number after the dot; device.x on fails here with param=1.
                            if (tokentype(token) == 'i')//it's a number
                            {
                                token = nexttoken(text, ref inputpc);//match the on/off
                                // The second argument may be any value token, so device.3 7 passes
                                // as well as device.3 off.
                                if (tokentype(token) == 'i')//it's a number
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'e')
                                    {
                                        endlinecount++;
                                        pc = pc + 4;
                                    }
                                    else errormessage(token, "device", "miss enter", 3);
                                }
                                else errormessage(token, "device", "this parametr should be on/off", 2);
                            }
                            else errormessage(token, "device", "this parametr should be number", 1);
                        }
                        else errormessage(token, "device", "device command\"device.\"", 0);
                    }
                    else if (String.Compare(token, "led", true) == 0)//if token = "led"
                    {
                        // led takes three value tokens, e.g. led red left on, and adds 4. Each
                        // place accepts any value token, so led 2 1 1 passes too, while a register
                        // in any place is refused.
                        token = nexttoken(text, ref inputpc);
                        if (tokentype(token) == 'i')//match the led type
                        {
                            token = nexttoken(text, ref inputpc);
                            // Second value; led red r.1 on fails here with param=2.
                            if (tokentype(token) == 'i')//match the position
                            {
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'i')//match the switch
                                {
                                    token = nexttoken(text, ref inputpc);
                                    // A fourth token, as in led red left on 5, gives miss enter
                                    // with param=4.
                                    if (tokentype(token) == 'e')//miss an Enter
                                    {
                                        endlinecount++;
                                        pc = pc + 4;
                                    }
                                    else errormessage(token, "led", "miss enter", 4);
                                }
                                else errormessage(token, "led", "this parametr should be on/off ", 3);
                            }
                            else errormessage(token, "led", "this parametr should be left/right ", 2);
                        }
                        else errormessage(token, "led", "this parametr should be red/yellow/green ", 1);
                    }
                    else if (String.Compare(token, "for", true) == 0)//for token analysis
                    {
                        // The depth rises before the rest of the line is checked, so a malformed
                        // for still counts as open; the pass fails anyway because error is then
                        // nonzero.
                        for_index++;
                        token = nexttoken(text, ref inputpc);//match variable
                        // for takes r.N = start, e.g. for r.1 = 10; the loop variable must be a
                        // register, so for 1 = 10 is refused with param=1.
                        if (tokentype(token) == 'r')
                        {
                            token = nexttoken(text, ref inputpc);//match "."
                            if (token == ".")
                            {
                                token = nexttoken(text, ref inputpc);//match the variable number
                                // The loop register's number; for r.x = 1 fails here with param=2.
                                if (tokentype(token) == 'i')
                                {
                                    token = nexttoken(text, ref inputpc);//match "="
                                    // Only a lone = is accepted; for r.1 := 10 fails here with
                                    // param=3 because := comes back as one token.
                                    if (token == "=")
                                    {
                                        token = nexttoken(text, ref inputpc);//match the digital type
                                        // A start given as a value, either digits or a value word.
                                        if (tokentype(token) == 'i')
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'e')
                                            {
                                                // A numeric start adds 8 + 8 = 16; with a 4-unit
                                                // body line and the 8 of next, for r.1 = 10, wait
                                                // 100, next costs 16 + 4 + 8 = 28.
                                                pc = pc + 8;
                                                pc = pc + 8;
                                                endlinecount++;
                                            }
                                            else errormessage(token, "for", "miss Enter", 4);
                                        }
                                        else if (tokentype(token) == 'r')
                                        {
                                            // Start taken from a register, e.g. for r.1 = r.2.
                                            token = nexttoken(text, ref inputpc);//match "."
                                            if (token == ".")
                                            {
                                                token = nexttoken(text, ref inputpc);//match the value
                                                // The start register's number; for r.1 = r.x fails
                                                // here with param=4.
                                                if (tokentype(token) == 'i')
                                                {
                                                    token = nexttoken(text, ref inputpc);
                                                    if (tokentype(token) == 'e')
                                                    {
                                                        // A register start adds 4 + 8 = 12, four less than a
                                                        // numeric start.
                                                        pc = pc + 4;
                                                        pc = pc + 8;
                                                        endlinecount++;
                                                    }
                                                    else errormessage(token, "for", "miss Enter", 5);
                                                }
                                                else errormessage(token, "for", "reg.number", 4);
                                            }
                                            else errormessage(token, "for", "reg.number", 4);
                                        }
                                        else errormessage(token, "for", "this parametr should be a number or register", 4);
                                    }
                                    else errormessage(token, "for", "miss =", 3);
                                }
                                else errormessage(token, "for", "reg.number", 2);
                            }
                            else errormessage(token, "for", "reg.number", 2);
                        }
                        else errormessage(token, "for", "this parametr should be a register", 1);
                    }
                    else if (String.Compare(token, "next", true) == 0)//match the next
                    {
                        // next stands alone on its line, closes the innermost open for, and adds
                        // 8.
                        token = nexttoken(text, ref inputpc);
                        if (tokentype(token) == 'e')//miss an Enter
                        {
                            for_index--;
                            // A next with no open for takes the depth below zero and is reported
                            // at once; the loop still goes on to check the remaining lines.
                            if (for_index < 0)
                                errormessage(token, "next", "miss match next", 0);
                            endlinecount++;
                            pc = pc + 8;
                        }
                        else errormessage(token, "next", "miss enter", 1);
                    }
                    else if (String.Compare(token, "wait", true) == 0)//if token = "wait"
                    {
                        // wait takes a value, e.g. wait 100, or a register, e.g. wait r.2; both
                        // add 4.
                        token = nexttoken(text, ref inputpc);
                        if (tokentype(token) == 'i')
                        {
                            token = nexttoken(text, ref inputpc);
                            // wait 100 5 gives miss enter with param=2.
                            if (tokentype(token) == 'e')//miss Enter
                            {
                                pc = pc + 4;
                                endlinecount++;
                            }
                            else errormessage(token, "wait", "miss enter", 2);
                        }
                        else if (tokentype(token) == 'r')
                        {
                            // Register form; wait r 2 without the dot is refused with param=1.
                            token = nexttoken(text, ref inputpc);//match "."
                            if (token == ".")//miss Enter
                            {
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'i')//digital variable
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'e')
                                    {
                                        endlinecount++;
                                        pc = pc + 4;
                                    }
                                    else errormessage(token, "wait", "miss enter", 2);
                                }
                                else errormessage(token, "wait", "reg.number", 1);
                            }
                            else errormessage(token, "wait", "reg.number", 1);
                        }
                        else errormessage(token, "wait", "this parametr should be a number or register", 1);
                    }
                    else if (String.Compare(token, "waitmin", true) == 0)//if token = "waitmin"
                    {
                        // waitmin has the same two forms and size as wait, e.g. waitmin 5 or
                        // waitmin r.1; it is compared as a whole word, so it never reaches the
                        // wait branch.
                        token = nexttoken(text, ref inputpc);
                        if (tokentype(token) == 'i')
                        {
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'e')//miss Enter
                            {
                                pc = pc + 4;
                                endlinecount++;
                            }
                            else errormessage(token, "waitmin", "miss enter", 2);
                        }
                        else if (tokentype(token) == 'r')
                        {
                            token = nexttoken(text, ref inputpc);//match "."
                            // waitmin r 5 without the dot is refused with param=1.
                            if (token == ".")
                            {
                                token = nexttoken(text, ref inputpc);//match digital variable
                                if (tokentype(token) == 'i')
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'e')
                                    {
                                        endlinecount++;
                                        pc = pc + 4;
                                    }
                                    else errormessage(token, "waitmin", "miss enter", 2);
                                }
                                else errormessage(token, "waitmin", "reg.number", 1);
                            }
                            else errormessage(token, "waitmin", "reg.number", 1);
                        }
                        else errormessage(token, "waitmin", "this parametr should be a number or register", 1);
                    }
                    else if (String.Compare(token, "waitsecond", true) == 0)//if token = "waitsecond"
                    {
                        // waitsecond, again a value or a register and 4 units, e.g. waitsecond 30.
                        token = nexttoken(text, ref inputpc);
                        if (tokentype(token) == 'i')
                        {
                            token = nexttoken(text, ref inputpc);//match enter
                            if (tokentype(token) == 'e')
                            {
                                pc = pc + 4;
                                endlinecount++;
                            }
                            else errormessage(token, "waitsecond", "miss enter", 2);
                        }
                        else if (tokentype(token) == 'r')
                        {
                            token = nexttoken(text, ref inputpc);//match "."
                            // waitsecond r 5 without the dot is refused with param=1.
                            if (token == ".")
                            {
                                token = nexttoken(text, ref inputpc);//match digital variable
                                if (tokentype(token) == 'i')
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'e')
                                    {
                                        endlinecount++;
                                        pc = pc + 4;
                                    }
                                    else errormessage(token, "waitsecond", "miss enter", 2);
                                }
                                else errormessage(token, "waitsecond", "reg.number", 1);
                            }
                            else errormessage(token, "waitsecond", "reg.number", 1);
                        }
                        else errormessage(token, "waitsecond", "this parametr should be a number or register", 1);
                    }
                    else if (String.Compare(token, "goto", true) == 0)//if token = "goto"
                    {
                        // goto takes one label name, e.g. goto loop, and adds 4. Only the token's
                        // type is checked, so a label defined further down is accepted, while a
                        // word tokentype knows, such as goto on, goto 5 or goto motor, is refused
                        // with param=1.
                        token = nexttoken(text, ref inputpc);
                        if (tokentype(token) == 'u' || tokentype(token) == 's')//match the label
                        {
                            // goto loop 5 gives miss Enter with param=2.
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'e')//miss Enter
                            {
                                pc = pc + 4;
                                endlinecount++;
                            }
                            else errormessage(token, "goto", "miss Enter", 2);
                        }
                        else errormessage(token, "goto", "this parametr should be a label name", 1);
                    }
                    else if (String.Compare(token, "endif", true) == 0)//if token = "endif"
                    {
                        // endif stands alone, closes the innermost if-type block and adds nothing
                        // to pc.
                        token = nexttoken(text, ref inputpc);
                        if (tokentype(token) == 'e')//match Enter
                        {
                            if_sym--;
                            // An endif with nothing open leaves the depth negative and is reported
                            // straight away.
                            if (if_sym < 0)
                                errormessage(token, "endif", "miss match endif", 0);
                            else_flag = if_sym;
                            endlinecount++;
                        }
                        else errormessage(token, "endif", "miss enter", 1);
                    }
                    else if (String.Compare(token, "robot", true) == 0)//if token = "robot"
                    {
                        // robot N = V, e.g. robot 1 = forward, adds 8; with the value in a
                        // register, e.g. robot 1 = r.2, it adds 16.
                        token = nexttoken(text, ref inputpc);
                        if (tokentype(token) == 'i')//the digital variable
                        {
                            token = nexttoken(text, ref inputpc);
                            // The = must follow the number as its own token; robot 1 forward is
                            // refused with param=2.
                            if (token == "=")
                            {
                                token = nexttoken(text, ref inputpc);
                                // Value form, e.g. robot 2 = stop, costing 8.
                                if (tokentype(token) == 'i')//the digital variable
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'e')
                                    {
                                        endlinecount++;
                                        pc = pc + 8;
                                    }
                                    else errormessage(token, "robot", "miss enter", 4);
                                }
                                else if (tokentype(token) == 'r')//this variable is a number
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (token == ".")
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        // The value register's number; robot 1 = r.x fails here
                                        // with param=3.
                                        if (tokentype(token) == 'i')
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'e')
                                            {
                                                endlinecount++;
                                                // The register form adds 8 + 8 = 16.
                                                pc = pc + 8;
                                                pc = pc + 8;
                                            }
                                            else errormessage(token, "robot", "miss enter", 4);
                                        }
                                        else errormessage(token, "robot", "reg.num", 3);
                                    }
                                    else errormessage(token, "robot", "reg.num", 3);
                                }
                                else errormessage(token, "robot", "this parametr should be number or register", 3);
                            }
                            else errormessage(token, "robot", "this parametr should be =", 2);
                        }
                        else errormessage(token, "robot", "this parametr should be a number", 1);
                    }
                    else if (String.Compare(token, "if", true) == 0)//if token = "if"
                    {
                        // Every if-type branch raises the depth and clears the else slot of the
                        // new depth before reading the rest of the line, so the matching else and
                        // endif still pair with this line even when its syntax fails.
                        if_sym++;
                        else_flag_array[if_sym] = (char)0;
                        token = nexttoken(text, ref inputpc);//match variable
                        // if compares a register with a value or another register, e.g. if r.1 >=
                        // 5 then or if r.1 <> r.2 then; both forms add 8.
                        if (tokentype(token) == 'r')//variable is register(reg.number)
                        {
                            token = nexttoken(text, ref inputpc);//match "."
                            if (token == ".")
                            {
                                token = nexttoken(text, ref inputpc);//match the port number
                                // The left register's number; if r.x > 5 then fails here with
                                // param=1.
                                if (tokentype(token) == 'i')
                                {
                                    token = nexttoken(text, ref inputpc);//match the compare operators
                                    // nexttoken returns a run of operator characters as one token,
                                    // so >= arrives whole; => and =< are accepted too and getint
                                    // gives them the same codes as >= and <=. A run like >==
                                    // matches none of these and gets the unknown operator error.
                                    if (token == "==" || token == ">" || token == ">=" || token == "=>" ||
                                        token == "<" || token == "<=" || token == "=<" || token == "!=" ||
                                        token == "<>")//this operators is > , >= , < , <= , <> , == , =>, =< , != 
                                    {
                                        token = nexttoken(text, ref inputpc);//match the variable number
                                        // Right side as a register, e.g. if r.1 != r.2 then.
                                        if (tokentype(token) == 'r')
                                        {
                                            token = nexttoken(text, ref inputpc);//match "."
                                            if (token == ".")
                                            {
                                                token = nexttoken(text, ref inputpc);//match the value
                                                // The right register's number; if r.1 > r.x then
                                                // fails here with param=3.
                                                if (tokentype(token) == 'i')
                                                {
                                                    token = nexttoken(text, ref inputpc);
                                                    // then is matched ignoring case here, while every
                                                    // sensor if below compares it exactly, so only
                                                    // lower-case then passes there.
                                                    if (String.Compare(token, "then", true) == 0)
                                                    {
                                                        token = nexttoken(text, ref inputpc);
                                                        // then must end the line; if r.1 > 5 then motor 1 cw
                                                        // is refused with miss Enter and param=5.
                                                        if (tokentype(token) == 'e')
                                                        {
                                                            // A plain if adds 8 whatever the right side is; the
                                                            // register and value forms cost the same.
                                                            pc = pc + 8;
                                                            endlinecount++;
                                                        }
                                                        else errormessage(token, "if", "miss Enter", 5);
                                                    }
                                                    else errormessage(token, "if", "miss \"then\"", 4);
                                                }
                                                else errormessage(token, "if", "reg.number", 3);
                                            }
                                            else errormessage(token, "if", "reg.number", 3);
                                        }
                                        else if (tokentype(token) == 'i')
                                        {
                                            // Value on the right, e.g. if r.1 == 3 then.
                                            token = nexttoken(text, ref inputpc);
                                            if (String.Compare(token, "then", true) == 0)
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'e')
                                                {
                                                    pc = pc + 8;
                                                    endlinecount++;
                                                }
                                                else errormessage(token, "if", "miss Enter", 5);
                                            }
                                            else errormessage(token, "if", "miss \"then\"", 4);
                                        }
                                        else errormessage(token, "if", "this parametr should be a number or register", 3);
                                    }
                                    else errormessage(token, "if", "unknown operator ", 2);
                                }
                                else errormessage(token, "if", "reg.number", 1);
                            }
                            else errormessage(token, "if", "reg.number", 1);
                        }
                        else errormessage(token, "if", "this parametr should be a register", 1);
                    }
                    else if (String.Compare(token, "iftouch", true) == 0)
                    {
                        // iftouch.N V then, e.g. iftouch.1 on then: a dot, a number, a value and
                        // then, adding 8. Without the dot, iftouch 1 on then is refused with
                        // param=0.
                        if_sym++;
                        else_flag_array[if_sym] = (char)0;
                        token = nexttoken(text, ref inputpc);
                        if (token == ".")
                        {
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'i')
                            {
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'i')
                                {
                                    token = nexttoken(text, ref inputpc);
                                    // then is compared exactly, so iftouch.1 on THEN fails here
                                    // with param=3.
                                    if (token == "then")
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'e')
                                        {
                                            pc = pc + 8;
                                            endlinecount++;
                                        }
                                        else errormessage(token, "iftouch", "miss enter", 4);
                                    }
                                    else errormessage(token, "iftouch", "miss then", 3);
                                }
                                else errormessage(token, "iftouch", "this parametr should be on/off", 2);
                            }
                            else errormessage(token, "iftouch", "this parametr should be left/right", 1);
                        }
                        else errormessage(token, "iftouch command", "iftouch.", 0);
                    }
                    else if (String.Compare(token, "ifultrasonic", true) == 0)
                    {
                        // ifultrasonic has no port: the operator follows the command directly,
                        // only > or < is allowed, and the limit is a value or a register, e.g.
                        // ifultrasonic < 20 then or ifultrasonic > r.3 then. Both add 8.
                        if_sym++;
                        else_flag_array[if_sym] = (char)0;
                        token = nexttoken(text, ref inputpc);
                        // ifultrasonic >= 20 then fails here, since >= is a single token distinct
                        // from >.
                        if (token == ">" || token == "<")
                        {
                            token = nexttoken(text, ref inputpc);
                            // Numeric limit, e.g. ifultrasonic < 20 then.
                            if (tokentype(token) == 'i')
                            {
                                token = nexttoken(text, ref inputpc);
                                if (token == "then")
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'e')
                                    {
                                        pc = pc + 8;
                                        endlinecount++;
                                    }
                                    else errormessage(token, "ifultrasonic", "miss enter", 4);
                                }
                                else errormessage(token, "ifultrasonic", "miss then", 3);
                            }
                            else if (tokentype(token) == 'r')
                            {
                                // Register limit, e.g. ifultrasonic > r.3 then; a bad dot or
                                // number here is reported with param=3.
                                token = nexttoken(text, ref inputpc);
                                if (token == ".")
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'i')
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (token == "then")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'e')
                                            {
                                                pc = pc + 8;
                                                endlinecount++;
                                            }
                                            else errormessage(token, "ifultrasonic", "miss enter", 4);
                                        }
                                        else errormessage(token, "ifultrasonic", "miss then", 3);
                                    }
                                    else errormessage(token, "ifultrasonic", "re.num", 3);
                                }
                                else errormessage(token, "ifultrasonic", "re.num", 3);
                            }
                            else errormessage(token, "ifultrasonic", "this parameter should be number or register", 2);
                        }
                        else errormessage(token, "ifultrasonic", "this parameter should be operator", 1);
                    }
                    else if (String.Compare(token, "iftemp", true) == 0)
                    {
                        // iftemp has the same form as ifultrasonic, e.g. iftemp > 30 then or
                        // iftemp < r.1 then, adding 8.
                        if_sym++;
                        else_flag_array[if_sym] = (char)0;
                        token = nexttoken(text, ref inputpc);
                        // Only > and < are allowed; iftemp = 30 then is refused with param=1.
                        if (token == ">" || token == "<")
                        {
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'i')
                            {
                                token = nexttoken(text, ref inputpc);
                                if (token == "then")
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'e')
                                    {
                                        pc = pc + 8;
                                        endlinecount++;
                                    }
                                    else errormessage(token, "iftemp", "miss enter", 4);
                                }
                                else errormessage(token, "iftemp", "miss then", 3);
                            }
                            else if (tokentype(token) == 'r')
                            {
                                token = nexttoken(text, ref inputpc);
                                if (token == ".")
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'i')
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (token == "then")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'e')
                                            {
                                                pc = pc + 8;
                                                endlinecount++;
                                            }
                                            else errormessage(token, "iftemp", "miss enter", 4);
                                        }
                                        else errormessage(token, "iftemp", "miss then", 3);
                                    }
                                    else errormessage(token, "iftemp", "re.num", 3);
                                }
                                else errormessage(token, "iftemp", "re.num", 3);
                            }
                            else errormessage(token, "iftemp", "this parameter should be number or register", 2);
                        }
                        else errormessage(token, "iftemp", "this parameter should be operator", 1);
                    }
                    else if (String.Compare(token, "ifgas", true) == 0)
                    {
                        // ifgas, same form and size, e.g. ifgas < 400 then.
                        if_sym++;
                        else_flag_array[if_sym] = (char)0;
                        token = nexttoken(text, ref inputpc);
                        // ifgas <= 400 then fails here, since <= is one token.
                        if (token == ">" || token == "<")
                        {
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'i')
                            {
                                token = nexttoken(text, ref inputpc);
                                if (token == "then")
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'e')
                                    {
                                        pc = pc + 8;
                                        endlinecount++;
                                    }
                                    else errormessage(token, "ifgas", "miss enter", 4);
                                }
                                else errormessage(token, "ifgas", "miss then", 3);
                            }
                            else if (tokentype(token) == 'r')
                            {
                                token = nexttoken(text, ref inputpc);
                                if (token == ".")
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'i')
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (token == "then")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'e')
                                            {
                                                pc = pc + 8;
                                                endlinecount++;
                                            }
                                            else errormessage(token, "ifgas", "miss enter", 4);
                                        }
                                        else errormessage(token, "ifgas", "miss then", 3);
                                    }
                                    else errormessage(token, "ifgas", "re.num", 3);
                                }
                                else errormessage(token, "ifgas", "re.num", 3);
                            }
                            else errormessage(token, "ifgas", "this parameter should be number or register", 2);
                        }
                        else errormessage(token, "ifgas", "this parameter should be operator", 1);
                    }
                    else if (String.Compare(token, "iflaser", true) == 0)
                    {
                        // iflaser, same form and size, e.g. iflaser > r.2 then.
                        if_sym++;
                        else_flag_array[if_sym] = (char)0;
                        token = nexttoken(text, ref inputpc);
                        // With no operator at all, as in iflaser 100 then, the line is refused
                        // with param=1.
                        if (token == ">" || token == "<")
                        {
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'i')
                            {
                                token = nexttoken(text, ref inputpc);
                                if (token == "then")
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'e')
                                    {
                                        pc = pc + 8;
                                        endlinecount++;
                                    }
                                    else errormessage(token, "iflaser", "miss enter", 4);
                                }
                                else errormessage(token, "iflaser", "miss then", 3);
                            }
                            else if (tokentype(token) == 'r')
                            {
                                token = nexttoken(text, ref inputpc);
                                if (token == ".")
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'i')
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (token == "then")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'e')
                                            {
                                                pc = pc + 8;
                                                endlinecount++;
                                            }
                                            else errormessage(token, "iflaser", "miss enter", 4);
                                        }
                                        else errormessage(token, "iflaser", "miss then", 3);
                                    }
                                    else errormessage(token, "iflaser", "re.num", 3);
                                }
                                else errormessage(token, "iflaser", "re.num", 3);
                            }
                            else errormessage(token, "iflaser", "this parameter should be number or register", 2);
                        }
                        else errormessage(token, "iflaser", "this parameter should be operator", 1);
                    }
                    else if (String.Compare(token, "ifextra", true) == 0)
                    {
                        // ifextra, same form and size, e.g. ifextra < 7 then.
                        if_sym++;
                        else_flag_array[if_sym] = (char)0;
                        token = nexttoken(text, ref inputpc);
                        // ifextra takes its operator right after the name, never a port.
                        if (token == ">" || token == "<")
                        {
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'i')
                            {
                                token = nexttoken(text, ref inputpc);
                                if (token == "then")
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'e')
                                    {
                                        pc = pc + 8;
                                        endlinecount++;
                                    }
                                    else errormessage(token, "ifextra", "miss enter", 4);
                                }
                                else errormessage(token, "ifextra", "miss then", 3);
                            }
                            else if (tokentype(token) == 'r')
                            {
                                token = nexttoken(text, ref inputpc);
                                if (token == ".")
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'i')
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (token == "then")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'e')
                                            {
                                                pc = pc + 8;
                                                endlinecount++;
                                            }
                                            else errormessage(token, "ifextra", "miss enter", 4);
                                        }
                                        else errormessage(token, "ifextra", "miss then", 3);
                                    }
                                    else errormessage(token, "ifextra", "re.num", 3);
                                }
                                else errormessage(token, "ifextra", "re.num", 3);
                            }
                            else errormessage(token, "ifextra", "this parameter should be number or register", 2);
                        }
                        else errormessage(token, "ifextra", "this parameter should be operator", 1);
                    }
                    else if (String.Compare(token, "if7line", true) == 0)//if7line token analysis
                    {
                        // if7line puts a port before the operator, a dot and a number, e.g.
                        // if7line.2 > 50 then or if7line.2 < r.4 then; both add 8.
                        if_sym++;
                        else_flag_array[if_sym] = (char)0;
                        token = nexttoken(text, ref inputpc);
                        // if7line 2 > 50 then, without the dot, is refused with param=0.
                        if (token == ".")
                        {
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'i')
                            {
                                token = nexttoken(text, ref inputpc);
                                // Only > and < are allowed after the port; == or != are refused
                                // here with param=2.
                                if (token == ">" || token == "<")
                                {
                                    token = nexttoken(text, ref inputpc);
                                    // Numeric threshold after the operator.
                                    if (tokentype(token) == 'i')
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (token == "then")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'e')
                                            {
                                                pc = pc + 8;
                                                endlinecount++;
                                            }
                                            else
                                            {
                                                errormessage(token, "if7line", "miss enter", 5);
                                            }
                                        }
                                        else
                                        {
                                            errormessage(token, "if7line", "miss then", 4);
                                        }
                                    }
                                    else if (tokentype(token) == 'r')
                                    {
                                        // Register threshold, e.g. if7line.2 < r.4 then.
                                        token = nexttoken(text, ref inputpc);
                                        if (token == ".")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'i')
                                            {
                                                reg_index = getint(token);
                                                token = nexttoken(text, ref inputpc);
                                                // then must follow the register number directly, in
                                                // lower case.
                                                if (token == "then")
                                                {
                                                    token = nexttoken(text, ref inputpc);
                                                    if (tokentype(token) == 'e')
                                                    {
                                                        endlinecount++;
                                                        pc = pc + 8;
                                                    }
                                                    else
                                                    {
                                                        errormessage(token, "if7line", "miss enter", 5);
                                                    }
                                                }
                                                else
                                                {
                                                    errormessage(token, "if7line", "miss then", 4);
                                                }
                                            }
                                            else
                                            {
                                                errormessage(token, "if7line", "reg.number", 3);
                                            }
                                        }
                                        else
                                        {
                                            errormessage(token, "if7line", "reg.number", 3);
                                        }
                                    }
                                    else
                                    {
                                        errormessage(token, "if7line", "this parametr should be a number or register", 3);
                                    }
                                }
                                else
                                {
                                    errormessage(token, "if7line", "this parametr should be a operator", 2);
                                }
                            }
                            else
                            {
                                errormessage(token, "if7line", "this parametr should be a number", 1);
                            }
                        }
                        else
                        {
                            errormessage(token, "if7line command", "if7line.", 0);
                        }
                    }
                    else if (String.Compare(token, "if4line", true) == 0)//if4line token analysis
                    {
                        // if4line has the same layout as if7line, e.g. if4line.1 < 30 then, and
                        // also adds 8.
                        if_sym++;
                        else_flag_array[if_sym] = (char)0;
                        token = nexttoken(text, ref inputpc);
                        // if4line without its dot fails with param=0, as for if7line.
                        if (token == ".")
                        {
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'i')
                            {
                                token = nexttoken(text, ref inputpc);
                                // Only > or < after the port, as for if7line.
                                if (token == ">" || token == "<")
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'i')
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (token == "then")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'e')
                                            {
                                                pc = pc + 8;
                                                endlinecount++;
                                            }
                                            else
                                            {
                                                errormessage(token, "if4line", "miss enter", 5);
                                            }
                                        }
                                        else
                                        {
                                            errormessage(token, "if4line", "miss then", 4);
                                        }
                                    }
                                    else if (tokentype(token) == 'r')
                                    {
                                        // Register threshold, e.g. if4line.1 > r.2 then.
                                        token = nexttoken(text, ref inputpc);
                                        if (token == ".")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'i')
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (token == "then")
                                                {
                                                    token = nexttoken(text, ref inputpc);
                                                    if (tokentype(token) == 'e')
                                                    {
                                                        endlinecount++;
                                                        pc = pc + 8;
                                                    }
                                                    else
                                                    {
                                                        errormessage(token, "if4line", "miss enter", 5);
                                                    }
                                                }
                                                else
                                                {
                                                    errormessage(token, "if4line", "miss then", 4);
                                                }
                                            }
                                            else
                                            {
                                                errormessage(token, "if4line", "reg.number", 3);
                                            }
                                        }
                                        else
                                        {
                                            errormessage(token, "if4line", "reg.number", 3);
                                        }
                                    }
                                    else
                                    {
                                        errormessage(token, "if4line", "this parametr should be a number or register", 3);
                                    }
                                }
                                else
                                {
                                    errormessage(token, "if4line", "this parametr should be a operator", 2);
                                }
                            }
                            else
                            {
                                errormessage(token, "if4line", "this parametr should be a number", 1);
                            }
                        }
                        else
                        {
                            errormessage(token, "if4line command", "if4line.", 0);
                        }
                    }
                    else if (String.Compare(token, "ifclap", true) == 0)//ifclap token analysis
                    {
                        // ifclap takes two values and then, with no dot, e.g. ifclap pulse on
                        // then; a register is refused in either place, and the line adds 8.
                        if_sym++;
                        else_flag_array[if_sym] = (char)0;
                        token = nexttoken(text, ref inputpc);
                        // First value; ifclap r.1 on then fails here with param=1.
                        if (tokentype(token) == 'i')//match the pulse
                        {
                            token = nexttoken(text, ref inputpc);//match on/off
                            if (tokentype(token) == 'i')
                            {
                                token = nexttoken(text, ref inputpc);//match then
                                // then is compared exactly, like in the other sensor ifs.
                                if (token == "then")
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'e')//miss Enter
                                    {
                                        pc = pc + 8;
                                        endlinecount++;
                                    }
                                    else errormessage(token, "ifclap", "miss enter", 4);
                                }
                                else errormessage(token, "ifclap", "miss then", 3);
                            }
                            else errormessage(token, "ifclap", "this parametr should be on/off", 2);
                        }
                        else errormessage(token, "ifclap", "this parametr should be pulse", 1);
                    }
                    else if (String.Compare(token, "iffar", true) == 0)//iffar token analysis
                    {
                        // iffar has the port form of if7line, e.g. iffar.1 > 40 then or iffar.1 <
                        // r.2 then, and adds 8.
                        if_sym++;
                        else_flag_array[if_sym] = (char)0;
                        token = nexttoken(text, ref inputpc);
                        // The dot must follow iffar directly; iffar 1 > 40 then gives param=0.
                        if (token == ".")//match the "."
                        {
                            token = nexttoken(text, ref inputpc);//match the port number
                            if (tokentype(token) == 'i')
                            {
                                token = nexttoken(text, ref inputpc);//match the operator
                                // Only > or <; iffar.1 >= 40 then fails here with param=2.
                                if (token == ">" || token == "<")
                                {
                                    token = nexttoken(text, ref inputpc);//match the value
                                    if (tokentype(token) == 'i')
                                    {
                                        token = nexttoken(text, ref inputpc);//match then
                                        if (token == "then")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'e')//match enter
                                            {
                                                pc = pc + 8;
                                                endlinecount++;
                                            }
                                            else errormessage(token, "iffar", "miss enter", 5);
                                        }
                                        else errormessage(token, "iffar", "miss then", 4);
                                    }
                                    else if (tokentype(token) == 'r')
                                    {
                                        // Register threshold, e.g. iffar.1 > r.2 then.
                                        token = nexttoken(text, ref inputpc);
                                        if (token == ".")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'i')
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (token == "then")
                                                {
                                                    token = nexttoken(text, ref inputpc);
                                                    if (tokentype(token) == 'e')//match enter
                                                    {
                                                        endlinecount++;
                                                        pc = pc + 8;
                                                    }
                                                    else errormessage(token, "iffar", "miss enter", 5);
                                                }
                                                else errormessage(token, "iffar", "miss then", 4);
                                            }
                                            else errormessage(token, "iffar", "reg.number", 3);
                                        }
                                        else errormessage(token, "iffar", "reg.number", 3);
                                    }
                                    else errormessage(token, "iffar", "this parametr should be a number or register", 3);
                                }
                                else errormessage(token, "iffar", "this parametr should be a operator", 2);
                            }
                            else errormessage(token, "iffar", "this parametr should be a number", 1);
                        }
                        else errormessage(token, "iffar command", "iffar.", 0);
                    }
                    else if (String.Compare(token, "iffire", true) == 0)//iffire token analysis
                    {
                        // iffire has the same port form, e.g. iffire.3 < 60 then, and adds 8.
                        if_sym++;
                        else_flag_array[if_sym] = (char)0;
                        token = nexttoken(text, ref inputpc);
                        // iffire needs its dot like iffar.
                        if (token == ".")//match the "."
                        {
                            token = nexttoken(text, ref inputpc);//match the port number
                            if (tokentype(token) == 'i')
                            {
                                token = nexttoken(text, ref inputpc);//match the operator
                                if (token == ">" || token == "<")
                                {
                                    token = nexttoken(text, ref inputpc);//match the value
                                    if (tokentype(token) == 'i')
                                    {
                                        token = nexttoken(text, ref inputpc);//match then
                                        if (token == "then")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'e')//match enter
                                            {
                                                pc = pc + 8;
                                                endlinecount++;
                                            }
                                            else errormessage(token, "iffire", "miss enter", 5);
                                        }
                                        else errormessage(token, "iffire", "miss then", 4);
                                    }
                                    else if (tokentype(token) == 'r')
                                    {
                                        // Register threshold, e.g. iffire.3 < r.2 then.
                                        token = nexttoken(text, ref inputpc);
                                        if (token == ".")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'i')
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (token == "then")
                                                {
                                                    token = nexttoken(text, ref inputpc);
                                                    if (tokentype(token) == 'e')//match enter
                                                    {
                                                        endlinecount++;
                                                        pc = pc + 8;
                                                    }
                                                    else errormessage(token, "iffire", "miss enter", 5);
                                                }
                                                else errormessage(token, "iffire", "miss then", 4);
                                            }
                                            else errormessage(token, "iffire", "reg.number", 3);
                                        }
                                        else errormessage(token, "iffire", "reg.number", 3);
                                    }
                                    else errormessage(token, "iffire", "this parametr should be a number or register", 3);
                                }
                                else errormessage(token, "iffire", "this parametr should be a operator", 2);
                            }
                            else errormessage(token, "iffire", "this parametr should be a number", 1);
                        }
                        else errormessage(token, "iffire command", "iffire.", 0);
                    }
                    else if (String.Compare(token, "ifinput", true) == 0)
                    {
                        // ifinput.N V then, e.g. ifinput.2 on then, adds 8; V must be a value
                        // token, so ifinput.2 r.1 then is refused with param=2.
                        if_sym++;
                        else_flag_array[if_sym] = (char)0;
                        token = nexttoken(text, ref inputpc);
                        // ifinput 2 on then without the dot fails with param=0.
                        if (token == ".")
                        {
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'i')
                            {
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'i')//service var
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (token == "then")
                                    {
                                        token = nexttoken(text, ref inputpc);//match enter
                                        if (tokentype(token) == 'e')
                                        {
                                            pc = pc + 8;
                                            endlinecount++;
                                        }
                                        else errormessage(token, "ifinput", "miss enter", 4);
                                    }
                                    else errormessage(token, "ifinput", "miss then", 3);
                                }
                                else errormessage(token, "ifinput", "this parametr should be on/off", 2);
                            }
                            else errormessage(token, "ifinput", "this parametr should be a number", 1);
                        }
                        else errormessage(token, "ifinput command", "ifinput.", 0);
                    }
                    else if (String.Compare(token, "ifmagnet", true) == 0)
                    {
                        // ifmagnet has the same form as ifinput, e.g. ifmagnet.1 off then, and
                        // adds 8.
                        if_sym++;
                        else_flag_array[if_sym] = (char)0;
                        token = nexttoken(text, ref inputpc);
                        // ifmagnet needs the dot as well.
                        if (token == ".")
                        {
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'i')
                            {
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'i')//service var
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (token == "then")
                                    {
                                        token = nexttoken(text, ref inputpc);//match enter
                                        if (tokentype(token) == 'e')
                                        {
                                            pc = pc + 8;
                                            endlinecount++;
                                        }
                                        else errormessage(token, "ifmagnet", "miss enter", 4);
                                    }
                                    else errormessage(token, "ifmagnet", "miss then", 3);
                                }
                                else errormessage(token, "ifmagnet", "this parametr should be on/off", 2);
                            }
                            else errormessage(token, "ifmagnet", "this parametr should be a number", 1);
                        }
                        else errormessage(token, "ifmagnet command", "ifmagnet.", 0);
                    }
                }
                else if (ttype == 'r') //if were were variable
                {
                    // A line starting with r assigns to or steps a register: r.N = ..., r.N ++ or
                    // r.N --. Each accepted form adds 4 or 8 depending on what the right side
                    // holds, e.g. r.1 = r.2 costs 4 and r.1 = 5 costs 8.
                    token = nexttoken(text, ref inputpc);//match the "."
                    // r 1 = 5 without the dot fails here with param=0.
                    if (token == ".")
                    {
                        // The register number; r.x = 1 fails with reg.number and param=0.
                        token = nexttoken(text, ref inputpc);//match the variable number
                        if (tokentype(token) == 'i')
                        {
                            token = nexttoken(text, ref inputpc);//match the "="
                            // After the register number comes =, ++ or --; anything else, such as
                            // r.1 += 2, gets the message naming those three, with param=2.
                            if (token == "=")
                            {
                                token = nexttoken(text, ref inputpc);//match the variable
                                // Right side starting with a register: r.N = r.M alone adds 4, r.N
                                // = r.M op r.K adds 4, and r.N = r.M op value adds 8.
                                if (tokentype(token) == 'r')
                                {
                                    token = nexttoken(text, ref inputpc);//match the "."
                                    // The right-hand register needs its dot; r.1 = r 2 is refused
                                    // with param=2.
                                    if (token == ".")
                                    {
                                        token = nexttoken(text, ref inputpc);//match the variable number
                                        if (tokentype(token) == 'i')
                                        {
                                            token = nexttoken(text, ref inputpc);//match the math symbol
                                            // The accepted operators are + - / * ^ & |; a run such
                                            // as +- arrives as one token and falls to the miss
                                            // Enter or unknown operator message.
                                            if (token == "+" || token == "-" || token == "/" || token == "*" || token == "^" || token == "&" || token == "|")/* + , -, /, *, ^, &, | */
                                            {
                                                token = nexttoken(text, ref inputpc);//match the variable
                                                // After the operator comes a register or a value;
                                                // r.1 = r.2 + on passes, taking on as a value word.
                                                if (tokentype(token) == 'r')
                                                {
                                                    token = nexttoken(text, ref inputpc);//match the "."
                                                    if (token == ".")
                                                    {
                                                        token = nexttoken(text, ref inputpc);//match the variable
                                                        if (tokentype(token) == 'i')
                                                        {
                                                            token = nexttoken(text, ref inputpc);
                                                            if (tokentype(token) == 'e')//match the enter
                                                            {
                                                                endlinecount++;
                                                                // Two registers on the right, e.g. r.1 = r.2 * r.3:
                                                                // 4.
                                                                pc = pc + 4;
                                                            }
                                                            else errormessage(token, "math commands", "miss Enter", 50);
                                                        }
                                                        else errormessage(token, "math commands", "reg.number", 4);
                                                    }
                                                    else errormessage(token, "math commands", "reg.number", 4);
                                                }
                                                else if (tokentype(token) == 'i')//match digital variable
                                                {
                                                    // r.1 = r.2 + 10 5 gives miss Enter with param=5.
                                                    token = nexttoken(text, ref inputpc);//match the enter
                                                    if (tokentype(token) == 'e')
                                                    {
                                                        endlinecount++;
                                                        // A register with a value, e.g. r.1 = r.2 + 10: 8,
                                                        // four more than the two-register form.
                                                        pc = pc + 8;
                                                    }
                                                    else errormessage(token, "math commands", "miss Enter", 5);
                                                }
                                                else errormessage(token, "math commands", "this parametr should be a number or register", 4);
                                            }
                                            else if (tokentype(token) == 'e')//match enter
                                            {
                                                // Plain copy, e.g. r.1 = r.2: 4.
                                                pc = pc + 4;
                                                endlinecount++;
                                            }
                                            else errormessage(token, "math commands", "miss Enter or unknown operator ", 3);
                                        }
                                        else errormessage(token, "math commands", "reg.number", 2);
                                    }
                                    else errormessage(token, "math commands", "reg.number", 2);
                                }
                                else if (tokentype(token) == 'i')//match digital variable
                                {
                                    // Right side starting with a value: r.1 = 7, r.1 = 7 - r.2 and
                                    // r.1 = 7 * 3 each add 8.
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'e')//match the enter
                                    {
                                        endlinecount++;
                                        pc = pc + 8;
                                    }
                                    else if (token == "+" || token == "-" || token == "/" || token == "*" || token == "^" || token == "&" || token == "|")//match the math symbol
                                    {
                                        token = nexttoken(text, ref inputpc);//match the variable
                                        // Value, operator, register, e.g. r.1 = 7 - r.2.
                                        if (tokentype(token) == 'r')
                                        {
                                            token = nexttoken(text, ref inputpc);//match "."
                                            if (token == ".")
                                            {
                                                token = nexttoken(text, ref inputpc);//match the reg.number
                                                if (tokentype(token) == 'i')
                                                {
                                                    token = nexttoken(text, ref inputpc);
                                                    if (tokentype(token) == 'e')//match the enter
                                                    {
                                                        endlinecount++;
                                                        pc = pc + 8;
                                                    }
                                                    else errormessage(token, "math commands", "miss Enter", 5);
                                                }
                                                else errormessage(token, "math commands", "reg.number", 4);
                                            }
                                            else errormessage(token, "math commands", "reg.number", 4);
                                        }
                                        else if (tokentype(token) == 'i')//match digital variable
                                        {
                                            // Value, operator, value, e.g. r.1 = 7 * 3.
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'e')//match the enter
                                            {
                                                endlinecount++;
                                                pc = pc + 8;
                                            }
                                            else errormessage(token, "math commands", "miss Enter", 5);
                                        }
                                        else errormessage(token, "math commands", "this parametr should be a number or register", 4);
                                    }
                                    else errormessage(token, "math commands", "miss Enter or unknown operator ", 3);
                                }
                                else if (tokentype(token) == 'c')
                                {
                                    // Sensor reads such as r.1 = 7line.2 or r.1 = temp. tokentype
                                    // accepted the name in any case, but these tests are exact, so
                                    // r.1 = TEMP reaches the unknown command error, as does any
                                    // other command word such as r.1 = motor. Each accepted read
                                    // adds 4.
                                    if (token == "7line")
                                    {
                                        // 7line, 4line, far, fire and 2servo need a port written
                                        // as a dot and a number.
                                        token = nexttoken(text, ref inputpc);
                                        if (token == ".")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'i')
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'e')
                                                {
                                                    endlinecount++;
                                                    pc = pc + 4;
                                                }
                                                else errormessage(token, "math commands", "miss enter ", 4);
                                            }
                                            else errormessage(token, "math commands", "this parametr should be number ", 3);
                                        }
                                        else errormessage(token, "math commands", "7line. ", 2);
                                    }
                                    else if (token == "4line")
                                    {
                                        // e.g. r.2 = 4line.1.
                                        token = nexttoken(text, ref inputpc);
                                        if (token == ".")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'i')
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'e')
                                                {
                                                    endlinecount++;
                                                    pc = pc + 4;
                                                }
                                                else errormessage(token, "math commands", "miss enter ", 4);
                                            }
                                            else errormessage(token, "math commands", "this parameter should be a number ", 3);
                                        }
                                        else errormessage(token, "math commands", "4line. ", 2);
                                    }
                                    else if (token == "far")
                                    {
                                        // e.g. r.1 = far.2.
                                        token = nexttoken(text, ref inputpc);
                                        if (token == ".")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'i')
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'e')
                                                {
                                                    endlinecount++;
                                                    pc = pc + 4;
                                                }
                                                else errormessage(token, "math commands", "miss enter ", 4);
                                            }
                                            else errormessage(token, "math commands", "this parameter should be a number ", 3);
                                        }
                                        else errormessage(token, "math commands", "far. ", 2);
                                    }
                                    else if (token == "fire")
                                    {
                                        // e.g. r.4 = fire.1.
                                        token = nexttoken(text, ref inputpc);
                                        if (token == ".")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'i')
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'e')
                                                {
                                                    endlinecount++;
                                                    pc = pc + 4;
                                                }
                                                else errormessage(token, "math commands", "miss enter ", 4);
                                            }
                                            else errormessage(token, "math commands", "this parameter should be a number ", 3);
                                        }
                                        else errormessage(token, "math commands", "fire. ", 2);
                                    }
                                    else if (token == "temp")
                                    {
                                        // temp, gas, laser, extra and ultrasonic take no port: the
                                        // name is followed directly by the line end.
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'e')
                                        {
                                            endlinecount++;
                                            pc = pc + 4;
                                        }
                                        else errormessage(token, "math commands", "miss enter ", 3);
                                    }
                                    else if (token == "gas")
                                    {
                                        // e.g. r.3 = gas; r.3 = gas.1 is refused with miss enter
                                        // and param=3.
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'e')
                                        {
                                            endlinecount++;
                                            pc = pc + 4;
                                        }
                                        else errormessage(token, "math commands", "miss enter ", 3);
                                    }
                                    else if (token == "laser")
                                    {
                                        // e.g. r.2 = laser.
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'e')
                                        {
                                            endlinecount++;
                                            pc = pc + 4;
                                        }
                                        else errormessage(token, "math commands", "miss enter ", 3);
                                    }
                                    else if (token == "extra")
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'e')
                                        {
                                            endlinecount++;
                                            pc = pc + 4;
                                        }
                                        else errormessage(token, "math commands", "miss enter ", 3);
                                    }
                                    else if (token == "ultrasonic")
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'e')
                                        {
                                            endlinecount++;
                                            pc = pc + 4;
                                        }
                                        else errormessage(token, "math commands", "miss enter ", 3);
                                    }
                                    else if (token == "2servo")
                                    {
                                        // 2servo needs a port like 7line, e.g. r.1 = 2servo.1.
                                        token = nexttoken(text, ref inputpc);
                                        if (token == ".")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'i')
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'e')
                                                {
                                                    endlinecount++;
                                                    pc = pc + 4;
                                                }
                                                else errormessage(token, "math commands", "miss enter ", 4);
                                            }
                                            else errormessage(token, "math commands", "this parameter should be a number ", 3);
                                        }
                                        else errormessage(token, "math commands", "servo. ", 2);
                                    }
                                    else errormessage(token, "math commands", "unknown command ", 2);
                                }
                                else if (tokentype(token) == 'p')
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'e')
                                    {
                                        endlinecount++;
                                        pc = pc + 4;
                                    }
                                    else if (token == ".")
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'i')
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'e')
                                            {
                                                endlinecount++;
                                                pc = pc + 4;
                                            }
                                            else errormessage(token, "math commands", "miss Enter", 3);
                                        }
                                        else errormessage(token, "math commands", "reg.number", 2);
                                    }
                                    else errormessage(token, "math commands", "reg.number", 2);
                                }
                                else errormessage(token, "math commands", "this parametr should be a number or register or port", 2);
                            }
                            else if (token == "++")//match ++
                            {
                                // r.1 ++ and r.1 -- each add 4. The two characters must touch: r.1
                                // + + reads a lone +, which gets the = or ++ or -- message.
                                token = nexttoken(text, ref inputpc);//match Enter
                                if (tokentype(token) == 'e')
                                {
                                    endlinecount++;
                                    pc = pc + 4;
                                }
                                else errormessage(token, "math commands", "miss Enter", 3);
                            }
                            else if (token == "--")//match --
                            {
                                // r.1 -- mirrors ++ and also adds 4.
                                token = nexttoken(text, ref inputpc);//match Enter
                                if (tokentype(token) == 'e')
                                {
                                    endlinecount++;
                                    pc = pc + 4;
                                }
                                else errormessage(token, "math commands", "miss Enter", 3);
                            }
                            else errormessage(token, "math commands", " = or ++ or --", 2);
                        }
                        else errormessage(token, "math commands", "reg.number", 0);
                    }
                    else errormessage(token, "math commands", "reg.number", 0);

                }//if were were label
                else if (ttype == 'u')
                {
                    // Any word tokentype does not recognise starts a label line, e.g. loop:. A
                    // misspelt command such as motr 1 cw also lands here and is reported as a
                    // label missing its colon, with param=1. The name is copied to ts first
                    // because token is overwritten by the next reads.
                    ts = token;
                    token = nexttoken(text, ref inputpc);//match ":"
                    // loop : with a space also passes, since spaces between tokens are skipped.
                    if (token == ":")
                    {
                        token = nexttoken(text, ref inputpc);//match Enter
                        // The colon must be followed by the line end, so a label and a command
                        // cannot share a line; loop: motor 1 cw is refused with param=2.
                        if (tokentype(token) == 'e')
                        {
                            endlinecount++;
                            // Labels add nothing to pc, so the stored address is that of the next
                            // instruction: after two 4-unit lines, loop: records 8. Duplicate
                            // names are not checked here, so each one takes its own slot.
                            tab[tab_index].s = ts;
                            tab[tab_index++].addres = pc;
                            // tab has 300 slots; writing slot 299 brings tab_index to 300 and
                            // triggers this error, so 299 entries fit without one. Servo and leg
                            // entries count toward the same index.
                            if (tab_index > 299)
                                errormessage(token, "label", "incredible number of label!", 0);
                        }
                        else errormessage(token, "Label", "miss Enter", 2);
                    }
                    else errormessage(token, "Label", "miss \":\"", 1);

                }//if were label
                else if (ttype == 'e')
                    endlinecount++;
            }
            // Nesting is judged only when no line failed; otherwise false is returned and the line
            // errors are already in errorMessage.
            if (error == 0)
            {
                // Both depths must be back at zero; a depth above zero means an if-type or for
                // line was never closed.
                if (if_sym == 0 && for_index == 0)
                    return true;
                else
                {
                    // If both an if and a for are left open, the for-next name is used because it
                    // is assigned second.
                    if (if_sym != 0)
                        token = "if-else-endif";
                    if (for_index != 0)
                        token = "for-next";
                    // errormessage receives stack, which is not a line end, so it reads on to the
                    // end token where the cursor already is and numbers the message one past the
                    // last counted line: with five source lines and an unclosed for it reports
                    // error line:6 with command=for-next and miss match for-next s.
                    errormessage("stack", token, "miss match " + token + " s", 0);
                    return false;
                }
            }
            else
                return false;
        }//firs-view(string text)
    }
}
