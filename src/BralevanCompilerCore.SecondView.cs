using System;

namespace Bralevan
{
    partial class BralevanCompilerCore
    {
        private bool seccendview(string text)
        {
            #region variable
            int for_level, level, level_p, level_u;
            char[] state = new char[1000];
            char ttype;
            int[] level_if = new Int32[200];
            int[] level_else = new Int32[200];
            int[] level_for = new Int32[200];
            int[] level_for_value = new Int32[200];
            int[] level_until = new Int32[200];
            #endregion
            string token;

            error = 0;
            pc = 0;
            inputpc = 0;
            level = 0;
            level_u = 0;
            for_level = 0;
            level_p = 0;
            endlinecount = 0;

            while ((token = nexttoken(text, ref inputpc)) != "end")
            {
                ttype = tokentype(token);
                if (ttype == 'c')
                {
                    if (String.Compare(token, "motor", true) == 0)
                    {
                        #region motor command
                        token = nexttoken(text, ref inputpc);
                        if (tokentype(token) == 'i')
                        {
                            byte port = (byte)getint(token);
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'o')
                            {
                                int symbol = getint(token);
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'i')
                                {
                                    int power1 = getint(token);
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'e')
                                    {
                                        endlinecount++;
                                        if (power1 > 100 || (symbol != getint("+") && symbol != getint("-")))
                                        {
                                            errormessage(token, "motor", "power of motors must be less than 100.", 3);
                                        }
                                        else
                                        {
                                            program[pc] = 180;
                                            program[pc + 1] = 0;
                                            program[pc + 2] = port;
                                            if (symbol == getint("+"))
                                            {
                                                program[pc + 3] = (Byte)power1;
                                            }
                                            else if (symbol == getint("-"))
                                            {
                                                program[pc + 3] = (byte)((-1) * power1);
                                            }
                                            pc += 4;
                                        }
                                    }
                                    else
                                    {
                                        errormessage(token, "motor", "miss Enter", 4);
                                    }
                                }
                            }
                            else if (tokentype(token) == 'i')
                            {
                                int power2 = getint(token);
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'e')
                                {
                                    endlinecount++;
                                    if (power2 > 100)
                                    {
                                        errormessage(token, "motor", "power of motors must be less than 100.", 2);
                                    }
                                    else
                                    {
                                        program[pc] = 180;
                                        program[pc + 1] = 0;
                                        program[pc + 2] = port;
                                        program[pc + 3] = (byte)power2;
                                        pc += 4;
                                    }
                                }
                                else
                                {
                                    errormessage(token, "motor", "miss Enter", 3);
                                }
                            }
                            else if (tokentype(token) == 'r')
                            {
                                token = nexttoken(text, ref inputpc);
                                if (token == ".")
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'i')
                                    {
                                        int reg3 = getint(token);
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'e')
                                        {
                                            endlinecount++;
                                            if (reg3 > 20)
                                            {
                                                errormessage(token, "motor", "there are just 20 registers", 2);
                                            }
                                            else
                                            {
                                                program[pc] = 180;
                                                program[pc + 1] = 15;
                                                program[pc + 2] = port;
                                                program[pc + 3] = (byte)reg3;
                                                pc += 4;
                                            }
                                        }
                                        else
                                        {
                                            errormessage(token, "motor", "miss Enter", 3);
                                        }
                                    }
                                    else
                                    {
                                        errormessage(token, "motor", "reg.number", 2);
                                    }
                                }
                                else
                                {
                                    errormessage(token, "motor", "reg.number", 2);
                                }
                            }
                            else
                            {
                                errormessage(token, "motor", "this parametr should be a number or register", 2);
                            }
                        }
                        else if (tokentype(token) == 'r')
                        {
                            token = nexttoken(text, ref inputpc);
                            if (token == ".")
                            {
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'i')
                                {
                                    int reg4 = getint(token);
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'o')
                                    {
                                        int symbol = getint(token);
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'i')
                                        {
                                            int power3 = getint(token);
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'e')
                                            {
                                                endlinecount++;
                                                if (reg4 > 255)
                                                {
                                                    errormessage(token, "motor", "there are just 255 registers", 1);
                                                }
                                                else if (power3 > 100 || (symbol != getint("+") && symbol != getint("-")))
                                                {
                                                    errormessage(token, "motor", "power of motors must be less than 100.", 3);
                                                }
                                                else
                                                {
                                                    program[pc] = 180;
                                                    program[pc + 1] = 240;
                                                    program[pc + 2] = (byte)reg4;
                                                    if (symbol == getint("+"))
                                                    {
                                                        program[pc + 3] = (Byte)power3;
                                                    }
                                                    else if (symbol == getint("-"))
                                                    {
                                                        program[pc + 3] = (byte)((-1) * power3);
                                                    }
                                                    pc += 4;
                                                }
                                            }
                                            else
                                            {
                                                errormessage(token, "motor", "miss Enter", 3);
                                            }
                                        }
                                    }
                                    else if (tokentype(token) == 'i')
                                    {
                                        int power3 = getint(token);
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'e')
                                        {
                                            endlinecount++;
                                            if (power3 > 100)
                                            {
                                                errormessage(token, "motor", "power of motors must be less than 100.", 3);
                                            }
                                            else
                                            {
                                                program[pc] = 180;
                                                program[pc + 1] = 240;
                                                program[pc + 2] = (byte)reg4;
                                                program[pc + 3] = (byte)power3;
                                                pc += 4;
                                            }
                                        }
                                        else
                                        {
                                            errormessage(token, "motor", "miss Enter", 3);
                                        }
                                    }
                                    else if (tokentype(token) == 'r')
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (token == ".")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'i')
                                            {
                                                int reg5 = getint(token);
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'e')
                                                {
                                                    endlinecount++;
                                                    if (reg4 > 255)
                                                    {
                                                        errormessage(token, "motor", "there are just 255 registers", 1);
                                                    }
                                                    else if (reg5 > 255)
                                                    {
                                                        errormessage(token, "motor", "there are just 255 registers", 2);
                                                    }
                                                    else
                                                    {
                                                        program[pc] = 180;
                                                        program[pc + 1] = 255;
                                                        program[pc + 2] = (byte)reg4;
                                                        program[pc + 3] = (byte)reg5;
                                                        pc += 4;
                                                    }
                                                }
                                                else
                                                {
                                                    errormessage(token, "motor", "miss Enter", 3);
                                                }
                                            }
                                            else
                                            {
                                                errormessage(token, "motor", "reg.number", 2);
                                            }
                                        }
                                        else
                                        {
                                            errormessage(token, "motor", "reg.number", 2);
                                        }
                                    }
                                    else
                                    {
                                        errormessage(token, "motor", "this parametr should be a number or register", 2);
                                    }
                                }
                                else
                                {
                                    errormessage(token, "motor", "reg.number", 1);
                                }
                            }
                            else
                            {
                                errormessage(token, "motor", "reg.number", 1);
                            }
                        }
                        else
                        {
                            errormessage(token, "motor", "this parametr should be a number or register", 1);
                        }
                        #endregion
                    }
                    if (String.Compare(token, "7seg", true) == 0)
                    {
                        #region 7seg
                        token = nexttoken(text, ref inputpc);
                        if (tokentype(token) == 'i')
                        {
                            int num1 = getint(token);
                            if (num1 < 10 && num1 > -1)
                            {
                                int a = 0, b = 0, c = 0, d = 0;
                                switch (num1)
                                {
                                    case 0:
                                        {
                                            a = 0; b = 0; c = 0; d = 0;
                                        }
                                        break;
                                    case 1:
                                        {
                                            a = 1; b = 0; c = 0; d = 0;
                                        }
                                        break;
                                    case 2:
                                        {
                                            a = 0; b = 1; c = 0; d = 0;
                                        }
                                        break;
                                    case 3:
                                        {
                                            a = 1; b = 1; c = 0; d = 0;
                                        }
                                        break;
                                    case 4:
                                        {
                                            a = 0; b = 0; c = 1; d = 0;
                                        }
                                        break;
                                    case 5:
                                        {
                                            a = 1; b = 0; c = 1; d = 0;
                                        }
                                        break;
                                    case 6:
                                        {
                                            a = 0; b = 1; c = 1; d = 0;
                                        }
                                        break;
                                    case 7:
                                        {
                                            a = 1; b = 1; c = 1; d = 0;
                                        }
                                        break;
                                    case 8:
                                        {
                                            a = 0; b = 0; c = 0; d = 1;
                                        }
                                        break;
                                    case 9:
                                        {
                                            a = 1; b = 0; c = 0; d = 1;
                                        }
                                        break;
                                }
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'e')
                                {
                                    endlinecount++;
                                    program[pc] = 181;
                                    program[pc + 1] = 0;
                                    program[pc + 2] = 5;
                                    program[pc + 3] = (byte)a;
                                    pc += 4;
                                    program[pc] = 181;
                                    program[pc + 1] = 0;
                                    program[pc + 2] = 3;
                                    program[pc + 3] = (byte)b;
                                    pc += 4;
                                    program[pc] = 181;
                                    program[pc + 1] = 0;
                                    program[pc + 2] = 2;
                                    program[pc + 3] = (byte)c;
                                    pc += 4;
                                    program[pc] = 181;
                                    program[pc + 1] = 0;
                                    program[pc + 2] = 4;
                                    program[pc + 3] = (byte)d;
                                    pc += 4;
                                }
                                else
                                {
                                    errormessage(token, "7seg", "miss Enter", 2);
                                }
                            }
                            else
                            {
                                errormessage(token, "7seg", "this parameter should be between 0 and 9", 1);
                            }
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
                                    if (tokentype(token) == 'e')
                                    {
                                        endlinecount++;
                                        pc += 4;
                                    }
                                    else
                                    {
                                        errormessage(token, "7seg", "miss Enter", 2);
                                    }
                                }
                                else
                                {
                                    errormessage(token, "7seg", "reg.number", 1);
                                }
                            }
                            else
                            {
                                errormessage(token, "7seg", "reg.number", 1);
                            }
                        }
                        else
                        {
                            errormessage(token, "7seg", "this parametr should be a number or register", 1);
                        }
                        #endregion
                    }
                    else if (String.Compare(token, "else", true) == 0)//if===else
                    {
                        token = nexttoken(text, ref inputpc);
                        if (tokentype(token) == 'e')
                        {
                            if (level > 0 && state[level - 1] == 0)
                            {
                                level_else[level_p] = pc;
                                program[pc] = 195;
                                program[pc + 1] = 195;
                                program[pc + 2] = 0;
                                program[pc + 3] = 0;
                                pc += 4;
                                program[level_if[level - 1] + 4] = (byte)(pc % 256);
                                program[level_if[level - 1] + 4 + 1] = (byte)(pc / 256);
                                endlinecount++;
                                state[level - 1] = (char)1;
                                level_p++;
                            }
                            else
                            {
                                errormessage(token, "else", "miss match else", 0);
                            }
                        }
                        else
                        {
                            errormessage(token, "else", "miss Enter", 1);
                        }
                    }
                    else if (String.Compare(token, "do", true) == 0)
                    {
                        token = nexttoken(text, ref inputpc);
                        if (tokentype(token) == 'e')
                        {
                            level_until[level_u] = pc;
                            level_u++;
                            endlinecount++;
                        }
                        else
                        {
                            errormessage(token, "do", "miss Enter", 1);
                        }
                    }
                    else if (String.Compare(token, "until", true) == 0)
                    {
                        token = nexttoken(text, ref inputpc);
                        if (tokentype(token) == 'p')
                        {
                            int port1 = getint(token);
                            token = nexttoken(text, ref inputpc);
                            if (token == "==")
                            {
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'r')
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (token == ".")
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'i')
                                        {
                                            int reg = getint(token);
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'e')
                                            {
                                                level_u--;
                                                if (level_u < 0)
                                                {
                                                    errormessage(token, "until", "miss match until", 0);
                                                }
                                                else
                                                {
                                                    endlinecount++;
                                                    if (reg > 255)
                                                    {
                                                        errormessage(token, "until", "there are just 255 registers", 3);
                                                    }
                                                    if (port1 != getint("dport0") && port1 != getint("dport1") && port1 != getint("dport2"))
                                                    {
                                                        errormessage(token, "until", "this port should be in.", 3);
                                                    }
                                                    else
                                                    {
                                                        program[pc] = 193;
                                                        program[pc + 1] = 238;
                                                        program[pc + 2] = (byte)port1;
                                                        program[pc + 3] = 255;
                                                        program[pc + 4] = (byte)(level_until[level_u] % 256);
                                                        program[pc + 5] = (byte)(level_until[level_u] / 256);
                                                        program[pc + 6] = (byte)reg;
                                                        program[pc + 7] = 0;
                                                        pc += 8;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                errormessage(token, "until", "miss Enter", 4);
                                            }
                                        }
                                        else
                                        {
                                            errormessage(token, "until", "reg.number", 3);
                                        }
                                    }
                                    else
                                    {
                                        errormessage(token, "until", "reg.number", 3);
                                    }
                                }
                                else if (tokentype(token) == 'i')
                                {
                                    int ifvalue = getint(token);
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'e')
                                    {
                                        level_u--;
                                        if (port1 != getint("dport0") && port1 != getint("dport1") && port1 != getint("dport2"))
                                        {
                                            errormessage(token, "ifport", "this port should be in.", 3);
                                        }
                                        else if (level_u < 0)
                                        {
                                            errormessage(token, "until", "miss match until", 0);
                                        }
                                        else
                                        {
                                            endlinecount++;
                                            program[pc] = 193;
                                            program[pc + 1] = 238;
                                            program[pc + 2] = (byte)port1;
                                            program[pc + 3] = 0;
                                            program[pc + 4] = (byte)(level_until[level_u] % 256);
                                            program[pc + 5] = (byte)(level_until[level_u] / 256);
                                            program[pc + 6] = (byte)(ifvalue % 256);
                                            program[pc + 7] = (byte)(ifvalue / 256);
                                            pc += 8;
                                        }
                                    }
                                    else
                                    {
                                        errormessage(token, "until", "miss Enter", 4);
                                    }
                                }
                                else
                                {
                                    errormessage(token, "until", "this parametr should be a number or register", 3);
                                }
                            }
                            else
                            {
                                errormessage(token, "until", "this operator should be ==(equal)", 2);
                            }
                        }
                        else if (tokentype(token) == 'r')
                        {
                            token = nexttoken(text, ref inputpc);
                            if (token == ".")
                            {
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'i')
                                {
                                    int reg1 = getint(token);
                                    token = nexttoken(text, ref inputpc);
                                    if (token == "==")
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'i')
                                        {
                                            int ifvalue = getint(token);
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'e')
                                            {
                                                level_u--;
                                                if (level_u < 0)
                                                {
                                                    errormessage(token, "until", "miss match until", 0);
                                                }
                                                else
                                                {
                                                    endlinecount++;
                                                    if (reg1 > 20)
                                                    {
                                                        errormessage(token, "until", "there are just 20 registers", 1);
                                                    }
                                                    else
                                                    {
                                                        program[pc] = 193;
                                                        program[pc + 1] = 255;
                                                        program[pc + 2] = (byte)reg1;
                                                        program[pc + 3] = 0;
                                                        program[pc + 4] = (byte)(level_until[level_u] % 256);
                                                        program[pc + 5] = (byte)(level_until[level_u] / 256);
                                                        program[pc + 6] = (byte)(ifvalue % 256);
                                                        program[pc + 7] = (byte)(ifvalue / 256);
                                                        pc += 8;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                errormessage(token, "until", "miss Enter", 4);
                                            }
                                        }
                                        else if (tokentype(token) == 'r')
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == ".")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'i')
                                                {
                                                    int reg2 = getint(token);
                                                    token = nexttoken(text, ref inputpc);
                                                    if (tokentype(token) == 'e')
                                                    {
                                                        level_u--;
                                                        if (level_u >= 0)
                                                        {
                                                            endlinecount++;
                                                            if (reg1 > 255)
                                                            {
                                                                errormessage(token, "until", "there are just 255 registers", 1);
                                                            }
                                                            else if (reg2 > 255)
                                                            {
                                                                errormessage(token, "until", "there are just 255 registers", 3);
                                                            }
                                                            else
                                                            {
                                                                program[pc] = 193;
                                                                program[pc + 1] = 255;
                                                                program[pc + 2] = (byte)reg1;
                                                                program[pc + 3] = 255;
                                                                program[pc + 4] = (byte)(level_until[level_u] % 256);
                                                                program[pc + 5] = (byte)(level_until[level_u] / 256);
                                                                program[pc + 6] = (byte)reg2;
                                                                program[pc + 7] = 0;
                                                                pc += 8;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        errormessage(token, "until", "miss Enter", 4);
                                                    }
                                                }
                                                else
                                                {
                                                    errormessage(token, "until", "reg.number", 3);
                                                }
                                            }
                                            else
                                            {
                                                errormessage(token, "until", "reg.number", 3);
                                            }
                                        }
                                        else
                                        {
                                            errormessage(token, "until", "this parametr should be a number or register", 3);
                                        }
                                    }
                                    else
                                    {
                                        errormessage(token, "until", "this operator should be ==(equal)", 2);
                                    }
                                }
                                else
                                {
                                    errormessage(token, "until", "reg.number", 1);
                                }
                            }
                            else
                            {
                                errormessage(token, "until", "reg.number", 1);
                            }
                        }
                        else
                        {
                            errormessage(token, "until", "this parametr should be a port or register", 1);
                        }
                    }
                    else if (String.Compare(token, "ifinput", true) == 0)
                    {
                        state[level] = '\0';
                        level_if[level] = pc;
                        level++;
                        token = nexttoken(text, ref inputpc);
                        if (token == ".")
                        {
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'i')
                            {
                                int num = getint(token);
                                int port = 0;
                                if (num > 4 || num < 1)
                                {
                                    errormessage(token, "ifinput", "this parametr should be between 1 & 4", 1);
                                }
                                else
                                {
                                    if (num == 1)
                                    {
                                        if (p1 == 62 || p2 == 62)
                                            port = 24;
                                        else if (p1 == 61 || p2 == 61)
                                            port = 28;
                                    }
                                    else if (num == 2)
                                    {
                                        if (p1 == 62 || p2 == 62)
                                            port = 19;
                                        else if (p1 == 61 || p2 == 61)
                                            port = 25;
                                    }
                                    else if (num == 3)
                                    {
                                        if (p1 == 62 || p2 == 62)
                                            port = 22;
                                        else if (p1 == 61 || p2 == 61)
                                            port = 26;
                                    }
                                    else if (num == 4)
                                    {
                                        if (p1 == 62 || p2 == 62)
                                            port = 23;
                                        else if (p1 == 61 || p2 == 61)
                                            port = 27;
                                    }
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'i')
                                    {
                                        int value = getint(token);
                                        token = nexttoken(text, ref inputpc);
                                        if (token == "then")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'e')
                                            {
                                                endlinecount++;
                                                program[pc] = 182;
                                                if (value == 1)
                                                    program[pc + 1] = 0;
                                                else if (value == 0)
                                                    program[pc + 1] = 1;
                                                program[pc + 2] = (byte)port;
                                                program[pc + 3] = 255;
                                                program[pc + 4] = 0;
                                                program[pc + 5] = 0;
                                                program[pc + 6] = 0xEE;
                                                program[pc + 7] = 0x02;
                                                pc += 8;
                                            }
                                            else
                                            {
                                                errormessage(token, "ifinput", "miss enter", 5);
                                            }
                                        }
                                        else
                                        {
                                            errormessage(token, "ifinput", "miss then", 4);
                                        }
                                    }
                                    else
                                    {
                                        errormessage(token, "ifinput", "this parametr should be on/off", 3);
                                    }
                                }
                            }
                            else
                            {
                                errormessage(token, "ifinput", "this parametr should be a number", 2);
                            }
                        }
                        else
                        {
                            errormessage(token, "ifinput command", "ifinput.", 1);
                        }
                    }
                    else if (String.Compare(token, "ifmagnet", true) == 0)
                    {
                        state[level] = '\0';
                        level_if[level] = pc;
                        level++;
                        token = nexttoken(text, ref inputpc);
                        if (token == ".")
                        {
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'i')
                            {
                                int num = getint(token);
                                int port = 0;
                                if (num > 2 || num < 1)
                                {
                                    errormessage(token, "ifmagnet", "this parametr should be between 1 & 2", 1);
                                }
                                else
                                {
                                    if (num == 1)
                                    {
                                        if (p1 == 22 || p2 == 22)
                                            port = 24;
                                        else if (p1 == 21 || p2 == 21)
                                            port = 28;
                                    }
                                    else if (num == 2)
                                    {
                                        if (p1 == 22 || p2 == 22)
                                            port = 19;
                                        else if (p1 == 21 || p2 == 21)
                                            port = 25;
                                    }
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'i')
                                    {
                                        int value = getint(token);
                                        token = nexttoken(text, ref inputpc);
                                        if (token == "then")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'e')
                                            {
                                                endlinecount++;
                                                program[pc] = 182;
                                                if (value == 1)
                                                    program[pc + 1] = 0;
                                                else if (value == 0)
                                                    program[pc + 1] = 1;
                                                program[pc + 2] = (byte)port;
                                                program[pc + 3] = 255;
                                                program[pc + 4] = 0;
                                                program[pc + 5] = 0;
                                                program[pc + 6] = 0xEE;
                                                program[pc + 7] = 0x02;
                                                pc += 8;
                                            }
                                            else
                                            {
                                                errormessage(token, "ifmagnet", "miss enter", 5);
                                            }
                                        }
                                        else
                                        {
                                            errormessage(token, "ifmagnet", "miss then", 4);
                                        }
                                    }
                                    else
                                    {
                                        errormessage(token, "ifmagnet", "this parametr should be on/off", 3);
                                    }
                                }
                            }
                            else
                            {
                                errormessage(token, "ifmagnet", "this parametr should be a number", 2);
                            }
                        }
                        else
                        {
                            errormessage(token, "ifmagnet command", "ifmagnet.", 1);
                        }
                    }
                    else if (String.Compare(token, "emotor", true) == 0)
                    {
                        token = nexttoken(text, ref inputpc);
                        if (tokentype(token) == 'i')
                        {
                            byte symbol = (byte)getint(token);
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'e')
                            {
                                endlinecount++;
                                program[pc] = 180;
                                program[pc + 1] = 0;
                                program[pc + 2] = 0;
                                program[pc + 3] = symbol;
                                pc += 4;
                            }
                            else
                            {
                                errormessage(token, "emotor", "miss enter", 2);
                            }
                        }
                        else
                        {
                            errormessage(token, "emotor", "this parametr should be CW/CCw/Stop", 1);
                        }
                    }
                    else if (String.Compare(token, "device", true) == 0)
                    {
                        token = nexttoken(text, ref inputpc);
                        if (token == ".")
                        {
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'i')
                            {
                                int num = getint(token);
                                if (num > 4 || num < 1)
                                {
                                    errormessage(token, "device", "this parametr should be between 1 and 4", 1);
                                }
                                else
                                {
                                    int i1 = 0;
                                    if (num == 1)
                                        i1 = 3;
                                    else if (num == 2)
                                        i1 = 2;
                                    else if (num == 3)
                                        i1 = 4;
                                    else if (num == 4)
                                        i1 = 5;
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'i')
                                    {
                                        byte bl = (byte)getint(token);
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'e')
                                        {
                                            endlinecount++;
                                            program[pc] = 181;
                                            program[pc + 1] = 0;
                                            program[pc + 2] = (byte)i1;
                                            program[pc + 3] = bl;
                                            pc += 4;
                                        }
                                        else
                                        {
                                            errormessage(token, "device", "miss enter", 3);
                                        }
                                    }
                                    else
                                    {
                                        errormessage(token, "device", "this parametr should be on/off", 2);
                                    }
                                }
                            }
                            else
                            {
                                errormessage(token, "device", "this parametr should be number", 1);
                            }
                        }
                        else
                        {
                            errormessage(token, "device", "device command\"device.\"", 0);
                        }
                    }
                    else if (String.Compare(token, "led", true) == 0)
                    {
                        token = nexttoken(text, ref inputpc);
                        if (tokentype(token) == 'i')
                        {
                            int num = getint(token);
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'i')
                            {
                                int lr = getint(token);
                                int j1 = 0;
                                if (num == 0 && lr == 1)
                                    j1 = 5;
                                else if (num == 0 && lr == 2)
                                    j1 = 2;
                                else if (num == 1 && lr == 1)
                                    j1 = 6;
                                else if (num == 1 && lr == 2)
                                    j1 = 1;
                                else if (num == 2 && lr == 1)
                                    j1 = 4;
                                else if (num == 2 && lr == 2)
                                    j1 = 3;

                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'i')
                                {
                                    byte bl = (byte)getint(token);
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'e')
                                    {
                                        endlinecount++;
                                        program[pc] = 181;
                                        program[pc + 1] = 0;
                                        program[pc + 2] = (byte)j1;
                                        program[pc + 3] = bl;
                                        pc += 4;
                                    }
                                    else
                                    {
                                        errormessage(token, "led", "miss enter", 4);
                                    }
                                }
                                else
                                {
                                    errormessage(token, "led", "this parametr should be on/off ", 3);
                                }
                            }
                            else
                            {
                                errormessage(token, "led", "this parametr should be left/right ", 2);
                            }
                        }
                        else
                        {
                            errormessage(token, "led", "this parametr should be red/yellow/green ", 1);
                        }
                    }
                    else if (String.Compare(token, "for", true) == 0)
                    {
                        token = nexttoken(text, ref inputpc);
                        if (tokentype(token) == 'r')
                        {
                            token = nexttoken(text, ref inputpc);
                            if (token == ".")
                            {
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'i')
                                {
                                    int reg1 = getint(token);
                                    token = nexttoken(text, ref inputpc);
                                    if (token == "=")
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'i')
                                        {
                                            int value1 = getint(token);
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'e')
                                            {
                                                endlinecount++;
                                                if (reg1 > 20)
                                                {
                                                    errormessage(token, "for", "there are just 1-20 registers", 1);
                                                }
                                                else
                                                {
                                                    program[pc] = 184;
                                                    program[pc + 1] = (byte)reg1;
                                                    program[pc + 2] = 255;
                                                    program[pc + 3] = 0;
                                                    program[pc + 4] = (byte)(value1 % 256);
                                                    program[pc + 5] = (byte)(value1 / 256);
                                                    program[pc + 6] = 0;
                                                    program[pc + 7] = 0;
                                                    pc += 8;

                                                    program[pc] = 183;
                                                    program[pc + 1] = 0;
                                                    program[pc + 2] = (byte)reg1;
                                                    program[pc + 3] = 255;
                                                    program[pc + 4] = 0;
                                                    program[pc + 5] = 0;
                                                    program[pc + 6] = 0;
                                                    program[pc + 7] = 0;
                                                    level_for[for_level] = pc;
                                                    level_for_value[for_level] = reg1;
                                                    ++for_level;
                                                    pc += 8;
                                                }
                                            }
                                            else
                                            {
                                                errormessage(token, "for", "miss Enter", 6);
                                            }
                                        }
                                        else if (tokentype(token) == 'r')
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == ".")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'i')
                                                {
                                                    byte reg2 = (byte)getint(token);
                                                    token = nexttoken(text, ref inputpc);
                                                    if (tokentype(token) == 'e')
                                                    {
                                                        endlinecount++;
                                                        program[pc] = 184;
                                                        program[pc + 1] = (byte)reg1;
                                                        program[pc + 2] = 254;
                                                        program[pc + 3] = reg2;
                                                        pc += 4;

                                                        program[pc] = 183;
                                                        program[pc + 1] = 0;
                                                        program[pc + 2] = (byte)reg1;
                                                        program[pc + 3] = 255;
                                                        program[pc + 4] = 0;
                                                        program[pc + 5] = 0;
                                                        program[pc + 6] = 0;
                                                        program[pc + 7] = 0;
                                                        level_for[for_level] = pc;
                                                        level_for_value[for_level] = reg1;
                                                        ++for_level;
                                                        pc += 8;
                                                    }
                                                    else
                                                    {
                                                        errormessage(token, "for", "miss Enter", 5);
                                                    }
                                                }
                                                else
                                                {
                                                    errormessage(token, "for", "reg.number", 4);
                                                }
                                            }
                                            else
                                            {
                                                errormessage(token, "for", "reg.number", 4);
                                            }
                                        }
                                        else
                                        {
                                            errormessage(token, "for", "this parametr should be a number", 5);
                                        }
                                    }
                                    else
                                    {
                                        errormessage(token, "for", "miss =", 4);
                                    }
                                }
                                else
                                {
                                    errormessage(token, "for", "reg.number", 3);
                                }
                            }
                            else
                            {
                                errormessage(token, "for", "reg.number", 2);
                            }
                        }
                        else
                        {
                            errormessage(token, "for", "this parametr should be a register(r)", 1);
                        }
                    }
                    else if (String.Compare(token, "next", true) == 0)
                    {
                        token = nexttoken(text, ref inputpc);
                        if (tokentype(token) == 'e')
                        {
                            for_level--;
                            if (for_level < 0)
                            {
                                errormessage(token, "next", "miss match next", 0);
                            }
                            else
                            {
                                endlinecount++;
                                program[pc] = 200;
                                program[pc + 1] = 200;
                                program[pc + 2] = (byte)level_for_value[for_level];
                                program[pc + 3] = 0;
                                program[pc + 4] = 195;
                                program[pc + 5] = 195;
                                program[pc + 6] = (byte)(level_for[for_level] % 256);
                                program[pc + 7] = (byte)(level_for[for_level] / 256);

                                pc += 8;
                                program[level_for[for_level] + 4] = (byte)(pc % 256);
                                program[level_for[for_level] + 5] = (byte)(pc / 256);
                            }
                        }
                        else
                        {
                            errormessage(token, "next", "miss Enter", 1);
                        }
                    }
                    else if (String.Compare(token, "wait", true) == 0)
                    {
                        token = nexttoken(text, ref inputpc);
                        if (tokentype(token) == 'i')
                        {
                            int value = getint(token);
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'e')
                            {
                                endlinecount++;
                                program[pc] = 196;
                                program[pc + 1] = 0;
                                program[pc + 2] = (byte)(value % 256);
                                program[pc + 3] = (byte)(value / 256);
                                pc += 4;
                            }
                            else
                            {
                                errormessage(token, "wait", "miss enter", 2);
                            }
                        }
                        else if (tokentype(token) == 'r')
                        {
                            token = nexttoken(text, ref inputpc);
                            if (token == ".")
                            {
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'i')
                                {
                                    int reg = getint(token);
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'e')
                                    {
                                        endlinecount++;
                                        if (reg > 20)
                                        {
                                            errormessage(token, "wait", "there are just 20 registers", 3);
                                        }
                                        else
                                        {
                                            program[pc] = 196;
                                            program[pc + 1] = 255;
                                            program[pc + 2] = (byte)reg;
                                            program[pc + 3] = 0;
                                            pc += 4;
                                        }
                                    }
                                    else
                                    {
                                        errormessage(token, "wait", "miss enter", 4);
                                    }
                                }
                                else
                                {
                                    errormessage(token, "wait", "reg.number", 3);
                                }
                            }
                            else
                            {
                                errormessage(token, "wait", "reg.number", 2);
                            }
                        }
                        else
                        {
                            errormessage(token, "wait", "this parametr should be a number or register", 1);
                        }
                    }
                    else if (String.Compare(token, "waitmin", true) == 0)
                    {
                        token = nexttoken(text, ref inputpc);
                        if (tokentype(token) == 'i')
                        {
                            int value = getint(token);
                            if (value > 60 || value < 1)
                            {
                                errormessage(token, "waitmin", "this parametr should be between 1 && 60", 1);
                            }
                            else
                            {
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'e')
                                {
                                    endlinecount++;
                                    program[pc] = 197;
                                    program[pc + 1] = 0;
                                    program[pc + 2] = 255;
                                    program[pc + 3] = (byte)(value % 256);
                                    pc += 4;
                                }
                                else
                                {
                                    errormessage(token, "waitmin", "miss enter", 2);
                                }
                            }
                        }
                        else if (tokentype(token) == 'r')
                        {
                            token = nexttoken(text, ref inputpc);
                            if (token == ".")
                            {
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'i')
                                {
                                    int reg = getint(token);
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'e')
                                    {
                                        endlinecount++;
                                        if (reg > 20)
                                        {
                                            errormessage(token, "waitmin", "there are just 20 registers", 3);
                                        }
                                        else
                                        {
                                            program[pc] = 197;
                                            program[pc + 1] = 255;
                                            program[pc + 2] = 255;
                                            program[pc + 3] = (byte)reg;
                                            pc += 4;
                                        }
                                    }
                                    else
                                    {
                                        errormessage(token, "waitmin", "miss enter", 4);
                                    }
                                }
                                else
                                {
                                    errormessage(token, "waitmin", "reg.number", 3);
                                }
                            }
                            else
                            {
                                errormessage(token, "waitmin", "reg.number", 2);
                            }
                        }
                        else
                        {
                            errormessage(token, "waitmin", "this parametr should be a number or register", 1);
                        }
                    }
                    else if (String.Compare(token, "waitsecond", true) == 0)
                    {
                        token = nexttoken(text, ref inputpc);
                        if (tokentype(token) == 'i')
                        {
                            int value = getint(token);
                            if (value > 59 || value < 1)
                            {
                                errormessage(token, "waitsecond", "this parametr should be between 1 && 59", 1);
                            }
                            else
                            {
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'e')
                                {
                                    endlinecount++;
                                    program[pc] = 197;
                                    program[pc + 1] = 0;
                                    program[pc + 2] = 0;
                                    program[pc + 3] = (byte)(value % 256);
                                    pc += 4;
                                }
                                else
                                {
                                    errormessage(token, "waitsecond", "miss enter", 2);
                                }
                            }
                        }
                        else if (tokentype(token) == 'r')
                        {
                            token = nexttoken(text, ref inputpc);
                            if (token == ".")
                            {
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'i')
                                {
                                    int reg = getint(token);
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'e')
                                    {
                                        endlinecount++;
                                        if (reg > 20)
                                        {
                                            errormessage(token, "waitsecond", "there are just 20 registers", 3);
                                        }
                                        else
                                        {
                                            program[pc] = 197;
                                            program[pc + 1] = 255;
                                            program[pc + 2] = 0;
                                            program[pc + 3] = (byte)reg;
                                            pc += 4;
                                        }
                                    }
                                    else
                                    {
                                        errormessage(token, "waitsecond", "miss enter", 4);
                                    }
                                }
                                else
                                {
                                    errormessage(token, "waitsecond", "reg.number", 3);
                                }
                            }
                            else
                            {
                                errormessage(token, "waitsecond", "reg.number", 2);
                            }
                        }
                        else
                        {
                            errormessage(token, "waitsecond", "this parametr should be a number or register", 1);
                        }
                    }
                    else if (String.Compare(token, "goto", true) == 0)
                    {
                        token = nexttoken(text, ref inputpc);
                        if (tokentype(token) == 'u')
                        {
                            if (tokentype(nexttoken(text, ref inputpc)) == 'e')
                            {
                                endlinecount++;
                                int b1 = 0, c1 = 0;
                                for (b1 = 0; b1 < tab_index; b1++)
                                {
                                    if (tab[b1].s == token)
                                    {
                                        program[pc] = 195;
                                        program[pc + 1] = 195;
                                        program[pc + 2] = (byte)(tab[b1].addres % 256);
                                        program[pc + 3] = (byte)(tab[b1].addres / 256);
                                        pc += 4;
                                        c1++;
                                    }
                                }
                                if (c1 == 0)
                                {
                                    errormessage(token, "goto", "cannot find label", 0);
                                }
                                else if (c1 > 1)
                                {
                                    errormessage(token, "goto", "same label", 0);
                                }
                            }
                        }
                    }
                    else if (String.Compare(token, "endif", true) == 0)
                    {
                        token = nexttoken(text, ref inputpc);
                        if (tokentype(token) == 'e')
                        {
                            level--;
                            if (level < 0)
                            {
                                errormessage(token, "endif", "miss match endif", 0);
                            }
                            else
                            {
                                if (state[level] == 0)
                                {
                                    program[level_if[level] + 4] = (byte)(pc % 256);
                                    program[level_if[level] + 4 + 1] = (byte)(pc / 256);
                                }
                                else
                                {
                                    level_p--;
                                    program[level_else[level_p] + 2] = (byte)(pc % 256);
                                    program[level_else[level_p] + 3] = (byte)(pc / 256);
                                }
                                endlinecount++;
                            }
                        }
                        else
                        {
                            errormessage(token, "endif", "miss Enter", 1);
                        }
                    }
                    else if (String.Compare(token, "robot", true) == 0)
                    {
                        token = nexttoken(text, ref inputpc);
                        if (tokentype(token) == 'i')
                        {
                            int ss = getint(token);
                            token = nexttoken(text, ref inputpc);
                            if (token == "=")
                            {
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'i')
                                {
                                    int num = getint(token);
                                    int speed1 = 0, speed2 = 0;
                                    if (ss == 0)
                                    {
                                        speed1 = num;
                                        speed2 = num;
                                    }
                                    else if (ss == 1)
                                    {
                                        speed1 = -1 * num;
                                        speed2 = -1 * num;
                                    }
                                    else if (ss == 2)
                                    {
                                        speed1 = -1 * num;
                                        speed2 = num;
                                    }
                                    else if (ss == 3)
                                    {
                                        speed1 = num;
                                        speed2 = -1 * num;
                                    }
                                    int h, f;
                                    h = speed1;
                                    f = speed2;
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'e')
                                    {
                                        endlinecount++;
                                        program[pc] = 180;
                                        program[pc + 1] = 0;
                                        program[pc + 2] = 1;
                                        if (h > 0)
                                            program[pc + 3] = (byte)speed1;
                                        else
                                        {
                                            h = h * (-1);
                                            program[pc + 3] = (byte)((-1) * h);
                                        }
                                        program[pc + 4] = 180;
                                        program[pc + 5] = 0;
                                        program[pc + 6] = 2;
                                        if (f > 0)
                                            program[pc + 7] = (byte)speed2;
                                        else
                                        {
                                            f = f * (-1);
                                            program[pc + 7] = (byte)((-1) * f);
                                        }
                                        pc += 8;
                                    }
                                    else
                                    {
                                        errormessage(token, "robot", "miss enter", 4);
                                    }
                                }
                                else if (tokentype(token) == 'r')
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (token == ".")
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'i')
                                        {
                                            int num = getint(token);
                                            token = nexttoken(text, ref inputpc);
                                            if (num > 20)
                                            {
                                                errormessage(token, "robot", "there are just 1-20 registers", 5);
                                            }
                                            int speed1 = 0, speed2 = 0, reg2 = 0;
                                            if (ss == 0)
                                            {
                                                speed1 = num;
                                                speed2 = num;
                                            }
                                            else if (ss == 1)
                                            {
                                                speed1 = reg2;
                                                speed2 = reg2;
                                            }
                                            else if (ss == 2)
                                            {
                                                speed1 = reg2;
                                                speed2 = num;
                                            }
                                            else if (ss == 3)
                                            {
                                                speed1 = num;
                                                speed2 = reg2;
                                            }

                                            if (tokentype(token) == 'e')
                                            {
                                                endlinecount++;
                                                int speed = 256;
                                                program[pc] = 186;
                                                program[pc + 1] = (byte)reg2;
                                                program[pc + 2] = (byte)num;
                                                program[pc + 3] = 255;
                                                program[pc + 4] = 0;
                                                program[pc + 5] = 0;
                                                program[pc + 6] = (byte)(speed % 256);
                                                program[pc + 7] = (byte)(speed / 256);
                                                pc += 8;
                                                program[pc] = 180;
                                                program[pc + 1] = 15;
                                                program[pc + 2] = 1;
                                                program[pc + 3] = (byte)speed1;
                                                program[pc + 4] = 180;
                                                program[pc + 5] = 15;
                                                program[pc + 6] = 2;
                                                program[pc + 7] = (byte)speed2;
                                                pc += 8;
                                            }
                                            else
                                            {
                                                errormessage(token, "robot", "miss enter", 6);
                                            }
                                        }
                                        else
                                        {
                                            errormessage(token, "robot", "this parametr should be a number", 5);
                                        }
                                    }
                                    else
                                    {
                                        errormessage(token, "robot", "reg.num", 4);
                                    }
                                }
                                else
                                {
                                    errormessage(token, "robot", "this parametr should be a number or register", 3);
                                }
                            }
                            else
                            {
                                errormessage(token, "robot", "this parametr should be =", 2);
                            }
                        }
                        else
                        {
                            errormessage(token, "robot", "this parametr should be forward/backward/turnleft/turnright", 1);
                        }
                    }
                    else if (String.Compare(token, "if", true) == 0)
                    {
                        state[level] = '\0';
                        level_if[level] = pc;
                        level++;
                        token = nexttoken(text, ref inputpc);
                        if (tokentype(token) == 'r')
                        {
                            token = nexttoken(text, ref inputpc);
                            if (token == ".")
                            {
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'i')
                                {
                                    byte reg1 = (byte)getint(token);
                                    token = nexttoken(text, ref inputpc);
                                    if (token == "==" || token == ">" || token == ">=" || token == "=>" || token == "<" || token == "<=" || token == "=<" || token == "!=" || token == "<>")
                                    {
                                        byte relation = (byte)getint(token);
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'r')
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == ".")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'i')
                                                {
                                                    byte reg2 = (byte)getint(token);
                                                    token = nexttoken(text, ref inputpc);
                                                    if (String.Compare(token, "then", true) == 0)
                                                    {
                                                        token = nexttoken(text, ref inputpc);
                                                        if (tokentype(token) == 'e')
                                                        {
                                                            endlinecount++;
                                                            if (reg1 > 20)
                                                            {
                                                                errormessage(token, "if", "there are just 1-20 registers", 1);
                                                            }
                                                            else if (reg2 > 20)
                                                            {
                                                                errormessage(token, "if", "there are just 1-20 registers", 3);
                                                            }
                                                            else
                                                            {
                                                                program[pc] = 183;
                                                                program[pc + 1] = relation;
                                                                program[pc + 2] = reg1;
                                                                program[pc + 3] = reg2;
                                                                program[pc + 4] = 0;
                                                                program[pc + 5] = 0;
                                                                program[pc + 6] = 0;
                                                                program[pc + 7] = 0;
                                                                pc += 8;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            errormessage(token, "if", "miss Enter", 5);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        errormessage(token, "if", "miss \"then\"", 4);
                                                    }
                                                }
                                                else
                                                {
                                                    errormessage(token, "if", "reg.number", 3);
                                                }
                                            }
                                            else
                                            {
                                                errormessage(token, "if", "reg.number", 3);
                                            }
                                        }
                                        else if (tokentype(token) == 'i')
                                        {
                                            int value = getint(token);
                                            token = nexttoken(text, ref inputpc);
                                            if (String.Compare(token, "then", true) == 0)
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'e')
                                                {
                                                    endlinecount++;
                                                    if (reg1 > 20)
                                                    {
                                                        errormessage(token, "if", "there are just 1-20 registers", 1);
                                                    }
                                                    else
                                                    {
                                                        program[pc] = 183;
                                                        program[pc + 1] = relation;
                                                        program[pc + 2] = reg1;
                                                        program[pc + 3] = 255;
                                                        program[pc + 4] = 0;
                                                        program[pc + 5] = 0;
                                                        program[pc + 6] = (byte)(value % 256);
                                                        program[pc + 7] = (byte)(value / 256);
                                                        pc += 8;
                                                    }
                                                }
                                                else
                                                {
                                                    errormessage(token, "if", "miss Enter", 7);
                                                }
                                            }
                                            else
                                            {
                                                errormessage(token, "if", "miss \"then\"", 6);
                                            }
                                        }
                                        else
                                        {
                                            errormessage(token, "if", "this parametr should be a number or register", 5);
                                        }
                                    }
                                    else
                                    {
                                        errormessage(token, "if", "unknown operator ", 4);
                                    }
                                }
                                else
                                {
                                    errormessage(token, "if", "reg.number", 3);
                                }
                            }
                            else
                            {
                                errormessage(token, "if", "reg.number", 2);
                            }
                        }
                        else
                        {
                            errormessage(token, "if", "this parametr should be a register", 1);
                        }
                    }
                    else if (String.Compare(token, "iftouch", true) == 0)
                    {
                        state[level] = '\0';
                        level_if[level] = pc;
                        level++;
                        token = nexttoken(text, ref inputpc);
                        if (token == ".")
                        {
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'i')
                            {
                                int num = getint(token);
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'i')
                                {
                                    int value = getint(token);
                                    token = nexttoken(text, ref inputpc);
                                    if (token == "then")
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'e')
                                        {
                                            endlinecount++;
                                            program[pc] = 191;
                                            program[pc + 1] = (byte)num;
                                            program[pc + 2] = 0;
                                            program[pc + 3] = (byte)value;
                                            program[pc + 4] = 0;
                                            program[pc + 5] = 0;
                                            program[pc + 6] = 0;
                                            program[pc + 7] = 0;
                                            pc += 8;
                                        }
                                        else
                                        {
                                            errormessage(token, "iftouch", "miss enter", 5);
                                        }
                                    }
                                    else
                                    {
                                        errormessage(token, "iftouch", "miss then", 4);
                                    }
                                }
                                else
                                {
                                    errormessage(token, "iftouch", "this parametr should be on/off", 3);
                                }
                            }
                            else
                            {
                                errormessage(token, "iftouch", "this parametr should be left/right", 2);
                            }
                        }
                        else
                        {
                            errormessage(token, "iftouch command", "iftouch.", 1);
                        }
                    }
                    if (String.Compare(token, "leg", true) == 0)
                    {
                        string label1 = string.Empty;
                        token = nexttoken(text, ref inputpc);
                        if (tokentype(token) == 'i')
                        {
                            int num1 = getint(token);
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'i')
                            {
                                int num2 = getint(token);
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'i')
                                {
                                    int num3 = getint(token);
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'e')
                                    {
                                        int i1 = 22, i2 = 24, i3 = 26, speed = 100, count = 0, b1 = 0, d1 = 10;
                                        endlinecount++;
                                        label1 = "servo1";
                                        tab[tab_index].s = label1;
                                        tab[tab_index++].addres = pc;
                                        state[level] = '\0';
                                        level_if[level] = pc;
                                        level++;
                                        //the first servo
                                        program[pc] = 182;
                                        program[pc + 1] = 0;
                                        program[pc + 2] = (byte)i1;
                                        program[pc + 3] = 255;
                                        program[pc + 4] = 0;
                                        program[pc + 5] = 0;
                                        program[pc + 6] = (byte)( ((int)(num1 * 3.7) + d1) % 256);
                                        program[pc + 7] = (byte)( ((int)(num1 * 3.7) + d1) / 256);
                                        pc += 8;
                                        program[pc] = 180;
                                        program[pc + 1] = 0;
                                        program[pc + 2] = 1;
                                        program[pc + 3] = (byte)((-1) * speed);
                                        pc += 4;
                                        for (b1 = 0; b1 < tab_index; b1++)
                                        {
                                            if (tab[b1].s == label1)
                                            {
                                                program[pc] = 195;
                                                program[pc + 1] = 195;
                                                program[pc + 2] = (byte)(tab[b1].addres % 256);
                                                program[pc + 3] = (byte)(tab[b1].addres / 256);
                                                count++;
                                            }
                                        }
                                        pc += 4;
                                        level--;
                                        if (state[level] == 0)
                                        {
                                            program[level_if[level] + 4] = (byte)(pc % 256);
                                            program[level_if[level] + 4 + 1] = (byte)(pc / 256);
                                        }

                                        state[level] = '\0';
                                        level_if[level] = pc;
                                        level++;
                                        program[pc] = 182;
                                        program[pc + 1] = 1;
                                        program[pc + 2] = (byte)i1;
                                        program[pc + 3] = 255;
                                        program[pc + 4] = 0;
                                        program[pc + 5] = 0;
                                        program[pc + 6] = (byte)( ((int)(num1 * 3.7) - d1) % 256);
                                        program[pc + 7] = (byte)( ((int)(num1 * 3.7) - d1) / 256);
                                        pc += 8;
                                        program[pc] = 180;
                                        program[pc + 1] = 0;
                                        program[pc + 2] = 1;
                                        program[pc + 3] = (byte)speed;
                                        pc += 4;
                                        for (b1 = 0; b1 < tab_index; b1++)
                                        {
                                            if (tab[b1].s == label1)
                                            {
                                                program[pc] = 195;
                                                program[pc + 1] = 195;
                                                program[pc + 2] = (byte)(tab[b1].addres % 256);
                                                program[pc + 3] = (byte)(tab[b1].addres / 256);
                                                count++;
                                            }
                                        }
                                        pc += 4;
                                        level--;
                                        if (state[level] == 0)
                                        {
                                            program[level_if[level] + 4] = (byte)(pc % 256);
                                            program[level_if[level] + 4 + 1] = (byte)(pc / 256);
                                        }
                                        program[pc] = 180;
                                        program[pc + 1] = 0;
                                        program[pc + 2] = 1;
                                        program[pc + 3] = 0;
                                        pc += 4;
                                        // the second servo
                                        label1 = "servo2";
                                        tab[tab_index].s = label1;
                                        tab[tab_index++].addres = pc;
                                        state[level] = '\0';
                                        level_if[level] = pc;
                                        level++;

                                        program[pc] = 182;
                                        program[pc + 1] = 0;
                                        program[pc + 2] = (byte)i2;
                                        program[pc + 3] = 255;
                                        program[pc + 4] = 0;
                                        program[pc + 5] = 0;
                                        program[pc + 6] = (byte)( ((int)(num2 * 3.7) + d1) % 256);
                                        program[pc + 7] = (byte)( ((int)(num2 * 3.7) + d1) / 256);
                                        pc += 8;
                                        program[pc] = 180;
                                        program[pc + 1] = 0;
                                        program[pc + 2] = 2;
                                        program[pc + 3] = (byte)speed;
                                        pc += 4;
                                        for (b1 = 0; b1 < tab_index; b1++)
                                        {
                                            if (tab[b1].s == label1)
                                            {
                                                program[pc] = 195;
                                                program[pc + 1] = 195;
                                                program[pc + 2] = (byte)(tab[b1].addres % 256);
                                                program[pc + 3] = (byte)(tab[b1].addres / 256);
                                                count++;
                                            }
                                        }
                                        pc += 4;
                                        level--;
                                        if (state[level] == 0)
                                        {
                                            program[level_if[level] + 4] = (byte)(pc % 256);
                                            program[level_if[level] + 4 + 1] = (byte)(pc / 256);
                                        }

                                        state[level] = '\0';
                                        level_if[level] = pc;
                                        level++;
                                        program[pc] = 182;
                                        program[pc + 1] = 1;
                                        program[pc + 2] = (byte)i2;
                                        program[pc + 3] = 255;
                                        program[pc + 4] = 0;
                                        program[pc + 5] = 0;
                                        program[pc + 6] = (byte)( ((int)(num2 * 3.7) - d1) % 256);
                                        program[pc + 7] = (byte)( ((int)(num2 * 3.7) - d1) / 256);
                                        pc += 8;
                                        program[pc] = 180;
                                        program[pc + 1] = 0;
                                        program[pc + 2] = 2;
                                        program[pc + 3] = (byte)((-1) * speed);
                                        pc += 4;
                                        for (b1 = 0; b1 < tab_index; b1++)
                                        {
                                            if (tab[b1].s == label1)
                                            {
                                                program[pc] = 195;
                                                program[pc + 1] = 195;
                                                program[pc + 2] = (byte)(tab[b1].addres % 256);
                                                program[pc + 3] = (byte)(tab[b1].addres / 256);
                                                count++;
                                            }
                                        }
                                        pc += 4;
                                        level--;
                                        if (state[level] == 0)
                                        {
                                            program[level_if[level] + 4] = (byte)(pc % 256);
                                            program[level_if[level] + 4 + 1] = (byte)(pc / 256);
                                        }
                                        program[pc] = 180;
                                        program[pc + 1] = 0;
                                        program[pc + 2] = 2;
                                        program[pc + 3] = 0;
                                        pc += 4;

                                        // the third servo
                                        label1 = "servo3";
                                        tab[tab_index].s = label1;
                                        tab[tab_index++].addres = pc;
                                        state[level] = '\0';
                                        level_if[level] = pc;
                                        level++;
                                        program[pc] = 182;
                                        program[pc + 1] = 0;
                                        program[pc + 2] = (byte)i3;
                                        program[pc + 3] = 255;
                                        program[pc + 4] = 0;
                                        program[pc + 5] = 0;
                                        program[pc + 6] = (byte)( ((int)(num3 * 3.7) + d1) % 256);
                                        program[pc + 7] = (byte)( ((int)(num3 * 3.7) + d1) / 256);
                                        pc += 8;
                                        program[pc] = 180;
                                        program[pc + 1] = 0;
                                        program[pc + 2] = 0;
                                        program[pc + 3] = 1;
                                        pc += 4;
                                        for (b1 = 0; b1 < tab_index; b1++)
                                        {
                                            if (tab[b1].s == label1)
                                            {
                                                program[pc] = 195;
                                                program[pc + 1] = 195;
                                                program[pc + 2] = (byte)(tab[b1].addres % 256);
                                                program[pc + 3] = (byte)(tab[b1].addres / 256);
                                                count++;
                                            }
                                        }
                                        pc += 4;
                                        level--;
                                        if (state[level] == 0)
                                        {
                                            program[level_if[level] + 4] = (byte)(pc % 256);
                                            program[level_if[level] + 4 + 1] = (byte)(pc / 256);
                                        }

                                        state[level] = '\0';
                                        level_if[level] = pc;
                                        level++;
                                        program[pc] = 182;
                                        program[pc + 1] = 1;
                                        program[pc + 2] = (byte)i3;
                                        program[pc + 3] = 255;
                                        program[pc + 4] = 0;
                                        program[pc + 5] = 0;
                                        program[pc + 6] = (byte)( ((int)(num3 * 3.7) - d1) % 256);
                                        program[pc + 7] = (byte)( ((int)(num3 * 3.7) - d1) / 256);
                                        pc += 8;
                                        program[pc] = 180;
                                        program[pc + 1] = 0;
                                        program[pc + 2] = 0;
                                        program[pc + 3] = 2;
                                        pc += 4;
                                        for (b1 = 0; b1 < tab_index; b1++)
                                        {
                                            if (tab[b1].s == label1)
                                            {
                                                program[pc] = 195;
                                                program[pc + 1] = 195;
                                                program[pc + 2] = (byte)(tab[b1].addres % 256);
                                                program[pc + 3] = (byte)(tab[b1].addres / 256);
                                                count++;
                                            }
                                        }
                                        pc += 4;
                                        level--;
                                        if (state[level] == 0)
                                        {
                                            program[level_if[level] + 4] = (byte)(pc % 256);
                                            program[level_if[level] + 4 + 1] = (byte)(pc / 256);
                                        }
                                        program[pc] = 180;
                                        program[pc + 1] = 0;
                                        program[pc + 2] = 0;
                                        program[pc + 3] = 0;
                                        pc += 4;
                                    }
                                    else
                                    {
                                        errormessage(token, "leg", "miss Enter", 4);
                                    }
                                }
                                else
                                {
                                    errormessage(token, "leg", "miss this parameter should be number", 3);
                                }
                            }
                            else
                            {
                                errormessage(token, "leg", "miss this parameter should be number", 2);
                            }
                        }
                        else
                        {
                            errormessage(token, "leg", "miss this parameter should be number", 1);
                        }
                    }
                    else if (String.Compare(token, "servo", true) == 0)
                    {
                        token = nexttoken(text, ref inputpc);
                        if (token == ".")
                        {
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'i')
                            {
                                int num = getint(token);
                                int i1 = 0;
                                if (num == 1)
                                {
                                    if (p1 == 92)
                                        i1 = 22;
                                    else if (p2 == 92)
                                        i1 = 22;
                                    else if (p1 == 91)
                                        i1 = 26;
                                    else if (p2 == 91)
                                        i1 = 26;
                                }
                                else if (num == 2)
                                {
                                    if (p1 == 92)
                                        i1 = 24;
                                    else if (p2 == 92)
                                        i1 = 24;
                                    else if (p1 == 91)
                                        i1 = 28;
                                    else if (p2 == 91)
                                        i1 = 28;
                                }
                                else if (num == 3)
                                {
                                    if (p1 == 91)
                                        i1 = 22;
                                    else if (p2 == 91)
                                        i1 = 22;
                                    else if (p1 == 92)
                                        i1 = 26;
                                    else if (p2 == 92)
                                        i1 = 26;
                                }
                                token = nexttoken(text, ref inputpc);
                                if (token == "=")
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'i')
                                    {
                                        int value1 = getint(token);
                                        if (value1 > 270 || value1 < 4)
                                        {
                                            errormessage(token, "servo", "this parametr should be between 4 and 270", 4);
                                        }
                                        else
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == ".")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'i')
                                                {
                                                    int num2 = getint(token);
                                                    if (num2 > 100 || num2 < -100)
                                                    {
                                                        errormessage(token, "servo", "this parametr should be between -100 and 100", 6);
                                                    }
                                                    else
                                                    {
                                                        token = nexttoken(text, ref inputpc);
                                                        if (tokentype(token) == 'e')
                                                        {
                                                            int d1 = 10, d2 = 0, d3 = 0, count = 0;
                                                            d2 = (int)(value1 * 3.7);
                                                            endlinecount++;
                                                            if (num > 3 || num < 1)
                                                            {
                                                                errormessage(token, "servo", "this parametr should be between 1 and 3", 1);
                                                            }
                                                            else
                                                            {
                                                                string label1 = "";
                                                                if (num == 1)
                                                                    label1 = "servo1";
                                                                else if (num == 2)
                                                                    label1 = "servo2";
                                                                else if (num == 3)
                                                                    label1 = "servo3";
                                                                tab[tab_index].s = label1;
                                                                tab[tab_index++].addres = pc;
                                                                state[level] = '\0';
                                                                level_if[level] = pc;
                                                                level++;

                                                                program[pc] = 182;
                                                                program[pc + 1] = 0;
                                                                program[pc + 2] = (byte)i1;
                                                                program[pc + 3] = 255;
                                                                program[pc + 4] = 0;
                                                                program[pc + 5] = 0;
                                                                program[pc + 6] = (byte)( (d2 + d1) % 256);
                                                                program[pc + 7] = (byte)( (d2 + d1) / 256);
                                                                pc += 8;
                                                                if (num == 1 || num == 2)
                                                                {
                                                                    program[pc] = 180;
                                                                    program[pc + 1] = 0;
                                                                    program[pc + 2] = (byte)num;
                                                                    if (num == 2)
                                                                        program[pc + 3] = (byte)num2;
                                                                    else if (num == 1)
                                                                        program[pc + 3] = (byte)((-1) * num2);
                                                                    pc += 4;
                                                                }
                                                                else if (num == 3)
                                                                {
                                                                    program[pc] = 180;
                                                                    program[pc + 1] = 0;
                                                                    program[pc + 2] = 0;
                                                                    if (num2 != 0)
                                                                        program[pc + 3] = 1;
                                                                    else
                                                                        program[pc + 3] = 0;
                                                                    pc += 4;
                                                                }
                                                                for (d3 = 0; d3 < tab_index; d3++)
                                                                {
                                                                    if (tab[d3].s == label1)
                                                                    {
                                                                        program[pc] = 195;
                                                                        program[pc + 1] = 195;
                                                                        program[pc + 2] = (byte)(tab[d3].addres % 256);
                                                                        program[pc + 3] = (byte)(tab[d3].addres / 256);
                                                                        count++;
                                                                    }
                                                                }
                                                                pc += 4;
                                                                level--;
                                                                if (state[level] == 0)
                                                                {
                                                                    program[level_if[level] + 4] = (byte)(pc % 256);
                                                                    program[level_if[level] + 4 + 1] = (byte)(pc / 256);
                                                                }

                                                                state[level] = '\0';
                                                                level_if[level] = pc;
                                                                level++;
                                                                program[pc] = 182;
                                                                program[pc + 1] = 1;
                                                                program[pc + 2] = (byte)i1;
                                                                program[pc + 3] = 255;
                                                                program[pc + 4] = 0;
                                                                program[pc + 5] = 0;
                                                                program[pc + 6] = (byte)( (d2 - d1) % 256);
                                                                program[pc + 7] = (byte)( (d2 - d1) / 256);
                                                                pc += 8;
                                                                if (num == 1 || num == 2)
                                                                {
                                                                    program[pc] = 180;
                                                                    program[pc + 1] = 0;
                                                                    program[pc + 2] = (byte)num;
                                                                    if (num == 2)
                                                                        program[pc + 3] = (byte)((-1) * num2);
                                                                    else if (num == 1)
                                                                        program[pc + 3] = (byte)num2;
                                                                    pc += 4;
                                                                }
                                                                else if (num == 3)
                                                                {
                                                                    program[pc] = 180;
                                                                    program[pc + 1] = 0;
                                                                    program[pc + 2] = 0;
                                                                    if (num2 != 0)
                                                                        program[pc + 3] = 2;
                                                                    else
                                                                        program[pc + 3] = 0;
                                                                    pc += 4;
                                                                }
                                                                for (d3 = 0; d3 < tab_index; d3++)
                                                                {
                                                                    if (tab[d3].s == label1)
                                                                    {
                                                                        program[pc] = 195;
                                                                        program[pc + 1] = 195;
                                                                        program[pc + 2] = (byte)(tab[d3].addres % 256);
                                                                        program[pc + 3] = (byte)(tab[d3].addres / 256);
                                                                        count++;
                                                                    }
                                                                }
                                                                pc += 4;
                                                                level--;
                                                                if (state[level] == 0)
                                                                {
                                                                    program[level_if[level] + 4] = (byte)(pc % 256);
                                                                    program[level_if[level] + 4 + 1] = (byte)(pc / 256);
                                                                }
                                                                if (num == 1 || num == 2)
                                                                {
                                                                    program[pc] = 180;
                                                                    program[pc + 1] = 0;
                                                                    program[pc + 2] = (byte)num;
                                                                    program[pc + 3] = 0;
                                                                    pc += 4;
                                                                }
                                                                else if (num == 3)
                                                                {
                                                                    program[pc] = 180;
                                                                    program[pc + 1] = 0;
                                                                    program[pc + 2] = 0;
                                                                    program[pc + 3] = 0;
                                                                    pc += 4;
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            errormessage(token, "servo", "miss enter", 7);
                                                        }
                                                    }
                                                }
                                                else if (tokentype(token) == 'r')
                                                {
                                                    token = nexttoken(text, ref inputpc);
                                                    if (token == ".")
                                                    {
                                                        token = nexttoken(text, ref inputpc);
                                                        if (tokentype(token) == 'i')
                                                        {
                                                            byte reg = (byte)getint(token);
                                                            token = nexttoken(text, ref inputpc);
                                                            if (tokentype(token) == 'e')
                                                            {
                                                                int b1 = 0, c1 = 0, d1 = 10, d2 = 0, count = 0;
                                                                d2 = (int)(value1 * 3.7);
                                                                endlinecount++;
                                                                int speed = 256;
                                                                if (num > 2 || num < 1)
                                                                {
                                                                    errormessage(token, "servo", "this parametr should be between 1 and 2", 1);
                                                                }
                                                                else
                                                                {
                                                                    string label1 = "";
                                                                    if (num == 1)
                                                                        label1 = "servo1";
                                                                    else if (num == 2)
                                                                        label1 = "servo2";
                                                                    tab[tab_index].s = label1;
                                                                    tab[tab_index++].addres = pc;
                                                                    state[level] = '\0';
                                                                    level_if[level] = pc;
                                                                    level++;
                                                                    program[pc] = 182;
                                                                    program[pc + 1] = 0;
                                                                    program[pc + 2] = (byte)i1;
                                                                    program[pc + 3] = 255;
                                                                    program[pc + 4] = 0;
                                                                    program[pc + 5] = 0;
                                                                    program[pc + 6] = (byte)( (d2 + d1) % 256);
                                                                    program[pc + 7] = (byte)( (d2 + d1) / 256);
                                                                    pc += 8;
                                                                    program[pc] = 186;
                                                                    program[pc + 1] = (byte)c1;
                                                                    program[pc + 2] = reg;
                                                                    program[pc + 3] = 255;
                                                                    program[pc + 4] = 0;
                                                                    program[pc + 5] = 0;
                                                                    program[pc + 6] = (byte)(speed % 256);
                                                                    program[pc + 7] = (byte)(speed / 256);
                                                                    pc += 8;
                                                                    program[pc] = 180;
                                                                    program[pc + 1] = 15;
                                                                    program[pc + 2] = (byte)num;
                                                                    if (num == 2)
                                                                        program[pc + 3] = reg;
                                                                    else if (num == 1)
                                                                        program[pc + 3] = (byte)c1;
                                                                    pc += 4;
                                                                    for (b1 = 0; b1 < tab_index; b1++)
                                                                    {
                                                                        if (tab[b1].s == label1)
                                                                        {
                                                                            program[pc] = 195;
                                                                            program[pc + 1] = 195;
                                                                            program[pc + 2] = (byte)(tab[b1].addres % 256);
                                                                            program[pc + 3] = (byte)(tab[b1].addres / 256);
                                                                            count++;
                                                                        }
                                                                    }
                                                                    pc += 4;
                                                                    level--;
                                                                    if (state[level] == 0)
                                                                    {
                                                                        program[level_if[level] + 4] = (byte)(pc % 256);
                                                                        program[level_if[level] + 4 + 1] = (byte)(pc / 256);
                                                                    }

                                                                    state[level] = '\0';
                                                                    level_if[level] = pc;
                                                                    level++;
                                                                    program[pc] = 182;
                                                                    program[pc + 1] = 1;
                                                                    program[pc + 2] = (byte)i1;
                                                                    program[pc + 3] = 255;
                                                                    program[pc + 4] = 0;
                                                                    program[pc + 5] = 0;
                                                                    program[pc + 6] = (byte)( (d2 - d1) % 256);
                                                                    program[pc + 7] = (byte)( (d2 - d1) / 256);
                                                                    pc += 8;
                                                                    program[pc] = 180;
                                                                    program[pc + 1] = 15;
                                                                    program[pc + 2] = (byte)num;
                                                                    if (num == 2)
                                                                        program[pc + 3] = (byte)c1;
                                                                    else if (num == 1)
                                                                        program[pc + 3] = reg;
                                                                    pc += 4;
                                                                    for (b1 = 0; b1 < tab_index; b1++)
                                                                    {
                                                                        if (tab[b1].s == label1)
                                                                        {
                                                                            program[pc] = 195;
                                                                            program[pc + 1] = 195;
                                                                            program[pc + 2] = (byte)(tab[b1].addres % 256);
                                                                            program[pc + 3] = (byte)(tab[b1].addres / 256);
                                                                            count++;
                                                                        }
                                                                    }
                                                                    pc += 4;
                                                                    level--;
                                                                    if (state[level] == 0)
                                                                    {
                                                                        program[level_if[level] + 4] = (byte)(pc % 256);
                                                                        program[level_if[level] + 4 + 1] = (byte)(pc / 256);
                                                                    }
                                                                    program[pc] = 180;
                                                                    program[pc + 1] = 0;
                                                                    program[pc + 2] = (byte)num;
                                                                    program[pc + 3] = 0;
                                                                    pc += 4;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                errormessage(token, "servo", "miss enter", 7);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            errormessage(token, "servo", "this parameter should be number", 6);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        errormessage(token, "servo", "reg.num", 5);
                                                    }
                                                }
                                                else
                                                {
                                                    errormessage(token, "servo", "this parameter should be a number or register", 6);
                                                }
                                            }
                                            else
                                            {
                                                errormessage(token, "servo command", "num . num", 5);
                                            }
                                        }
                                    }
                                    else if (tokentype(token) == 'r')
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (token == ".")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'i')
                                            {
                                                byte reg1 = (byte)getint(token);
                                                token = nexttoken(text, ref inputpc);
                                                if (token == ".")
                                                {
                                                    token = nexttoken(text, ref inputpc);
                                                    if (tokentype(token) == 'i')
                                                    {
                                                        byte reg2 = (byte)getint(token);
                                                        token = nexttoken(text, ref inputpc);
                                                        if (tokentype(token) == 'e')
                                                        {
                                                            byte c2 = 10, reg3 = 22, reg4 = 23;
                                                            int d2 = 0, b1 = 0;
                                                            endlinecount++;
                                                            if (num > 2 || num < 1)
                                                            {
                                                                errormessage(token, "servo", "this pparametr should be betweeen 1 & 2", 1);
                                                            }
                                                            else
                                                            {
                                                                program[pc] = 186;
                                                                program[pc + 1] = reg3;
                                                                program[pc + 2] = reg1;
                                                                program[pc + 3] = 255;
                                                                program[pc + 4] = 0;
                                                                program[pc + 5] = 0;
                                                                program[pc + 6] = (byte)(c2 % 256);
                                                                program[pc + 7] = (byte)(c2 / 256);
                                                                pc += 8;
                                                                program[pc] = 185;
                                                                program[pc + 1] = reg4;
                                                                program[pc + 2] = reg1;
                                                                program[pc + 3] = 255;
                                                                program[pc + 4] = 0;
                                                                program[pc + 5] = 0;
                                                                program[pc + 6] = (byte)(c2 % 256);
                                                                program[pc + 7] = (byte)(c2 / 256);
                                                                pc += 8;
                                                                string label1 = "";
                                                                if (num == 1)
                                                                    label1 = "servo1";
                                                                else if (num == 2)
                                                                    label1 = "servo2";
                                                                tab[tab_index].s = label1;
                                                                tab[tab_index++].addres = pc;
                                                                state[level] = '\0';
                                                                level_if[level] = pc;
                                                                level++;

                                                                program[pc] = 182;
                                                                program[pc + 1] = 0;
                                                                program[pc + 2] = (byte)i1;
                                                                program[pc + 3] = reg4;
                                                                program[pc + 4] = 0;
                                                                program[pc + 5] = 0;
                                                                program[pc + 6] = 0;
                                                                program[pc + 7] = 0;
                                                                pc += 8;
                                                                program[pc] = 180;
                                                                program[pc + 1] = 0;
                                                                program[pc + 2] = (byte)num;
                                                                if (num == 2)
                                                                    program[pc + 3] = reg2;
                                                                else if (num == 1)
                                                                    program[pc + 3] = (byte)((-1) * reg2);
                                                                pc += 4;
                                                                for (b1 = 0; b1 < tab_index; b1++)
                                                                {
                                                                    if (tab[b1].s == label1)
                                                                    {
                                                                        program[pc] = 195;
                                                                        program[pc + 1] = 195;
                                                                        program[pc + 2] = (byte)(tab[b1].addres % 256);
                                                                        program[pc + 3] = (byte)(tab[b1].addres / 256);
                                                                        d2++;
                                                                    }
                                                                }
                                                                pc += 4;
                                                                level--;
                                                                if (state[level] == 0)
                                                                {
                                                                    program[level_if[level] + 4] = (byte)(pc % 256);
                                                                    program[level_if[level] + 4 + 1] = (byte)(pc / 256);
                                                                }

                                                                state[level] = '\0';
                                                                level_if[level] = pc;
                                                                level++;
                                                                program[pc] = 182;
                                                                program[pc + 1] = 1;
                                                                program[pc + 2] = (byte)i1;
                                                                program[pc + 3] = reg3;
                                                                program[pc + 4] = 0;
                                                                program[pc + 5] = 0;
                                                                program[pc + 6] = 0;
                                                                program[pc + 7] = 0;
                                                                pc += 8;
                                                                program[pc] = 180;
                                                                program[pc + 1] = 0;
                                                                program[pc + 2] = (byte)num;
                                                                if (num == 2)
                                                                    program[pc + 3] = (byte)((-1) * reg2);
                                                                else if (num == 1)
                                                                    program[pc + 3] = reg2;
                                                                pc += 4;
                                                                for (b1 = 0; b1 < tab_index; b1++)
                                                                {
                                                                    if (tab[b1].s == label1)
                                                                    {
                                                                        program[pc] = 195;
                                                                        program[pc + 1] = 195;
                                                                        program[pc + 2] = (byte)(tab[b1].addres % 256);
                                                                        program[pc + 3] = (byte)(tab[b1].addres / 256);
                                                                        d2++;
                                                                    }
                                                                }
                                                                pc += 4;
                                                                level--;
                                                                if (state[level] == 0)
                                                                {
                                                                    program[level_if[level] + 4] = (byte)(pc % 256);
                                                                    program[level_if[level] + 4 + 1] = (byte)(pc / 256);
                                                                }
                                                                program[pc] = 180;
                                                                program[pc + 1] = 0;
                                                                program[pc + 2] = (byte)num;
                                                                program[pc + 3] = 0;
                                                                pc += 4;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            errormessage(token, "servo", "miss enter", 9);
                                                        }
                                                    }
                                                    else if (tokentype(token) == 'r')
                                                    {
                                                        token = nexttoken(text, ref inputpc);
                                                        if (token == ".")
                                                        {
                                                            token = nexttoken(text, ref inputpc);
                                                            if (tokentype(token) == 'i')
                                                            {
                                                                byte reg2 = (byte)getint(token);
                                                                token = nexttoken(text, ref inputpc);
                                                                if (tokentype(token) == 'e')
                                                                {
                                                                    byte c2 = 10, reg3 = 22, reg4 = 23, reg5 = 24;
                                                                    int speed = 10, d2 = 0, b1 = 0;
                                                                    endlinecount++;
                                                                    if (num > 2 || num < 1)
                                                                    {
                                                                        errormessage(token, "servo", "this pparametr should be betweeen 1 & 2", 1);
                                                                    }
                                                                    else
                                                                    {
                                                                        program[pc] = 186;
                                                                        program[pc + 1] = reg3;
                                                                        program[pc + 2] = reg1;
                                                                        program[pc + 3] = 255;
                                                                        program[pc + 4] = 0;
                                                                        program[pc + 5] = 0;
                                                                        program[pc + 6] = (byte)(c2 % 256);
                                                                        program[pc + 7] = (byte)(c2 / 256);
                                                                        pc += 8;
                                                                        program[pc] = 185;
                                                                        program[pc + 1] = reg4;
                                                                        program[pc + 2] = reg1;
                                                                        program[pc + 3] = 255;
                                                                        program[pc + 4] = 0;
                                                                        program[pc + 5] = 0;
                                                                        program[pc + 6] = (byte)(c2 % 256);
                                                                        program[pc + 7] = (byte)(c2 / 256);
                                                                        pc += 8;
                                                                        speed = 256;
                                                                        program[pc] = 186;
                                                                        program[pc + 1] = reg5;
                                                                        program[pc + 2] = reg2;
                                                                        program[pc + 3] = 255;
                                                                        program[pc + 4] = 0;
                                                                        program[pc + 5] = 0;
                                                                        program[pc + 6] = (byte)(speed % 256);
                                                                        program[pc + 7] = (byte)(speed / 256);
                                                                        pc += 8;
                                                                        string label1 = "";
                                                                        if (num == 1)
                                                                            label1 = "servo1";
                                                                        else if (num == 2)
                                                                            label1 = "servo2";
                                                                        tab[tab_index].s = label1;
                                                                        tab[tab_index++].addres = pc;
                                                                        state[level] = '\0';
                                                                        level_if[level] = pc;
                                                                        level++;
                                                                        program[pc] = 182;
                                                                        program[pc + 1] = 0;
                                                                        program[pc + 2] = (byte)i1;
                                                                        program[pc + 3] = reg4;
                                                                        program[pc + 4] = 0;
                                                                        program[pc + 5] = 0;
                                                                        program[pc + 6] = 0;
                                                                        program[pc + 7] = 0;
                                                                        pc += 8;
                                                                        program[pc] = 180;
                                                                        program[pc + 1] = 15;
                                                                        program[pc + 2] = (byte)num;
                                                                        if (num == 2)
                                                                            program[pc + 3] = reg2;
                                                                        else if (num == 1)
                                                                            program[pc + 3] = reg5;
                                                                        pc += 4;
                                                                        for (b1 = 0; b1 < tab_index; b1++)
                                                                        {
                                                                            if (tab[b1].s == label1)
                                                                            {
                                                                                program[pc] = 195;
                                                                                program[pc + 1] = 195;
                                                                                program[pc + 2] = (byte)(tab[b1].addres % 256);
                                                                                program[pc + 3] = (byte)(tab[b1].addres / 256);
                                                                                d2++;
                                                                            }
                                                                        }
                                                                        pc += 4;
                                                                        level--;
                                                                        if (state[level] == 0)
                                                                        {
                                                                            program[level_if[level] + 4] = (byte)(pc % 256);
                                                                            program[level_if[level] + 4 + 1] = (byte)(pc / 256);
                                                                        }

                                                                        state[level] = '\0';
                                                                        level_if[level] = pc;
                                                                        level++;
                                                                        program[pc] = 182;
                                                                        program[pc + 1] = 1;
                                                                        program[pc + 2] = (byte)i1;
                                                                        program[pc + 3] = reg3;
                                                                        program[pc + 4] = 0;
                                                                        program[pc + 5] = 0;
                                                                        program[pc + 6] = 0;
                                                                        program[pc + 7] = 0;
                                                                        pc += 8;
                                                                        program[pc] = 180;
                                                                        program[pc + 1] = 15;
                                                                        program[pc + 2] = (byte)num;
                                                                        if (num == 2)
                                                                            program[pc + 3] = reg5;
                                                                        else if (num == 1)
                                                                            program[pc + 3] = reg2;
                                                                        pc += 4;
                                                                        for (b1 = 0; b1 < tab_index; b1++)
                                                                        {
                                                                            if (tab[b1].s == label1)
                                                                            {
                                                                                program[pc] = 195;
                                                                                program[pc + 1] = 195;
                                                                                program[pc + 2] = (byte)(tab[b1].addres % 256);
                                                                                program[pc + 3] = (byte)(tab[b1].addres / 256);
                                                                                d2++;
                                                                            }
                                                                        }
                                                                        pc += 4;
                                                                        level--;
                                                                        if (state[level] == 0)
                                                                        {
                                                                            program[level_if[level] + 4] = (byte)(pc % 256);
                                                                            program[level_if[level] + 4 + 1] = (byte)(pc / 256);
                                                                        }
                                                                        program[pc] = 180;
                                                                        program[pc + 1] = 0;
                                                                        program[pc + 2] = (byte)num;
                                                                        program[pc + 3] = 0;
                                                                        pc += 4;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    errormessage(token, "servo", "miss enter", 10);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                errormessage(token, "servo", "this parametr should be number", 9);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            errormessage(token, "servo", "reg.num", 9);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        errormessage(token, "servo", "this parametr should be number or register ", 8);
                                                    }
                                                }
                                                else
                                                {
                                                    errormessage(token, "servo command", "this parametr should be .", 7);
                                                }
                                            }
                                            else
                                            {
                                                errormessage(token, "servo", "this parametr should be number", 6);
                                            }
                                        }
                                        else
                                        {
                                            errormessage(token, "servo command", "this parametr should be .", 5);
                                        }
                                    }
                                    else
                                    {
                                        errormessage(token, "servo", "this parameter should be a number or register", 4);
                                    }
                                }
                                else
                                {
                                    errormessage(token, "servo", "this parameter should be =", 3);
                                }
                            }
                            else
                            {
                                errormessage(token, "servo", "this parameter should be a number", 2);
                            }
                        }
                        else
                        {
                            errormessage(token, "servo command", "servo.", 1);
                        }
                    }
                    else if (String.Compare(token, "ifultrasonic", true) == 0)
                    {
                        state[level] = '\0';
                        level_if[level] = pc;
                        level++;
                        token = nexttoken(text, ref inputpc);
                        if (token == ">" || token == "<")
                        {
                            int u = 0;
                            if (p1 == 51 || p2 == 51)
                                u = 0x01;
                            else if (p1 == 52 || p2 == 52)
                                u = 0x02;
                            byte rel = (byte)getint(token);
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'i')
                            {
                                int value1 = getint(token);
                                if (value1 > 15 || value1 < 0)
                                {
                                    errormessage(token, "ifultrasonic", "this parametr should be between 0 and 15", 2);
                                }
                                else
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (token == "then")
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'e')
                                        {
                                            endlinecount++;
                                            program[pc] = 202;
                                            program[pc + 1] = rel;
                                            if (u == 2)
                                                program[pc + 2] = 0xFF;
                                            else if (u == 1)
                                                program[pc + 2] = 0x00;
                                            program[pc + 3] = 0xFF;
                                            program[pc + 4] = 0;
                                            program[pc + 5] = 0;
                                            program[pc + 6] = (byte)(value1 % 256);
                                            program[pc + 7] = (byte)(value1 / 256);
                                            pc += 8;
                                        }
                                        else
                                        {
                                            errormessage(token, "ifultrasonic", "miss enter", 4);
                                        }
                                    }
                                    else
                                    {
                                        errormessage(token, "ifultrasonic", "miss then", 3);
                                    }
                                }
                            }
                            else if (tokentype(token) == 'r')
                            {
                                token = nexttoken(text, ref inputpc);
                                if (token == ".")
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'i')
                                    {
                                        byte reg1 = (byte)getint(token);
                                        token = nexttoken(text, ref inputpc);
                                        if (token == "then")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'e')
                                            {
                                                endlinecount++;
                                                program[pc] = 202;
                                                program[pc + 1] = rel;
                                                if (u == 2)
                                                    program[pc + 2] = 0xFF;
                                                else if (u == 1)
                                                    program[pc + 2] = 0x00;
                                                program[pc + 3] = reg1;
                                                program[pc + 4] = 0;
                                                program[pc + 5] = 0;
                                                program[pc + 6] = 0;
                                                program[pc + 7] = 0;
                                                pc += 8;
                                            }
                                            else
                                            {
                                                errormessage(token, "ifultrasonic", "miss enter", 4);
                                            }
                                        }
                                        else
                                        {
                                            errormessage(token, "ifultrasonic", "miss then", 3);
                                        }
                                    }
                                    else
                                    {
                                        errormessage(token, "ifultrasonic", "re.num", 2);
                                    }
                                }
                                else
                                {
                                    errormessage(token, "ifultrasonic", "re.num", 2);
                                }
                            }
                            else
                            {
                                errormessage(token, "ifultrasonic", "this parameter should be number or register", 2);
                            }

                        }
                        else
                        {
                            errormessage(token, "ifultrasonic", "this parameter should be operator", 1);
                        }
                    }
                    else if (String.Compare(token, "iftemp", true) == 0)
                    {
                        state[level] = '\0';
                        level_if[level] = pc;
                        level++;
                        token = nexttoken(text, ref inputpc);
                        if (token == ">" || token == "<")
                        {
                            int p = 0;
                            if (p1 == 102 || p2 == 102)
                                p = 0x16;
                            byte rel = (byte)getint(token);
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'i')
                            {
                                int value1 = getint(token);
                                value1 *= 2;
                                if (value1 > 100 || value1 < 0)
                                {
                                    errormessage(token, "iftemp", "this parametr should be between 0 and 100", 2);
                                }
                                else
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (token == "then")
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'e')
                                        {
                                            endlinecount++;
                                            program[pc] = 182;
                                            program[pc + 1] = rel;
                                            program[pc + 2] = (byte)p;
                                            program[pc + 3] = 255;
                                            program[pc + 4] = 0;
                                            program[pc + 5] = 0;
                                            program[pc + 6] = (byte)(value1 % 256);
                                            program[pc + 7] = (byte)(value1 / 256);
                                            pc += 8;
                                        }
                                        else
                                        {
                                            errormessage(token, "iftemp", "miss enter", 4);
                                        }
                                    }
                                    else
                                    {
                                        errormessage(token, "iftemp", "miss then", 3);
                                    }
                                }
                            }
                            else if (tokentype(token) == 'r')
                            {
                                token = nexttoken(text, ref inputpc);
                                if (token == ".")
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'i')
                                    {
                                        int reg1 = getint(token);
                                        token = nexttoken(text, ref inputpc);
                                        if (token == "then")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'e')
                                            {
                                                endlinecount++;
                                                if (reg1 > 20)
                                                {
                                                    errormessage(token, "iftemp", "there are just 1-20 registers", 6);
                                                }
                                                else
                                                {
                                                    program[pc] = 182;
                                                    program[pc + 1] = rel;
                                                    program[pc + 2] = (byte)p;
                                                    program[pc + 3] = (byte)reg1;
                                                    program[pc + 4] = 0;
                                                    program[pc + 5] = 0;
                                                    program[pc + 6] = 0;
                                                    program[pc + 7] = 0;
                                                    pc += 8;
                                                }
                                            }
                                            else
                                            {
                                                errormessage(token, "iftemp", "miss enter", 4);
                                            }
                                        }
                                        else
                                        {
                                            errormessage(token, "iftemp", "miss then", 3);
                                        }
                                    }
                                    else
                                    {
                                        errormessage(token, "iftemp", "re.num", 2);
                                    }
                                }
                                else
                                {
                                    errormessage(token, "iftemp", "re.num", 2);
                                }
                            }
                            else
                            {
                                errormessage(token, "iftemp", "this parameter should be number or register", 2);
                            }

                        }
                        else
                        {
                            errormessage(token, "iftemp", "this parameter should be operator", 1);
                        }
                    }
                    else if (String.Compare(token, "ifgas", true) == 0)
                    {
                        state[level] = '\0';
                        level_if[level] = pc;
                        level++;
                        token = nexttoken(text, ref inputpc);
                        if (token == ">" || token == "<")
                        {
                            int m = 0;
                            if (p1 == 102 || p2 == 102)
                                m = 0x18;
                            byte rel = (byte)getint(token);
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'i')
                            {
                                int value1 = getint(token);
                                if (value1 > 1023 || value1 < 0)
                                {
                                    errormessage(token, "ifgas", "this parametr should be between 0 and 1023", 2);
                                }
                                else
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (token == "then")
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'e')
                                        {
                                            endlinecount++;
                                            program[pc] = 182;
                                            program[pc + 1] = rel;
                                            program[pc + 2] = (byte)m;
                                            program[pc + 3] = 255;
                                            program[pc + 4] = 0;
                                            program[pc + 5] = 0;
                                            program[pc + 6] = (byte)(value1 % 256);
                                            program[pc + 7] = (byte)(value1 / 256);
                                            pc += 8;
                                        }
                                        else
                                        {
                                            errormessage(token, "ifgas", "miss enter", 4);
                                        }
                                    }
                                    else
                                    {
                                        errormessage(token, "ifgas", "miss then", 3);
                                    }
                                }
                            }
                            else if (tokentype(token) == 'r')
                            {
                                token = nexttoken(text, ref inputpc);
                                if (token == ".")
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'i')
                                    {
                                        int reg1 = getint(token);
                                        token = nexttoken(text, ref inputpc);
                                        if (token == "then")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'e')
                                            {
                                                endlinecount++;
                                                if (reg1 > 20)
                                                {
                                                    errormessage(token, "ifgas", "there are just 1-20 registers", 6);
                                                }
                                                else
                                                {
                                                    program[pc] = 182;
                                                    program[pc + 1] = rel;
                                                    program[pc + 2] = (byte)m;
                                                    program[pc + 3] = (byte)reg1;
                                                    program[pc + 4] = 0;
                                                    program[pc + 5] = 0;
                                                    program[pc + 6] = 0;
                                                    program[pc + 7] = 0;
                                                    pc += 8;
                                                }
                                            }
                                            else
                                            {
                                                errormessage(token, "ifgas", "miss enter", 4);
                                            }
                                        }
                                        else
                                        {
                                            errormessage(token, "ifgas", "miss then", 3);
                                        }
                                    }
                                    else
                                    {
                                        errormessage(token, "ifgas", "re.num", 2);
                                    }
                                }
                                else
                                {
                                    errormessage(token, "ifgas", "re.num", 2);
                                }
                            }
                            else
                            {
                                errormessage(token, "ifgas", "this parameter should be number or register", 2);
                            }

                        }
                        else
                        {
                            errormessage(token, "ifgas", "this parameter should be operator", 1);
                        }
                    }
                    else if (String.Compare(token, "iflaser", true) == 0)
                    {
                        state[level] = '\0';
                        level_if[level] = pc;
                        level++;
                        token = nexttoken(text, ref inputpc);
                        if (token == ">" || token == "<")
                        {
                            int m = 0;
                            if (p1 == 102 || p2 == 102)
                                m = 0x17;
                            byte rel = (byte)getint(token);
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'i')
                            {
                                int value1 = getint(token);
                                if (value1 > 1023 || value1 < 0)
                                {
                                    errormessage(token, "iflaser", "this parametr should be between 0 and 1023", 2);
                                }
                                else
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (token == "then")
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'e')
                                        {
                                            endlinecount++;
                                            program[pc] = 182;
                                            program[pc + 1] = rel;
                                            program[pc + 2] = (byte)m;
                                            program[pc + 3] = 255;
                                            program[pc + 4] = 0;
                                            program[pc + 5] = 0;
                                            program[pc + 6] = (byte)(value1 % 256);
                                            program[pc + 7] = (byte)(value1 / 256);
                                            pc += 8;
                                        }
                                        else
                                        {
                                            errormessage(token, "iflaser", "miss enter", 4);
                                        }
                                    }
                                    else
                                    {
                                        errormessage(token, "iflaser", "miss then", 3);
                                    }
                                }
                            }
                            else if (tokentype(token) == 'r')
                            {
                                token = nexttoken(text, ref inputpc);
                                if (token == ".")
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'i')
                                    {
                                        int reg1 = getint(token);
                                        token = nexttoken(text, ref inputpc);
                                        if (token == "then")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'e')
                                            {
                                                endlinecount++;
                                                if (reg1 > 20)
                                                {
                                                    errormessage(token, "iflaser", "there are just 1-20 registers", 6);
                                                }
                                                else
                                                {
                                                    program[pc] = 182;
                                                    program[pc + 1] = rel;
                                                    program[pc + 2] = (byte)m;
                                                    program[pc + 3] = (byte)reg1;
                                                    program[pc + 4] = 0;
                                                    program[pc + 5] = 0;
                                                    program[pc + 6] = 0;
                                                    program[pc + 7] = 0;
                                                    pc += 8;
                                                }
                                            }
                                            else
                                            {
                                                errormessage(token, "iflaser", "miss enter", 4);
                                            }
                                        }
                                        else
                                        {
                                            errormessage(token, "iflaser", "miss then", 3);
                                        }
                                    }
                                    else
                                    {
                                        errormessage(token, "iflaser", "re.num", 2);
                                    }
                                }
                                else
                                {
                                    errormessage(token, "iflaser", "re.num", 2);
                                }
                            }
                            else
                            {
                                errormessage(token, "iflaser", "this parameter should be number or register", 2);
                            }

                        }
                        else
                        {
                            errormessage(token, "iflaser", "this parameter should be operator", 1);
                        }
                    }
                    else if (String.Compare(token, "ifextra", true) == 0)
                    {
                        state[level] = '\0';
                        level_if[level] = pc;
                        level++;
                        token = nexttoken(text, ref inputpc);
                        if (token == ">" || token == "<")
                        {
                            int m = 0;
                            if (p1 == 102 || p2 == 102)
                                m = 0x13;
                            byte rel = (byte)getint(token);
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'i')
                            {
                                int value1 = getint(token);
                                if (value1 > 1023 || value1 < 0)
                                {
                                    errormessage(token, "ifextra", "this parametr should be between 0 and 1023", 2);
                                }
                                else
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (token == "then")
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'e')
                                        {
                                            endlinecount++;
                                            program[pc] = 182;
                                            program[pc + 1] = rel;
                                            program[pc + 2] = (byte)m;
                                            program[pc + 3] = 255;
                                            program[pc + 4] = 0;
                                            program[pc + 5] = 0;
                                            program[pc + 6] = (byte)(value1 % 256);
                                            program[pc + 7] = (byte)(value1 / 256);
                                            pc += 8;
                                        }
                                        else
                                        {
                                            errormessage(token, "ifextra", "miss enter", 4);
                                        }
                                    }
                                    else
                                    {
                                        errormessage(token, "ifextra", "miss then", 3);
                                    }
                                }
                            }
                            else if (tokentype(token) == 'r')
                            {
                                token = nexttoken(text, ref inputpc);
                                if (token == ".")
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'i')
                                    {
                                        int reg1 = getint(token);
                                        token = nexttoken(text, ref inputpc);
                                        if (token == "then")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'e')
                                            {
                                                endlinecount++;
                                                if (reg1 > 20)
                                                {
                                                    errormessage(token, "ifextra", "there are just 1-20 registers", 6);
                                                }
                                                else
                                                {
                                                    program[pc] = 182;
                                                    program[pc + 1] = rel;
                                                    program[pc + 2] = (byte)m;
                                                    program[pc + 3] = (byte)reg1;
                                                    program[pc + 4] = 0;
                                                    program[pc + 5] = 0;
                                                    program[pc + 6] = 0;
                                                    program[pc + 7] = 0;
                                                    pc += 8;
                                                }
                                            }
                                            else
                                            {
                                                errormessage(token, "ifextra", "miss enter", 4);
                                            }
                                        }
                                        else
                                        {
                                            errormessage(token, "ifextra", "miss then", 3);
                                        }
                                    }
                                    else
                                    {
                                        errormessage(token, "ifextra", "re.num", 2);
                                    }
                                }
                                else
                                {
                                    errormessage(token, "ifextra", "re.num", 2);
                                }
                            }
                            else
                            {
                                errormessage(token, "ifextra", "this parameter should be number or register", 2);
                            }

                        }
                        else
                        {
                            errormessage(token, "ifextra", "this parameter should be operator", 1);
                        }
                    }
                    else if (String.Compare(token, "if7line", true) == 0)
                    {
                        state[level] = '\0';
                        level_if[level] = pc;
                        level++;
                        token = nexttoken(text, ref inputpc);
                        if (token == ".")
                        {
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'i')
                            {
                                int num1 = getint(token);
                                if (num1 > 7 || num1 < 1)
                                {
                                    errormessage(token, "if7line", "this parametr should be between 1 and 7", 1);
                                }
                                else
                                {
                                    int da = 0;
                                    if (num1 == 1)
                                    {
                                        da = 24;
                                    }
                                    else if (num1 == 2)
                                    {
                                        da = 23;
                                    }
                                    else if (num1 == 3)
                                    {
                                        da = 22;
                                    }
                                    else if (num1 == 4)
                                    {
                                        da = 19;
                                    }
                                    else if (num1 == 5)
                                    {
                                        da = 28;
                                    }
                                    else if (num1 == 6)
                                    {
                                        da = 27;
                                    }
                                    else if (num1 == 7)
                                    {
                                        da = 25;
                                    }
                                    token = nexttoken(text, ref inputpc);
                                    if (token == ">" || token == "<")
                                    {
                                        byte rel = (byte)getint(token);
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'i')
                                        {
                                            int value1 = getint(token);
                                            token = nexttoken(text, ref inputpc);
                                            if (token == "then")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'e')
                                                {
                                                    endlinecount++;
                                                    if (value1 > 1023 || value1 < 0)
                                                    {
                                                        errormessage(token, "if7line", "this parametr should be between 0 and 1023", 4);
                                                    }
                                                    else
                                                    {
                                                        program[pc] = 182;
                                                        program[pc + 1] = rel;
                                                        program[pc + 2] = (byte)da;
                                                        program[pc + 3] = 255;
                                                        program[pc + 4] = 0;
                                                        program[pc + 5] = 0;
                                                        program[pc + 6] = (byte)(value1 % 256);
                                                        program[pc + 7] = (byte)(value1 / 256);
                                                        pc += 8;
                                                    }
                                                }
                                                else
                                                {
                                                    errormessage(token, "if7line", "miss enter", 6);
                                                }
                                            }
                                            else
                                            {
                                                errormessage(token, "if7line", "miss then", 5);
                                            }
                                        }
                                        else if (tokentype(token) == 'r')
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == ".")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'i')
                                                {
                                                    int reg1 = getint(token);
                                                    token = nexttoken(text, ref inputpc);
                                                    if (token == "then")
                                                    {
                                                        token = nexttoken(text, ref inputpc);
                                                        if (tokentype(token) == 'e')
                                                        {
                                                            endlinecount++;
                                                            if (reg1 > 20)
                                                            {
                                                                errormessage(token, "if7line", "there are just 1-20 registers", 6);
                                                            }
                                                            else
                                                            {
                                                                program[pc] = 182;
                                                                program[pc + 1] = rel;
                                                                program[pc + 2] = (byte)da;
                                                                program[pc + 3] = (byte)reg1;
                                                                program[pc + 4] = 0;
                                                                program[pc + 5] = 0;
                                                                program[pc + 6] = 0;
                                                                program[pc + 7] = 0;
                                                                pc += 8;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            errormessage(token, "if7line", "miss enter", 8);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        errormessage(token, "if7line", "miss then", 7);
                                                    }
                                                }
                                                else
                                                {
                                                    errormessage(token, "if7line", "reg.number", 6);
                                                }
                                            }
                                            else
                                            {
                                                errormessage(token, "if7line", "reg.number", 5);
                                            }
                                        }
                                        else
                                        {
                                            errormessage(token, "if7line", "this parametr should be a number or register", 4);
                                        }
                                    }
                                    else
                                    {
                                        errormessage(token, "if7line", "this parametr should be a operator", 3);
                                    }
                                }
                            }
                            else
                            {
                                errormessage(token, "if7line", "this parametr should be a number", 2);
                            }
                        }
                        else
                        {
                            errormessage(token, "if7line command", "if7line.", 1);
                        }
                    }
                    else if (String.Compare(token, "if4line", true) == 0)
                    {
                        state[level] = '\0';
                        level_if[level] = pc;
                        level++;
                        token = nexttoken(text, ref inputpc);
                        if (token == ".")
                        {
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'i')
                            {
                                int num1 = getint(token);
                                if (num1 > 4 || num1 < 1)
                                {
                                    errormessage(token, "if4line", "this parametr should be between 1 and 4", 1);
                                }
                                else
                                {
                                    int da = 0;
                                    if (num1 == 1)
                                    {
                                        if (p1 == 42 || p2 == 42)
                                            da = 22;
                                        else if (p1 == 41 || p2 == 41)
                                            da = 26;
                                    }
                                    else if (num1 == 2)
                                    {
                                        if (p1 == 42 || p2 == 42)
                                            da = 23;
                                        else if (p1 == 41 || p2 == 41)
                                            da = 27;
                                    }
                                    else if (num1 == 3)
                                    {
                                        if (p1 == 42 || p2 == 42)
                                            da = 24;
                                        else if (p1 == 41 || p2 == 41)
                                            da = 28;
                                    }
                                    else if (num1 == 4)
                                    {
                                        if (p1 == 42 || p2 == 42)
                                            da = 19;
                                        else if (p1 == 41 || p2 == 41)
                                            da = 25;
                                    }
                                    token = nexttoken(text, ref inputpc);
                                    if (token == ">" || token == "<")
                                    {
                                        byte rel = (byte)getint(token);
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'i')
                                        {
                                            int value1 = getint(token);
                                            token = nexttoken(text, ref inputpc);
                                            if (token == "then")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'e')
                                                {
                                                    endlinecount++;
                                                    if (value1 > 1023 || value1 < 0)
                                                    {
                                                        errormessage(token, "if4line", "this parametr should be between 0 and 1023", 4);
                                                    }
                                                    else
                                                    {
                                                        program[pc] = 182;
                                                        program[pc + 1] = rel;
                                                        program[pc + 2] = (byte)da;
                                                        program[pc + 3] = 255;
                                                        program[pc + 4] = 0;
                                                        program[pc + 5] = 0;
                                                        program[pc + 6] = (byte)(value1 % 256);
                                                        program[pc + 7] = (byte)(value1 / 256);
                                                        pc += 8;
                                                    }
                                                }
                                                else
                                                {
                                                    errormessage(token, "if4line", "miss enter", 6);
                                                }
                                            }
                                            else
                                            {
                                                errormessage(token, "if4line", "miss then", 5);
                                            }
                                        }
                                        else if (tokentype(token) == 'r')
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == ".")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'i')
                                                {
                                                    int reg1 = getint(token);
                                                    token = nexttoken(text, ref inputpc);
                                                    if (token == "then")
                                                    {
                                                        token = nexttoken(text, ref inputpc);
                                                        if (tokentype(token) == 'e')
                                                        {
                                                            endlinecount++;
                                                            if (reg1 > 20)
                                                            {
                                                                errormessage(token, "if4line", "there are just 1-20 registers", 6);
                                                            }
                                                            else
                                                            {
                                                                program[pc] = 182;
                                                                program[pc + 1] = rel;
                                                                program[pc + 2] = (byte)da;
                                                                program[pc + 3] = (byte)reg1;
                                                                program[pc + 4] = 0;
                                                                program[pc + 5] = 0;
                                                                program[pc + 6] = 0;
                                                                program[pc + 7] = 0;
                                                                pc += 8;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            errormessage(token, "if4line", "miss enter", 8);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        errormessage(token, "if4line", "miss then", 7);
                                                    }
                                                }
                                                else
                                                {
                                                    errormessage(token, "if4line", "reg.number", 6);
                                                }
                                            }
                                            else
                                            {
                                                errormessage(token, "if4line", "reg.number", 5);
                                            }
                                        }
                                        else
                                        {
                                            errormessage(token, "if4line", "this parametr should be a number or register", 4);
                                        }
                                    }
                                    else
                                    {
                                        errormessage(token, "if4line", "this parametr should be a operator", 3);
                                    }
                                }
                            }
                            else
                            {
                                errormessage(token, "if4line", "this parametr should be a number", 2);
                            }
                        }
                        else
                        {
                            errormessage(token, "if4line command", "if4line.", 1);
                        }
                    }
                    else if (String.Compare(token, "iflight", true) == 0)
                    {
                        state[level] = '\0';
                        level_if[level] = pc;
                        level++;
                        token = nexttoken(text, ref inputpc);
                        if (token == ".")
                        {
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'i')
                            {
                                int num1 = getint(token);
                                int da = 0;
                                if (num1 == 1)
                                {
                                    if (p1 == 22 || p2 == 22)
                                        da = 22;
                                    else if (p1 == 21 || p2 == 21)
                                        da = 26;
                                }
                                else if (num1 == 2)
                                {
                                    if (p1 == 22 || p2 == 22)
                                        da = 19;
                                    else if (p1 == 21 || p2 == 21)
                                        da = 25;
                                }
                                token = nexttoken(text, ref inputpc);
                                if (token == ">" || token == "<")
                                {
                                    byte rel = (byte)getint(token);
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'i')
                                    {
                                        int value1 = getint(token);
                                        token = nexttoken(text, ref inputpc);
                                        if (token == "then")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'e')
                                            {
                                                endlinecount++;
                                                if (value1 > 1023 || value1 < 0)
                                                {
                                                    errormessage(token, "iflight", "this parametr should be between 0 and 1023", 4);
                                                }
                                                else
                                                {
                                                    program[pc] = 182;
                                                    program[pc + 1] = rel;
                                                    program[pc + 2] = (byte)da;
                                                    program[pc + 3] = 255;
                                                    program[pc + 4] = 0;
                                                    program[pc + 5] = 0;
                                                    program[pc + 6] = (byte)(value1 % 256);
                                                    program[pc + 7] = (byte)(value1 / 256);
                                                    pc += 8;
                                                }
                                            }
                                            else
                                            {
                                                errormessage(token, "iflight", "miss enter", 6);
                                            }
                                        }
                                        else
                                        {
                                            errormessage(token, "iflight", "miss then", 5);
                                        }
                                    }
                                    else if (tokentype(token) == 'r')
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (token == ".")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'i')
                                            {
                                                int reg1 = getint(token);
                                                token = nexttoken(text, ref inputpc);
                                                if (token == "then")
                                                {
                                                    token = nexttoken(text, ref inputpc);
                                                    if (tokentype(token) == 'e')
                                                    {
                                                        endlinecount++;
                                                        if (reg1 > 20)
                                                        {
                                                            errormessage(token, "if7line", "there are just 1-20 registers", 6);
                                                        }
                                                        else
                                                        {
                                                            program[pc] = 182;
                                                            program[pc + 1] = rel;
                                                            program[pc + 2] = (byte)da;
                                                            program[pc + 3] = (byte)reg1;
                                                            program[pc + 4] = 0;
                                                            program[pc + 5] = 0;
                                                            program[pc + 6] = 0;
                                                            program[pc + 7] = 0;
                                                            pc += 8;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        errormessage(token, "if7line", "miss enter", 8);
                                                    }
                                                }
                                                else
                                                {
                                                    errormessage(token, "if7line", "miss then", 7);
                                                }
                                            }
                                            else
                                            {
                                                errormessage(token, "if7line", "reg.number", 6);
                                            }
                                        }
                                        else
                                        {
                                            errormessage(token, "if7line", "reg.number", 5);
                                        }
                                    }
                                    else
                                    {
                                        errormessage(token, "iflight", "this parametr should be a number or register", 4);
                                    }
                                }
                                else
                                {
                                    errormessage(token, "iflight", "this parametr should be a operator", 3);
                                }
                            }
                            else
                            {
                                errormessage(token, "iflight", "this parametr should be a number", 2);
                            }
                        }
                        else
                        {
                            errormessage(token, "iflight command", "iflight.", 1);
                        }
                    }
                    else if (String.Compare(token, "ifight", true) == 0)
                    {
                        state[level] = '\0';
                        level_if[level] = pc;
                        level++;
                        token = nexttoken(text, ref inputpc);
                        if (token == ".")
                        {
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'i')
                            {
                                int num1 = getint(token);
                                int da = 0;
                                if (num1 == 1)
                                {
                                    if (p1 == 52 || p2 == 52)
                                        da = 22;
                                    else if (p1 == 51 || p2 == 51)
                                        da = 26;
                                }
                                else if (num1 == 2)
                                {
                                    if (p1 == 52 || p2 == 52)
                                        da = 23;
                                    else if (p1 == 51 || p2 == 51)
                                        da = 27;
                                }
                                else if (num1 == 3)
                                {
                                    if (p1 == 52 || p2 == 52)
                                        da = 24;
                                    else if (p1 == 51 || p2 == 51)
                                        da = 28;
                                }
                                else if (num1 == 4)
                                {
                                    if (p1 == 52 || p2 == 52)
                                        da = 19;
                                    else if (p1 == 51 || p2 == 51)
                                        da = 25;
                                }
                                token = nexttoken(text, ref inputpc);
                                if (token == ">" || token == "<")
                                {
                                    byte rel = (byte)getint(token);
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'i')
                                    {
                                        int value1 = getint(token);
                                        token = nexttoken(text, ref inputpc);
                                        if (token == "then")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'e')
                                            {
                                                endlinecount++;
                                                if (value1 > 1023 || value1 < 0)
                                                {
                                                    errormessage(token, "if4light", "this parametr should be between 0 and 1023", 4);
                                                }
                                                else
                                                {
                                                    program[pc] = 182;
                                                    program[pc + 1] = rel;
                                                    program[pc + 2] = (byte)da;
                                                    program[pc + 3] = 255;
                                                    program[pc + 4] = 0;
                                                    program[pc + 5] = 0;
                                                    program[pc + 6] = (byte)(value1 % 256);
                                                    program[pc + 7] = (byte)(value1 / 256);
                                                    pc += 8;
                                                }
                                            }
                                            else
                                            {
                                                errormessage(token, "if4light", "miss enter", 6);
                                            }
                                        }
                                        else
                                        {
                                            errormessage(token, "if4light", "miss then", 5);
                                        }
                                    }
                                    else if (tokentype(token) == 'r')
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (token == ".")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'i')
                                            {
                                                int reg1 = getint(token);
                                                token = nexttoken(text, ref inputpc);
                                                if (token == "then")
                                                {
                                                    token = nexttoken(text, ref inputpc);
                                                    if (tokentype(token) == 'e')
                                                    {
                                                        endlinecount++;
                                                        if (reg1 > 20)
                                                        {
                                                            errormessage(token, "if4light", "there are just 1-20 registers", 6);
                                                        }
                                                        else
                                                        {
                                                            program[pc] = 182;
                                                            program[pc + 1] = rel;
                                                            program[pc + 2] = (byte)da;
                                                            program[pc + 3] = (byte)reg1;
                                                            program[pc + 4] = 0;
                                                            program[pc + 5] = 0;
                                                            program[pc + 6] = 0;
                                                            program[pc + 7] = 0;
                                                            pc += 8;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        errormessage(token, "if4light", "miss enter", 8);
                                                    }
                                                }
                                                else
                                                {
                                                    errormessage(token, "if4light", "miss then", 7);
                                                }
                                            }
                                            else
                                            {
                                                errormessage(token, "if4light", "reg.number", 6);
                                            }
                                        }
                                        else
                                        {
                                            errormessage(token, "if4light", "reg.number", 5);
                                        }
                                    }
                                    else
                                    {
                                        errormessage(token, "if4light", "this parametr should be a number or register", 4);
                                    }
                                }
                                else
                                {
                                    errormessage(token, "if4light", "this parametr should be a operator", 3);
                                }
                            }
                            else
                            {
                                errormessage(token, "if4light", "this parametr should be a number", 2);
                            }
                        }
                        else
                        {
                            errormessage(token, "if4light command", "if4light.", 1);
                        }
                    }
                    else if (String.Compare(token, "ifclap", true) == 0)
                    {
                        state[level] = '\0';
                        level_if[level] = pc;
                        level++;
                        token = nexttoken(text, ref inputpc);
                        if (tokentype(token) == 'i')
                        {
                            int num1 = getint(token);
                            int da = 0;
                            if (num1 == 13)
                            {
                                if (p1 == 12 || p2 == 12)
                                    da = 24;
                                else if (p1 == 11 || p2 == 11)
                                    da = 28;
                            }
                            else if (num1 == 12)
                            {
                                if (p1 == 12 || p2 == 12)
                                    da = 12;
                                else if (p1 == 11 || p2 == 11)
                                    da = 12;
                            }
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'i')
                            {
                                int value1 = getint(token);
                                token = nexttoken(text, ref inputpc);
                                if (token == "then")
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'e')
                                    {
                                        endlinecount++;
                                        program[pc] = 204;
                                        program[pc + 1] = (byte)da;
                                        program[pc + 2] = 0;
                                        if (value1 == 1)
                                            program[pc + 3] = 1;
                                        else if (value1 == 0)
                                            program[pc + 3] = 0;
                                        program[pc + 4] = 0;
                                        program[pc + 5] = 0;
                                        program[pc + 6] = 0x20;
                                        program[pc + 7] = 0x03;
                                        pc += 8;
                                    }
                                    else
                                    {
                                        errormessage(token, "ifclap", "miss enter", 4);
                                    }
                                }
                                else
                                {
                                    errormessage(token, "ifclap", "miss then", 3);
                                }
                            }
                            else
                            {
                                errormessage(token, "ifclap", "this parametr should be on/off", 2);
                            }
                        }
                        else
                        {
                            errormessage(token, "ifclap", "this parametr should be pulse", 1);
                        }
                    }
                    else if (String.Compare(token, "iffar", true) == 0)
                    {
                        state[level] = '\0';
                        level_if[level] = pc;
                        level++;
                        token = nexttoken(text, ref inputpc);
                        if (token == ".")
                        {
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'i')
                            {
                                int num1 = getint(token);
                                if (num1 > 4 || num1 < 1)
                                {
                                    errormessage(token, "iffar", "this parametr should be between 1 and 4", 1);
                                }
                                else
                                {
                                    int da = 0;
                                    if (num1 == 1)
                                    {
                                        if (p1 == 32 || p2 == 32)
                                            da = 19;
                                        else if (p1 == 31 || p2 == 31)
                                            da = 25;
                                    }
                                    else if (num1 == 2)
                                    {
                                        if (p1 == 32 || p2 == 32)
                                            da = 22;
                                        else if (p1 == 31 || p2 == 31)
                                            da = 26;
                                    }
                                    else if (num1 == 3)
                                    {
                                        if (p1 == 32 || p2 == 32)
                                            da = 24;
                                        else if (p1 == 31 || p2 == 31)
                                            da = 28;
                                    }
                                    else if (num1 == 4)
                                    {
                                        if (p1 == 32 || p2 == 32)
                                            da = 23;
                                        else if (p1 == 31 || p2 == 31)
                                            da = 27;
                                    }
                                    token = nexttoken(text, ref inputpc);
                                    if (token == ">" || token == "<")
                                    {
                                        byte rel = (byte)getint(token);
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'i')
                                        {
                                            int value1 = getint(token);
                                            token = nexttoken(text, ref inputpc);
                                            if (token == "then")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'e')
                                                {
                                                    endlinecount++;
                                                    if (value1 > 1023 || value1 < 0)
                                                    {
                                                        errormessage(token, "iffar", "this parametr should be between 0 and 1023", 4);
                                                    }
                                                    else
                                                    {
                                                        program[pc] = 182;
                                                        program[pc + 1] = rel;
                                                        program[pc + 2] = (byte)da;
                                                        program[pc + 3] = 255;
                                                        program[pc + 4] = 0;
                                                        program[pc + 5] = 0;
                                                        program[pc + 6] = (byte)(value1 % 256);
                                                        program[pc + 7] = (byte)(value1 / 256);
                                                        pc += 8;
                                                    }
                                                }
                                                else
                                                {
                                                    errormessage(token, "iffar", "miss enter", 6);
                                                }
                                            }
                                            else
                                            {
                                                errormessage(token, "iffar", "miss then", 5);
                                            }
                                        }
                                        else if (tokentype(token) == 'r')
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == ".")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'i')
                                                {
                                                    int reg1 = getint(token);
                                                    token = nexttoken(text, ref inputpc);
                                                    if (token == "then")
                                                    {
                                                        token = nexttoken(text, ref inputpc);
                                                        if (tokentype(token) == 'e')
                                                        {
                                                            endlinecount++;
                                                            if (reg1 > 20)
                                                            {
                                                                errormessage(token, "iffar", "there are just 1-20 registers", 6);
                                                            }
                                                            else
                                                            {
                                                                program[pc] = 182;
                                                                program[pc + 1] = rel;
                                                                program[pc + 2] = (byte)da;
                                                                program[pc + 3] = (byte)reg1;
                                                                program[pc + 4] = 0;
                                                                program[pc + 5] = 0;
                                                                program[pc + 6] = 0;
                                                                program[pc + 7] = 0;
                                                                pc += 8;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            errormessage(token, "iffar", "miss enter", 8);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        errormessage(token, "iffar", "miss then", 7);
                                                    }
                                                }
                                                else
                                                {
                                                    errormessage(token, "iffar", "reg.number", 6);
                                                }
                                            }
                                            else
                                            {
                                                errormessage(token, "iffar", "reg.number", 5);
                                            }
                                        }
                                        else
                                        {
                                            errormessage(token, "iffar", "this parametr should be a number or register", 4);
                                        }
                                    }
                                    else
                                    {
                                        errormessage(token, "iffar", "this parametr should be a operator", 3);
                                    }
                                }
                            }
                            else
                            {
                                errormessage(token, "iffar", "this parametr should be a number", 2);
                            }
                        }
                        else
                        {
                            errormessage(token, "iffar command", "iffar.", 1);
                        }
                    }
                    else if (String.Compare(token, "iffire", true) == 0)
                    {
                        state[level] = '\0';
                        level_if[level] = pc;
                        level++;
                        token = nexttoken(text, ref inputpc);
                        if (token == ".")
                        {
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'i')
                            {
                                int num1 = getint(token);
                                if (num1 > 4 || num1 < 1)
                                {
                                    errormessage(token, "iffire", "this parametr should be between 1 and 4", 1);
                                }
                                else
                                {
                                    int da = 0;
                                    if (num1 == 1)
                                    {
                                        if (p1 == 72 || p2 == 72)
                                            da = 22;
                                        else if (p1 == 71 || p2 == 71)
                                            da = 26;
                                    }
                                    else if (num1 == 2)
                                    {
                                        if (p1 == 72 || p2 == 72)
                                            da = 19;
                                        else if (p1 == 71 || p2 == 71)
                                            da = 25;
                                    }
                                    else if (num1 == 3)
                                    {
                                        if (p1 == 72 || p2 == 72)
                                            da = 24;
                                        else if (p1 == 71 || p2 == 71)
                                            da = 28;
                                    }
                                    else if (num1 == 4)
                                    {
                                        if (p1 == 72 || p2 == 72)
                                            da = 23;
                                        else if (p1 == 71 || p2 == 71)
                                            da = 27;
                                    }
                                    token = nexttoken(text, ref inputpc);
                                    if (token == ">" || token == "<")
                                    {
                                        byte rel = (byte)getint(token);
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'i')
                                        {
                                            int value1 = getint(token);
                                            token = nexttoken(text, ref inputpc);
                                            if (token == "then")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'e')
                                                {
                                                    endlinecount++;
                                                    if (value1 > 1023 || value1 < 0)
                                                    {
                                                        errormessage(token, "iffire", "this parametr should be between 0 and 1023", 4);
                                                    }
                                                    else
                                                    {
                                                        program[pc] = 182;
                                                        program[pc + 1] = rel;
                                                        program[pc + 2] = (byte)da;
                                                        program[pc + 3] = 255;
                                                        program[pc + 4] = 0;
                                                        program[pc + 5] = 0;
                                                        program[pc + 6] = (byte)(value1 % 256);
                                                        program[pc + 7] = (byte)(value1 / 256);
                                                        pc += 8;
                                                    }
                                                }
                                                else
                                                {
                                                    errormessage(token, "iffire", "miss enter", 6);
                                                }
                                            }
                                            else
                                            {
                                                errormessage(token, "iffire", "miss then", 5);
                                            }
                                        }
                                        else if (tokentype(token) == 'r')
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == ".")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'i')
                                                {
                                                    int reg1 = getint(token);
                                                    token = nexttoken(text, ref inputpc);
                                                    if (token == "then")
                                                    {
                                                        token = nexttoken(text, ref inputpc);
                                                        if (tokentype(token) == 'e')
                                                        {
                                                            endlinecount++;
                                                            if (reg1 > 20)
                                                            {
                                                                errormessage(token, "iffire", "there are just 1-20 registers", 6);
                                                            }
                                                            else
                                                            {
                                                                program[pc] = 182;
                                                                program[pc + 1] = rel;
                                                                program[pc + 2] = (byte)da;
                                                                program[pc + 3] = (byte)reg1;
                                                                program[pc + 4] = 0;
                                                                program[pc + 5] = 0;
                                                                program[pc + 6] = 0;
                                                                program[pc + 7] = 0;
                                                                pc += 8;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            errormessage(token, "iffire", "miss enter", 8);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        errormessage(token, "iffire", "miss then", 7);
                                                    }
                                                }
                                                else
                                                {
                                                    errormessage(token, "iffire", "reg.number", 6);
                                                }
                                            }
                                            else
                                            {
                                                errormessage(token, "iffire", "reg.number", 5);
                                            }
                                        }
                                        else
                                        {
                                            errormessage(token, "iffire", "this parametr should be a number or register", 4);
                                        }
                                    }
                                    else
                                    {
                                        errormessage(token, "iffire", "this parametr should be a operator", 3);
                                    }
                                }
                            }
                            else
                            {
                                errormessage(token, "iffire", "this parametr should be a number", 2);
                            }
                        }
                        else
                        {
                            errormessage(token, "iffire command", "iffire.", 1);
                        }
                    }

                }
                else if (ttype == 'r')
                {
                    token = nexttoken(text, ref inputpc);
                    if (token == ".")
                    {
                        token = nexttoken(text, ref inputpc);
                        if (tokentype(token) == 'i')
                        {
                            byte reg1 = (byte)getint(token);
                            token = nexttoken(text, ref inputpc);
                            if (token == "=")
                            {
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'r')
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (token == ".")
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'i')
                                        {
                                            byte reg2 = (byte)getint(token);
                                            token = nexttoken(text, ref inputpc);
                                            if (token == "+" || token == "-" || token == "/" || token == "*" || token == "^" || token == "&" || token == "|")
                                            {
                                                byte v_math = (byte)getint(token);
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'r')
                                                {
                                                    token = nexttoken(text, ref inputpc);
                                                    if (token == ".")
                                                    {
                                                        token = nexttoken(text, ref inputpc);
                                                        if (tokentype(token) == 'i')
                                                        {
                                                            byte reg3 = (byte)getint(token);
                                                            token = nexttoken(text, ref inputpc);
                                                            if (tokentype(token) == 'e')
                                                            {
                                                                endlinecount++;
                                                                if (reg1 > 20)
                                                                {
                                                                    errormessage(token, "math commands", "there are just 1-20 registers", 0);
                                                                }
                                                                else if (reg2 > 20)
                                                                {
                                                                    errormessage(token, "math commands", "there are just 1-20 registers", 2);
                                                                }
                                                                else if (reg3 > 20)
                                                                {
                                                                    errormessage(token, "math commands", "there are just 1-20 registers", 4);
                                                                }
                                                                else
                                                                {
                                                                    program[pc] = v_math;
                                                                    program[pc + 1] = reg1;
                                                                    program[pc + 2] = reg2;
                                                                    program[pc + 3] = reg3;
                                                                    pc += 4;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                errormessage(token, "math commands", "miss Enter", 5);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            errormessage(token, "math commands", "reg.number", 4);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        errormessage(token, "math commands", "reg.number", 4);
                                                    }
                                                }
                                                else if (tokentype(token) == 'i')
                                                {
                                                    int b1 = getint(token);
                                                    token = nexttoken(text, ref inputpc);
                                                    if (tokentype(token) == 'e')
                                                    {
                                                        endlinecount++;
                                                        if (reg1 > 20)
                                                        {
                                                            errormessage(token, "math commands", "there are just 1-20 registers", 0);
                                                        }
                                                        else if (reg2 > 20)
                                                        {
                                                            errormessage(token, "math commands", "there are just 1-20 registers", 2);
                                                        }
                                                        else
                                                        {
                                                            program[pc] = v_math;
                                                            program[pc + 1] = reg1;
                                                            program[pc + 2] = reg2;
                                                            program[pc + 3] = 0xFF;
                                                            program[pc + 4] = 0;
                                                            program[pc + 5] = 0;
                                                            program[pc + 6] = (byte)(b1 % 256);
                                                            program[pc + 7] = (byte)(b1 / 256);
                                                            pc += 8;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        errormessage(token, "math commands", "miss Enter", 5);
                                                    }
                                                }
                                                else
                                                {
                                                    errormessage(token, "math commands", "this parametr should be a number or register", 4);
                                                }
                                            }
                                            else if (tokentype(token) == 'e')
                                            {
                                                endlinecount++;
                                                if (reg1 > 20)
                                                {
                                                    errormessage(token, "math commands", "there are just 1-20 registers", 0);
                                                }
                                                else if (reg2 > 20)
                                                {
                                                    errormessage(token, "math commands", "there are just 1-20 registers", 2);
                                                }
                                                else
                                                {
                                                    program[pc] = 184;
                                                    program[pc + 1] = reg1;
                                                    program[pc + 2] = 254;
                                                    program[pc + 3] = reg2;
                                                    pc += 4;
                                                }
                                            }
                                            else
                                            {
                                                errormessage(token, "math commands", "miss Enter or unknown operator ", 3);
                                            }
                                        }
                                        else
                                        {
                                            errormessage(token, "math commands", "reg.number", 2);
                                        }
                                    }
                                    else
                                    {
                                        errormessage(token, "math commands", "reg.number", 2);
                                    }
                                }
                                else if (tokentype(token) == 'i')
                                {
                                    int num1 = getint(token);
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'e')
                                    {
                                        endlinecount++;
                                        if (reg1 > 20)
                                        {
                                            errormessage(token, "math commands", "there are just 1-20 registers", 0);
                                        }
                                        else
                                        {
                                            program[pc] = 184;
                                            program[pc + 1] = reg1;
                                            program[pc + 2] = 255;
                                            program[pc + 3] = 0;
                                            program[pc + 4] = (byte)(num1 % 256);
                                            program[pc + 5] = (byte)(num1 / 256);
                                            program[pc + 6] = 0;
                                            program[pc + 7] = 0;
                                            pc += 8;
                                        }
                                    }
                                    else if (token == "+" || token == "-" || token == "/" || token == "*" || token == "^" || token == "&" || token == "|")
                                    {
                                        byte v_math = (byte)getint(token);
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'r')
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == ".")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'i')
                                                {
                                                    byte reg2 = (byte)getint(token);
                                                    token = nexttoken(text, ref inputpc);
                                                    if (tokentype(token) == 'e')
                                                    {
                                                        endlinecount++;
                                                        if (reg1 > 20)
                                                        {
                                                            errormessage(token, "math commands", "there are just 1-20 registers", 0);
                                                        }
                                                        else if (reg2 > 20)
                                                        {
                                                            errormessage(token, "math commands", "there are just 1-20 registers", 4);
                                                        }
                                                        else
                                                        {
                                                            program[pc] = v_math;
                                                            program[pc + 1] = reg1;
                                                            program[pc + 2] = 255;
                                                            program[pc + 3] = reg2;
                                                            program[pc + 4] = (byte)(num1 % 256);
                                                            program[pc + 5] = (byte)(num1 / 256);
                                                            program[pc + 6] = 0;
                                                            program[pc + 7] = 0;
                                                            pc += 8;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        errormessage(token, "math commands", "miss Enter", 5);
                                                    }
                                                }
                                                else
                                                {
                                                    errormessage(token, "math commands", "reg.number", 4);
                                                }
                                            }
                                            else
                                            {
                                                errormessage(token, "math commands", "reg.number", 4);
                                            }
                                        }
                                        else if (tokentype(token) == 'i')
                                        {
                                            int b1 = getint(token);
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'e')
                                            {
                                                endlinecount++;
                                                if (reg1 > 20)
                                                {
                                                    errormessage(token, "math commands", "there are just 1-20 registers", 0);
                                                }
                                                else
                                                {
                                                    program[pc] = v_math;
                                                    program[pc + 1] = reg1;
                                                    program[pc + 2] = 255;
                                                    program[pc + 3] = 255;
                                                    program[pc + 4] = (byte)(num1 % 256);
                                                    program[pc + 5] = (byte)(num1 / 256);
                                                    program[pc + 6] = (byte)(b1 % 256);
                                                    program[pc + 7] = (byte)(b1 / 256);
                                                    pc += 8;
                                                }
                                            }
                                            else
                                            {
                                                errormessage(token, "math commands", "miss Enter", 5);
                                            }
                                        }
                                        else
                                        {
                                            errormessage(token, "math commands", "this parametr should be a number or register", 4);
                                        }
                                    }
                                    else
                                    {
                                        errormessage(token, "math commands", "miss Enter or unknown operator ", 3);
                                    }
                                }
                                else if (tokentype(token) == 'c')
                                {
                                    int nu = 0, ad = 0;
                                    if (token == "7line")
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (token == ".")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'i')
                                            {
                                                nu = getint(token);
                                                if (nu > 7 || nu < 1)
                                                {
                                                    errormessage(token, "math commands", "nember should be between 1 and 7", 1);
                                                }
                                                else
                                                {
                                                    ad = 0;
                                                    if (nu == 1)
                                                    {
                                                        ad = 24;
                                                    }
                                                    else if (nu == 2)
                                                    {
                                                        ad = 23;
                                                    }
                                                    else if (nu == 3)
                                                    {
                                                        ad = 22;
                                                    }
                                                    else if (nu == 4)
                                                    {
                                                        ad = 19;
                                                    }
                                                    else if (nu == 5)
                                                    {
                                                        ad = 28;
                                                    }
                                                    else if (nu == 6)
                                                    {
                                                        ad = 27;
                                                    }
                                                    else if (nu == 7)
                                                    {
                                                        ad = 25;
                                                    }
                                                    token = nexttoken(text, ref inputpc);
                                                    if (tokentype(token) == 'e')
                                                    {
                                                        endlinecount++;
                                                        if (reg1 > 20)
                                                        {
                                                            errormessage(token, "math commands", "there are just 1-20 registers", 1);
                                                        }
                                                        else
                                                        {
                                                            program[pc] = 184;
                                                            program[pc + 1] = reg1;
                                                            program[pc + 2] = 0xFD;
                                                            program[pc + 3] = (byte)ad;
                                                            pc += 4;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        errormessage(token, "math commands", "miss enter ", 4);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                errormessage(token, "math commands", "this parametershiould be a number ", 3);
                                            }
                                        }
                                        else
                                        {
                                            errormessage(token, "math commands", "7line. ", 2);
                                        }
                                    }
                                    else if (token == "temp")
                                    {
                                        if (p1 == 102 || p2 == 102)
                                            ad = 0x16;
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'e')
                                        {
                                            endlinecount++;
                                            if (reg1 > 20)
                                            {
                                                errormessage(token, "math commands", "there are just 1-20 registers", 0);
                                            }
                                            else
                                            {
                                                program[pc] = 184;
                                                program[pc + 1] = reg1;
                                                program[pc + 2] = 0xFD;
                                                program[pc + 3] = (byte)ad;
                                                pc += 4;
                                            }
                                        }
                                        else
                                        {
                                            errormessage(token, "math commands", "miss enter ", 3);
                                        }
                                    }
                                    else if (token == "gas")
                                    {
                                        if (p1 == 102 || p2 == 102)
                                            ad = 0x18;
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'e')
                                        {
                                            endlinecount++;
                                            if (reg1 > 20)
                                            {
                                                errormessage(token, "math commands", "there are just 1-20 registers", 0);
                                            }
                                            else
                                            {
                                                program[pc] = 184;
                                                program[pc + 1] = reg1;
                                                program[pc + 2] = 0xFD;
                                                program[pc + 3] = (byte)ad;
                                                pc += 4;
                                            }
                                        }
                                        else
                                        {
                                            errormessage(token, "math commands", "miss enter ", 3);
                                        }
                                    }
                                    else if (token == "laser")
                                    {
                                        if (p1 == 102 || p2 == 102)
                                            ad = 0x17;
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'e')
                                        {
                                            endlinecount++;
                                            if (reg1 > 20)
                                            {
                                                errormessage(token, "math commands", "there are just 1-20 registers", 0);
                                            }
                                            else
                                            {
                                                program[pc] = 184;
                                                program[pc + 1] = reg1;
                                                program[pc + 2] = 0xFD;
                                                program[pc + 3] = (byte)ad;
                                                pc += 4;
                                            }
                                        }
                                        else
                                        {
                                            errormessage(token, "math commands", "miss enter ", 3);
                                        }
                                    }
                                    else if (token == "extra")
                                    {
                                        if (p1 == 102 || p2 == 102)
                                            ad = 0x13;
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'e')
                                        {
                                            endlinecount++;
                                            if (reg1 > 20)
                                            {
                                                errormessage(token, "math commands", "there are just 1-20 registers", 0);
                                            }
                                            else
                                            {
                                                program[pc] = 184;
                                                program[pc + 1] = reg1;
                                                program[pc + 2] = 0xFD;
                                                program[pc + 3] = (byte)ad;
                                                pc += 4;
                                            }
                                        }
                                        else
                                        {
                                            errormessage(token, "math commands", "miss enter ", 3);
                                        }
                                    }
                                    else if (token == "ultrasonic")
                                    {
                                        if (p1 == 51 || p2 == 51)
                                            ad = 0x01;
                                        else if (p1 == 52 || p2 == 52)
                                            ad = 0x02;
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'e')
                                        {
                                            endlinecount++;
                                            if (reg1 > 20)
                                            {
                                                errormessage(token, "math commands", "there are just 1-20 registers", 0);
                                            }
                                            else
                                            {
                                                program[pc] = 205;
                                                program[pc + 1] = reg1;
                                                if (ad == 2)
                                                    program[pc + 2] = 0xFF;
                                                else
                                                    program[pc + 2] = 0;
                                                program[pc + 3] = 0;
                                                pc += 4;
                                            }
                                        }
                                        else
                                        {
                                            errormessage(token, "math commands", "miss enter ", 3);
                                        }
                                    }
                                    else if (token == "4line")
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (token == ".")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'i')
                                            {
                                                nu = getint(token);
                                                if (nu > 4 || nu < 1)
                                                {
                                                    errormessage(token, "math commands", "this parametr should be between 1 and 4 ", 3);
                                                }
                                                else
                                                {
                                                    ad = 0;
                                                    if (nu == 1)
                                                    {
                                                        if (p1 == 42 || p2 == 42)
                                                            ad = 22;
                                                        else if (p1 == 41 || p2 == 41)
                                                            ad = 26;
                                                    }
                                                    else if (nu == 2)
                                                    {
                                                        if (p1 == 42 || p2 == 42)
                                                            ad = 23;
                                                        else if (p1 == 41 || p2 == 41)
                                                            ad = 27;
                                                    }
                                                    else if (nu == 3)
                                                    {
                                                        if (p1 == 42 || p2 == 42)
                                                            ad = 24;
                                                        else if (p1 == 41 || p2 == 41)
                                                            ad = 28;
                                                    }
                                                    else if (nu == 4)
                                                    {
                                                        if (p1 == 42 || p2 == 42)
                                                            ad = 19;
                                                        else if (p1 == 41 || p2 == 41)
                                                            ad = 25;
                                                    }
                                                    token = nexttoken(text, ref inputpc);
                                                    if (tokentype(token) == 'e')
                                                    {
                                                        endlinecount++;
                                                        if (reg1 > 20)
                                                        {
                                                            errormessage(token, "math commands", "there are just 1-20 registers", 0);
                                                        }
                                                        else
                                                        {
                                                            program[pc] = 184;
                                                            program[pc + 1] = reg1;
                                                            program[pc + 2] = 0xFD;
                                                            program[pc + 3] = (byte)ad;
                                                            pc += 4;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        errormessage(token, "math commands", "miss enter ", 4);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                errormessage(token, "math commands", "this parametershiould be a number ", 7);
                                            }
                                        }
                                        else
                                        {
                                            errormessage(token, "math commands", "4line. ", 6);
                                        }
                                    }
                                    else if (token == "far")
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (token == ".")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'i')
                                            {
                                                nu = getint(token);
                                                if (nu > 4 || nu < 1)
                                                {
                                                    errormessage(token, "math commands", "this parameter should be betrween 1 and 4 ", 3);
                                                }
                                                else
                                                {
                                                    ad = 0;
                                                    if (nu == 1)
                                                    {
                                                        if (p1 == 32 || p2 == 32)
                                                            ad = 19;
                                                        else if (p1 == 31 || p2 == 31)
                                                            ad = 25;
                                                    }
                                                    else if (nu == 2)
                                                    {
                                                        if (p1 == 32 || p2 == 32)
                                                            ad = 22;
                                                        else if (p1 == 31 || p2 == 31)
                                                            ad = 26;
                                                    }
                                                    else if (nu == 3)
                                                    {
                                                        if (p1 == 32 || p2 == 32)
                                                            ad = 24;
                                                        else if (p1 == 31 || p2 == 31)
                                                            ad = 28;
                                                    }
                                                    else if (nu == 4)
                                                    {
                                                        if (p1 == 32 || p2 == 32)
                                                            ad = 23;
                                                        else if (p1 == 31 || p2 == 31)
                                                            ad = 27;
                                                    }
                                                    token = nexttoken(text, ref inputpc);
                                                    if (tokentype(token) == 'e')
                                                    {
                                                        endlinecount++;
                                                        if (reg1 > 20)
                                                        {
                                                            errormessage(token, "math commands", "there are just 1-20 registers", 0);
                                                        }
                                                        else
                                                        {
                                                            program[pc] = 184;
                                                            program[pc + 1] = reg1;
                                                            program[pc + 2] = 0xFD;
                                                            program[pc + 3] = (byte)ad;
                                                            pc += 4;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        errormessage(token, "math commands", "miss enter ", 4);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                errormessage(token, "math commands", "this parametershiould be a number ", 7);
                                            }
                                        }
                                        else
                                        {
                                            errormessage(token, "math commands", "far. ", 6);
                                        }
                                    }
                                    else if (token == "fire")
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (token == ".")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'i')
                                            {
                                                nu = getint(token);
                                                if (nu > 4 || nu < 1)
                                                {
                                                    errormessage(token, "math commands", "this parametr should be between 1 and 4 ", 3);
                                                }
                                                else
                                                {
                                                    ad = 0;
                                                    if (nu == 1)
                                                    {
                                                        if (p1 == 72 || p2 == 72)
                                                            ad = 22;
                                                        else if (p1 == 71 || p2 == 71)
                                                            ad = 26;
                                                    }
                                                    else if (nu == 2)
                                                    {
                                                        if (p1 == 72 || p2 == 72)
                                                            ad = 19;
                                                        else if (p1 == 71 || p2 == 71)
                                                            ad = 25;
                                                    }
                                                    else if (nu == 3)
                                                    {
                                                        if (p1 == 72 || p2 == 72)
                                                            ad = 24;
                                                        else if (p1 == 71 || p2 == 71)
                                                            ad = 28;
                                                    }
                                                    else if (nu == 4)
                                                    {
                                                        if (p1 == 72 || p2 == 72)
                                                            ad = 23;
                                                        else if (p1 == 71 || p2 == 71)
                                                            ad = 27;
                                                    }
                                                    token = nexttoken(text, ref inputpc);
                                                    if (tokentype(token) == 'e')
                                                    {
                                                        endlinecount++;
                                                        if (reg1 > 20)
                                                        {
                                                            errormessage(token, "math commands", "there are just 1-20 registers", 0);
                                                        }
                                                        else
                                                        {
                                                            program[pc] = 184;
                                                            program[pc + 1] = reg1;
                                                            program[pc + 2] = 0xFD;
                                                            program[pc + 3] = (byte)ad;
                                                            pc += 4;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        errormessage(token, "math commands", "miss enter ", 4);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                errormessage(token, "math commands", "this parametershiould be a number ", 7);
                                            }
                                        }
                                        else
                                        {
                                            errormessage(token, "math commands", "fire. ", 6);
                                        }
                                    }
                                    else if (token == "2servo")
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (token == ".")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'i')
                                            {
                                                nu = getint(token);
                                                if (nu > 2 || nu < 1)
                                                {
                                                    errormessage(token, "math commands", "this parameter should be between 1 and 2 ", 3);
                                                }
                                                else
                                                {
                                                    ad = 0;
                                                    if (nu == 1)
                                                    {
                                                        if (p1 == 92)
                                                            ad = 22;
                                                        else if (p2 == 92)
                                                            ad = 22;
                                                        else if (p1 == 91)
                                                            ad = 26;
                                                        else if (p2 == 91)
                                                            ad = 26;
                                                    }
                                                    else if (nu == 2)
                                                    {
                                                        if (p1 == 92)
                                                            ad = 24;
                                                        else if (p2 == 92)
                                                            ad = 24;
                                                        else if (p1 == 91)
                                                            ad = 28;
                                                        else if (p2 == 91)
                                                            ad = 28;
                                                    }
                                                    token = nexttoken(text, ref inputpc);
                                                    if (tokentype(token) == 'e')
                                                    {
                                                        endlinecount++;
                                                        if (reg1 > 20)
                                                        {
                                                            errormessage(token, "math commands", "there are just 1-20 registers", 0);
                                                        }
                                                        else
                                                        {
                                                            program[pc] = 184;
                                                            program[pc + 1] = reg1;
                                                            program[pc + 2] = 0xFD;
                                                            program[pc + 3] = (byte)ad;
                                                            pc += 4;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        errormessage(token, "math commands", "miss enter ", 4);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                errormessage(token, "math commands", "this parametershiould be a number ", 7);
                                            }
                                        }
                                        else
                                        {
                                            errormessage(token, "math commands", "2servo. ", 6);
                                        }
                                    }

                                    else
                                    {
                                        errormessage(token, "math commands", "unknown command ", 2);
                                    }
                                }
                                else if (tokentype(token) == 'p')
                                {
                                    byte port = (byte)getint(token);
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'e')
                                    {
                                        endlinecount++;
                                        if (reg1 > 20)
                                        {
                                            errormessage(token, "math commands", "there are just 1-20 registers", 0);
                                        }
                                        else
                                        {
                                            program[pc] = 177;
                                            program[pc + 1] = port;
                                            program[pc + 2] = reg1;
                                            program[pc + 3] = 0;
                                            pc += 4;
                                        }
                                    }
                                    else if (token == ".")
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'i')
                                        {
                                            byte num2 = (byte)getint(token);
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'e')
                                            {
                                                endlinecount++;
                                                if (num2 > 9 && port == getint("pin"))
                                                {
                                                    errormessage(token, "math commands", "there are just 0-9 pin s", 3);
                                                }
                                                else if (reg1 > 20)
                                                {
                                                    errormessage(token, "math commands", "there are just 1-20 registers", 0);
                                                }
                                                else
                                                {
                                                    program[pc] = 177;
                                                    program[pc + 1] = (byte)(port + num2 + 1);
                                                    program[pc + 2] = reg1;
                                                    program[pc + 3] = 0;
                                                    pc += 4;
                                                }
                                            }
                                            else
                                            {
                                                errormessage(token, "math commands", "miss Enter", 3);
                                            }
                                        }
                                        else
                                        {
                                            errormessage(token, "math commands", "reg.number", 2);
                                        }
                                    }
                                    else
                                    {
                                        errormessage(token, "math commands", "reg.number", 2);
                                    }
                                }
                                else
                                {
                                    errormessage(token, "math commands", "this parametr should be a number or register or port", 2);
                                }
                            }
                            else if (token == "++")
                            {
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'e')
                                {
                                    endlinecount++;
                                    if (reg1 > 20)
                                    {
                                        errormessage(token, "math commands", "there are just 1-20 registers", 0);
                                    }
                                    else
                                    {
                                        program[pc] = 194;
                                        program[pc + 1] = 194;
                                        program[pc + 2] = reg1;
                                        program[pc + 3] = reg1;
                                        pc += 4;
                                    }
                                }
                                else
                                {
                                    errormessage(token, "math commands", "miss Enter", 3);
                                }
                            }
                            else if (token == "--")
                            {
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'e')
                                {
                                    endlinecount++;
                                    if (reg1 > 20)
                                    {
                                        errormessage(token, "math commands", "there are just 1-20 registers", 0);
                                    }
                                    else
                                    {
                                        program[pc] = 0xC8;
                                        program[pc + 1] = 0xC8;
                                        program[pc + 2] = reg1;
                                        program[pc + 3] = reg1;
                                        pc += 4;
                                    }
                                }
                                else
                                {
                                    errormessage(token, "math commands", "miss Enter", 3);
                                }
                            }
                            else
                            {
                                errormessage(token, "math commands", " = or ++ or --", 2);
                            }
                        }
                        else
                        {
                            errormessage(token, "math commands", "reg.number", 0);
                        }
                    }
                    else
                    {
                        errormessage(token, "math commands", "reg.number", 0);
                    }
                    //labels
                }
                else if (ttype == 'u')
                {
                    token = nexttoken(text, ref inputpc);
                    if (token == ":")
                    {
                        token = nexttoken(text, ref inputpc);
                        if (tokentype(token) == 'e')
                        {
                            endlinecount++;
                        }
                        else
                        {
                            errormessage(token, "Label", "miss Enter", 2);
                        }
                    }
                    else
                    {
                        errormessage(token, "Label", "miss \":\"", 1);
                    }
                }
                else if (ttype == 'e')
                    endlinecount++;
            }
            #region errormessage
            if (error == 0)
            {
                if (level == 0 && for_level == 0)
                {
                    return true;
                }
                else
                {
                    if (level != 0)
                        token = "if-else-endif";
                    if (for_level != 0)
                        token = "for-next";
                    errormessage("stack", token, "miss match " + token + " s", 0);
                    return false;
                }
            }
            else
                return false;
            #endregion

        }
    }
}
