using System.Linq;
using System.Windows;

namespace Bralevan
{
    /// <summary>
    /// Program editor opened by OK on the module screen. The program is compiled for the modules
    /// chosen there.
    /// </summary>
    public partial class Window1 : Window
    {
        /// <summary>
        /// Connection codes from MainWindow; the compiler picks ports and channels from them.
        /// </summary>
        int p1 = 0, p2 = 0;

        public Window1(string chip1, string chip2, int p1, int p2, string COM)
        {
            InitializeComponent();
            this.p1 = p1;
            this.p2 = p2;
            Title = "Modules: " + chip1 + " " + chip2;
        }

        private void compile_btn_Click(object sender, RoutedEventArgs e)
        {
            // The TextBox ends lines with "\r\n", but the compiler ends a line only at '\r' and
            // would read the '\n' as part of the next word, so '\n' is removed.
            BralevanCompilerCore core = new BralevanCompilerCore(program_txt.Text.Replace("\n", ""), p1, p2);
            if (core.Compile())
                result_txt.Text = string.Format("lines:{0}  size:{1} bytes\r\n", core.LineCount, core.PC) + string.Join(" ", core.BinaryProgram.Take(core.PC));
            else result_txt.Text = core.ErrorMessage;
        }

        /// <summary>
        /// Returns to the module screen with the current selection restored, so it can be edited.
        /// </summary>
        private void back_btn_Click(object sender, RoutedEventArgs e)
        {
            MainWindow win = new MainWindow(p1, p2);
            this.Close();
            win.Show();
        }
    }
}
