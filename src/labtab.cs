namespace Bralevan
{
    /// <summary>
    /// One entry of the compiler's label table: the label's name and its address in the program.
    /// A struct, so the table array can be filled in place without creating entries.
    /// </summary>
    struct labtab
    {
        public string s;
        public int addres;
    }
}
