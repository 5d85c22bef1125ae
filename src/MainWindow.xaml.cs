/*
 * Lets the user assign up to two modules to two sockets and then opens Window1 with that choice.
 * All handlers share the choice through fields. A module button stores a pending module in
 * select_chip and enables the socket buttons for sockets not yet taken. A socket button shows that
 * module's overlay on its socket and fills the first or second slot (chip name, overlay name,
 * numeric code), depending on how many slots are already filled. The back button undoes the most
 * recently filled slot, and OK is enabled only when both slots are filled. The two-argument
 * constructor rebuilds a selection from codes in the same scheme the socket buttons write to p1
 * and p2.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using System.Runtime.InteropServices;

namespace Bralevan
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Win32 system-command identifier for Close. Window_Loaded passes it to DeleteMenu with
        /// flags 0, which selects the menu item by this command ID rather than by its position.
        /// </summary>
        private const uint SC_CLOSE = 0xF060;

        /// <summary>
        /// Win32 call that returns the window's system menu handle. With revert false it returns
        /// the menu the window is actually using, so a deletion shows up in its title bar.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr GetSystemMenu(IntPtr hwnd, bool revert);
        /// <summary>
        /// Win32 call that removes one item from a menu; only Window_Loaded uses it here.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool DeleteMenu(IntPtr hMenu, uint position, uint flags);

        /// <summary>
        /// Number of socket slots filled, kept between 0 and 2. A single module adds 1, line8 adds
        /// 2 at once, and the back button subtracts the same amounts. It decides which slot a new
        /// module fills, whether OK is enabled and which slot back undoes.
        /// </summary>
        private int line_count = 0;
        /// <summary>
        /// Module chosen by the last module button and waiting for a socket button. The socket
        /// handlers switch on it, and its values do not always match the overlay names: "magnet" is
        /// placed as line2 and "ultrasonic" as optic4.
        /// </summary>
        string select_chip = "";
        /// <summary>
        /// Name of the overlay shown for the first slot, such as "line4_p2". back_btn_Click
        /// switches on it when exactly one slot is filled. An empty value means the slot is free,
        /// which is what the constructor tests.
        /// </summary>
        string lastline1 = "";
        /// <summary>
        /// Overlay name for the second slot. For line8 it holds "line8_p2" while lastline1 holds
        /// "line8_p1".
        /// </summary>
        string lastline2 = "";
        /// <summary>
        /// Module names of the first and second slots; ok_btn_Click passes them as Window1's first
        /// two arguments.
        /// </summary>
        string chip1 = "";
        string chip2 = "";
        /// <summary>
        /// Handed to Window1 as its last argument by ok_btn_Click.
        /// </summary>
        string COM = "";
        /// <summary>
        /// Numeric codes of the two slots: module number times ten, plus 1 for socket 2 or 2 for
        /// socket 1. For example, far4 on socket 1 is 32 and servo on socket 2 is 91. line8 uses 81
        /// and 82 together, and 0 marks an empty slot.
        /// </summary>
        int p1 = 0, p2 = 0;
        /// <summary>
        /// True while socket 2 (or, below, socket 1) is occupied. Module buttons enable a socket
        /// button only while its flag is false, so a taken socket cannot be chosen again until back
        /// clears the flag.
        /// </summary>
        bool port2_select = false;
        bool port1_select = false;

        /// <summary>
        /// Starts with nothing chosen: both slots empty, count 0 and every field at the default
        /// shown above.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Restores a selection from two codes in the p1/p2 scheme. A value of 0, or any value with
        /// no case, leaves that slot untouched. pi1 is handled before pi2, so pi1 fills the first
        /// slot and pi2 the second whenever pi1 matched. Example: pi1 = 42, pi2 = 91 puts line4 on
        /// socket 1 in slot 1 and servo on socket 2 in slot 2, giving a count of 2.
        /// </summary>
        public MainWindow(int pi1=0,int pi2=0)
        {
            InitializeComponent();
            // Codes are kept as given, even when no case matches them, and ok_btn_Click later
            // passes them to Window1 unchanged.
            p1 = pi1; p2 = pi2;
            // lastline1 is still empty when this switch runs, so every case here fills the first
            // slot. The else branches only take effect when the same pattern runs for pi2.
            switch (pi1)
            {
                // A code ending in 1 means socket 2: show the module's _p2 overlay and mark socket
                // 2 as used. Code 11 places clap there, which is the only socket clap accepts.
                case 11:
                    clap_p2.Visibility = Visibility.Visible;
                    if (lastline1 == "") { chip1 = "clap"; lastline1 = "clap_p2"; }
                    else { chip2 = "clap"; lastline2 = "clap_p2"; }
                    line_count++;
                    port2_select = true;
                    break;
                // Trace for 21: line2_p2 becomes visible, chip1 becomes "line2", lastline1 becomes
                // "line2_p2", the count goes to 1 and socket 2 is taken.
                case 21://line2
                    line2_p2.Visibility = Visibility.Visible;
                    if (lastline1 == "") { chip1 = "line2"; lastline1 = "line2_p2"; }
                    else { chip2 = "line2"; lastline2 = "line2_p2"; }
                    line_count++;
                    port2_select = true;
                    break;
                // A code ending in 2 places the module on socket 1 through its _p1 overlay and
                // sets port1_select instead of port2_select.
                case 22://line2
                    line2_p1.Visibility = Visibility.Visible;
                    if (lastline1 == "") { chip1 = "line2"; lastline1 = "line2_p1"; }
                    else { chip2 = "line2"; lastline2 = "line2_p1"; }
                    line_count++;
                    port1_select = true;
                    break;
                case 31:
                    far4_p2.Visibility = Visibility.Visible;
                    if (lastline1 == "") { chip1 = "far4"; lastline1 = "far4_p2"; }
                    else { chip2 = "far4"; lastline2 = "far4_p2"; }
                    line_count++;
                    port2_select = true;
                    break;
                case 32:
                    far4_p1.Visibility = Visibility.Visible;
                    if (lastline1 == "") { chip1 = "far4"; lastline1 = "far4_p1"; }
                    else { chip2 = "far4"; lastline2 = "far4_p1"; }
                    line_count++;
                    port1_select = true;
                    break;
                case 41://line4
                    line4_p2.Visibility = Visibility.Visible;
                    if (lastline1 == "") { lastline1 = "line4_p2"; chip1 = "line4"; }
                    else { lastline2 = "line4_p2"; chip2 = "line4"; }
                    line_count++;
                    port2_select = true;
                    break;
                case 42: //line4
                    line4_p1.Visibility = Visibility.Visible;
                    if (lastline1 == "") { lastline1 = "line4_p1"; chip1 = "line4"; }
                    else { lastline2 = "line4_p1"; chip2 = "line4"; }
                    line_count++;
                    port1_select = true;
                    break;
                case 51:
                    optic4_p2.Visibility = Visibility.Visible;
                    if (lastline1 == "") { chip1 = "optic4"; lastline1 = "optic4_p2"; }
                    else { chip2 = "optic4"; lastline2 = "optic4_p2"; }
                    line_count++;
                    port2_select = true;
                    break;
                case 52:
                    optic4_p1.Visibility = Visibility.Visible;
                    if (lastline1 == "") { chip1 = "optic4"; lastline1 = "optic4_p1"; }
                    else { chip2 = "optic4"; lastline2 = "optic4_p1"; }
                    line_count++;
                    port1_select = true;
                    break;
                case 61:
                    control_p2.Visibility = Visibility.Visible;
                    if (lastline1 == "") { chip1 = "control"; lastline1 = "control_p2"; }
                    else { chip2 = "control"; lastline2 = "control_p2"; }
                    line_count++;
                    port2_select = true;
                    break;
                case 62:
                    control_p1.Visibility = Visibility.Visible;
                    if (lastline1 == "") { chip1 = "control"; lastline1 = "control_p1"; }
                    else { chip2 = "control"; lastline2 = "control_p1"; }
                    line_count++;
                    port1_select = true;
                    break;
                case 71:
                    fire_p2.Visibility = Visibility.Visible;
                    if (lastline1 == "") { chip1 = "fire"; lastline1 = "fire_p2"; }
                    else { lastline2 = "fire_p2"; chip2 = "fire"; }
                    line_count++;
                    port2_select = true;
                    break;
                case 72:
                    fire_p1.Visibility = Visibility.Visible;
                    if (lastline1 == "") { chip1 = "fire"; lastline1 = "fire_p1"; }
                    else { lastline2 = "fire_p1"; chip2 = "fire"; }
                    line_count++;
                    port1_select = true;
                    break;
                // line8 occupies both sockets. It shows both overlays, sets both flags, adds two
                // to the count and records both overlay names, so the back button can remove it in
                // one step. Only chip1 is set.
                case 81:
                    line8_p2.Visibility = Visibility.Visible;
                    line8_p1.Visibility = Visibility.Visible;
                    chip1 = "line8";
                    line_count++;
                    line_count++;
                    port2_select = true;
                    port1_select = true;
                    // lastline2 gets "line8_p2", the name back_btn_Click matches at a count of 2
                    // to remove both halves together.
                    lastline1 = "line8_p1"; lastline2 = "line8_p2";
                    break;
                case 91:
                    servo_p2.Visibility = Visibility.Visible;
                    if (lastline1 == "") { chip1 = "servo"; lastline1 = "servo_p2"; }
                    else { lastline2 = "servo_p2"; chip2 = "servo"; }
                    line_count++;
                    port2_select = true;
                    break;
                case 92:
                    servo_p1.Visibility = Visibility.Visible;
                    if (lastline1 == "") { chip1 = "servo"; lastline1 = "servo_p1"; }
                    else { lastline2 = "servo_p1"; chip2 = "servo"; }
                    line_count++;
                    port1_select = true;
                    break;
                // auto appears only as a socket 1 code, consistent with port2_btn_Click refusing
                // auto on socket 2.
                case 102:
                    auto_p1.Visibility = Visibility.Visible;
                    if (lastline1 == "") { chip1 = "auto"; lastline1 = "auto_p1"; }
                    else { lastline2 = "auto_p1"; chip2 = "auto"; }
                    line_count++;
                    port1_select = true;
                    break;
            }
            // Second code. If pi1 matched, lastline1 is now set, so each case takes its else
            // branch and fills the second slot; if pi1 was 0, pi2 fills the first slot instead.
            // This switch has no line8 case, so an 82 after 81 changes nothing, because pi1
            // already restored both halves.
            switch (pi2)
            {
                // Same socket-2 handling as for pi1, but usually landing in chip2 and lastline2.
                case 11:
                    clap_p2.Visibility = Visibility.Visible;
                    if (lastline1 == "") { chip1 = "clap"; lastline1 = "clap_p2"; }
                    else { chip2 = "clap"; lastline2 = "clap_p2"; }
                    line_count++;
                    port2_select = true;
                    break;
                case 21://line2
                    line2_p2.Visibility = Visibility.Visible;
                    if (lastline1 == "") { chip1 = "line2"; lastline1 = "line2_p2"; }
                    else { chip2 = "line2"; lastline2 = "line2_p2"; }
                    line_count++;
                    port2_select = true;
                    break;
                case 22://line2
                    line2_p1.Visibility = Visibility.Visible;
                    if (lastline1 == "") { chip1 = "line2"; lastline1 = "line2_p1"; }
                    else { chip2 = "line2"; lastline2 = "line2_p1"; }
                    line_count++;
                    port1_select = true;
                    break;
                case 31:
                    far4_p2.Visibility = Visibility.Visible;
                    if (lastline1 == "") { chip1 = "far4"; lastline1 = "far4_p2"; }
                    else { chip2 = "far4"; lastline2 = "far4_p2"; }
                    line_count++;
                    port2_select = true;
                    break;
                case 32:
                    far4_p1.Visibility = Visibility.Visible;
                    if (lastline1 == "") { chip1 = "far4"; lastline1 = "far4_p1"; }
                    else { chip2 = "far4"; lastline2 = "far4_p1"; }
                    line_count++;
                    port1_select = true;
                    break;
                case 41://line4
                    line4_p2.Visibility = Visibility.Visible;
                    if (lastline1 == "") { lastline1 = "line4_p2"; chip1 = "line4"; }
                    else { lastline2 = "line4_p2"; chip2 = "line4"; }
                    line_count++;
                    port2_select = true;
                    break;
                case 42: //line4
                    line4_p1.Visibility = Visibility.Visible;
                    if (lastline1 == "") { lastline1 = "line4_p1"; chip1 = "line4"; }
                    else { lastline2 = "line4_p1"; chip2 = "line4"; }
                    line_count++;
                    port1_select = true;
                    break;
                case 51:
                    optic4_p2.Visibility = Visibility.Visible;
                    if (lastline1 == "") { chip1 = "optic4"; lastline1 = "optic4_p2"; }
                    else { chip2 = "optic4"; lastline2 = "optic4_p2"; }
                    line_count++;
                    port2_select = true;
                    break;
                case 52:
                    optic4_p1.Visibility = Visibility.Visible;
                    if (lastline1 == "") { chip1 = "optic4"; lastline1 = "optic4_p1"; }
                    else { chip2 = "optic4"; lastline2 = "optic4_p1"; }
                    line_count++;
                    port1_select = true;
                    break;
                case 61:
                    control_p2.Visibility = Visibility.Visible;
                    if (lastline1 == "") { chip1 = "control"; lastline1 = "control_p2"; }
                    else { chip2 = "control"; lastline2 = "control_p2"; }
                    line_count++;
                    port2_select = true;
                    break;
                case 62:
                    control_p1.Visibility = Visibility.Visible;
                    if (lastline1 == "") { chip1 = "control"; lastline1 = "control_p1"; }
                    else { chip2 = "control"; lastline2 = "control_p1"; }
                    line_count++;
                    port1_select = true;
                    break;
                case 71:
                    fire_p2.Visibility = Visibility.Visible;
                    if (lastline1 == "") { chip1 = "fire"; lastline1 = "fire_p2"; }
                    else { lastline2 = "fire_p2"; chip2 = "fire"; }
                    line_count++;
                    port2_select = true;
                    break;
                case 72:
                    fire_p1.Visibility = Visibility.Visible;
                    if (lastline1 == "") { chip1 = "fire"; lastline1 = "fire_p1"; }
                    else { lastline2 = "fire_p1"; chip2 = "fire"; }
                    line_count++;
                    port1_select = true;
                    break;
                // Example: pi1 = 72 and pi2 = 91 give fire on socket 1 in slot 1 and servo on
                // socket 2 in slot 2.
                case 91:
                    servo_p2.Visibility = Visibility.Visible;
                    if (lastline1 == "") { chip1 = "servo"; lastline1 = "servo_p2"; }
                    else { lastline2 = "servo_p2"; chip2 = "servo"; }
                    line_count++;
                    port2_select = true;
                    break;
                case 92:
                    servo_p1.Visibility = Visibility.Visible;
                    if (lastline1 == "") { chip1 = "servo"; lastline1 = "servo_p1"; }
                    else { lastline2 = "servo_p1"; chip2 = "servo"; }
                    line_count++;
                    port1_select = true;
                    break;
                case 102:
                    auto_p1.Visibility = Visibility.Visible;
                    if (lastline1 == "") { chip1 = "auto"; lastline1 = "auto_p1"; }
                    else { lastline2 = "auto_p1"; chip2 = "auto"; }
                    line_count++;
                    port1_select = true;
                    break;
            }
            // Back is enabled once anything has been restored. ok_btn is not changed here; only
            // the socket handlers enable it.
            if(line_count>0) back_btn.IsEnabled = true;
        }

        /// <summary>
        /// 准备好窗体的消息响应函数
        /// </summary>
        /// <param name="sender">这个参数忽略</param>
        /// <param name="e">这个参数忽略</param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //获取标题栏的句柄
            WindowInteropHelper wih = new WindowInteropHelper(this);
            // WindowInteropHelper supplies this window's Win32 handle, which exists by the time
            // the Loaded event fires; that is why the menu is edited here and not in the
            // constructor.
            IntPtr hMenu = GetSystemMenu(wih.Handle, false);
            //删除右上角关闭按钮
            DeleteMenu(hMenu, SC_CLOSE, 0);
        }

        /// <summary>
        /// Builds Window1 from the two chips, the two codes and COM, closes this window, then shows
        /// Window1 modally. The arguments are read before Close, so closing cannot change what
        /// Window1 receives.
        /// </summary>
        private void ok_btn_Click(object sender, RoutedEventArgs e)
        {
            // The codes passed here follow the p1/p2 scheme described at the fields, e.g. 41 and
            // 72 for line4 on socket 2 and fire on socket 1.
            Window1 win1 = new Window1(chip1,chip2,p1,p2,COM);
            this.Close();
            win1.ShowDialog();
        }

        /// <summary>
        /// Places the pending module on socket 2. Each case first checks that the same module's
        /// socket 1 overlay is hidden, so one module cannot sit on both sockets. After a successful
        /// placement the incremented count tells which slot was filled: 1 means the first slot (p1,
        /// chip1, lastline1), 2 means the second.
        /// </summary>
        private void port2_btn_Click(object sender, RoutedEventArgs e)
        {
            // With both slots full nothing more can be added; the error is shown and both socket
            // buttons are still disabled below.
            if (line_count < 2)
            {
                // select_chip is set only by the module buttons, and only those buttons enable
                // this one, so it normally holds one of these cases.
                switch (select_chip)
                {
                    case "line8":
                        // line8 needs both sockets, so it is allowed only when no slot is filled.
                        // It then writes 81 and 82 and fills both slots at once.
                        if (line_count < 1)
                        {
                            line8_p2.Visibility = Visibility.Visible;
                            line8_p1.Visibility = Visibility.Visible;
                            lastline1 = "line8_p1"; lastline2 = "line8_p2";
                            port2_select = true; port1_select = true;
                            p1 = 81; p2 = 82; chip1 = "line8";
                            line_count++; line_count++;
                        }
                        else { MessageBox.Show("You can't choose this module", "Error", MessageBoxButton.OK, MessageBoxImage.Error); }
                        break;
                    case "line4":
                        // The comparison is with Hidden, the same value back_btn_Click sets, so a
                        // module removed by back can be placed again on either socket.
                        if (line4_p1.Visibility == Visibility.Hidden)
                        {
                            line4_p2.Visibility = Visibility.Visible;
                            port2_select = true;
                            line_count++;
                            // The count has already been incremented, so 1 means this was the
                            // first pick. Example: line4 with a count of 0 gives count 1, p1 = 41
                            // and chip1 "line4"; picked after another module it gives count 2 and
                            // p2 = 41.
                            if (line_count == 1) { lastline1 = "line4_p2"; p1 = 41; chip1 = "line4"; }
                            else { lastline2 = "line4_p2"; p2 = 41; chip2 = "line4"; }
                        }
                        else { MessageBox.Show("You can't choose this module again", "Error", MessageBoxButton.OK, MessageBoxImage.Error); }
                        break;
                    // The "magnet" choice uses the line2 overlays, chip name "line2" and code 21.
                    case "magnet":
                        if (line2_p1.Visibility == Visibility.Hidden)
                        {
                            line2_p2.Visibility = Visibility.Visible;
                            port2_select = true;
                            line_count++;
                            if (line_count == 1) { lastline1 = "line2_p2"; p1 = 21; chip1 = "line2"; }
                            else { lastline2 = "line2_p2"; p2 = 21; chip2 = "line2"; }
                        }
                        else { MessageBox.Show("You can't choose this module again", "Error", MessageBoxButton.OK, MessageBoxImage.Error); }
                        break;
                    // The "ultrasonic" choice uses the optic4 overlays, chip name "optic4" and
                    // code 51.
                    case "ultrasonic":
                        if (optic4_p1.Visibility == Visibility.Hidden)
                        {
                            optic4_p2.Visibility = Visibility.Visible;
                            port2_select = true;
                            line_count++;
                            if (line_count == 1) { lastline1 = "optic4_p2"; p1 = 51; chip1 = "optic4"; }
                            else { lastline2 = "optic4_p2"; p2 = 51; chip2 = "optic4"; }
                        }
                        else { MessageBox.Show("You can't choose this module again", "Error", MessageBoxButton.OK, MessageBoxImage.Error); }
                        break;
                    // clap is placed with code 11. port1_btn_Click refuses clap, so socket 2 is
                    // the only socket it can take.
                    case "clap":
                        if (clap_p1.Visibility == Visibility.Hidden)
                        {
                            clap_p2.Visibility = Visibility.Visible;
                            port2_select = true;
                            line_count++;
                            if (line_count == 1) { lastline1 = "clap_p2"; p1 = 11; chip1 = "clap"; }
                            else { lastline2 = "clap_p2"; p2 = 11; chip2 = "clap"; }
                        }
                        else { MessageBox.Show("You can't choose this module again", "Error", MessageBoxButton.OK, MessageBoxImage.Error); }
                        break;
                    // far4 gets code 31 here and 32 on socket 1; the check keeps it off this
                    // socket while its socket 1 overlay is shown.
                    case "far4":
                        if (far4_p1.Visibility == Visibility.Hidden)
                        {
                            far4_p2.Visibility = Visibility.Visible;
                            port2_select = true;
                            line_count++;
                            if (line_count == 1) { lastline1 = "far4_p2"; p1 = 31; chip1 = "far4"; }
                            else { lastline2 = "far4_p2"; p2 = 31; chip2 = "far4"; }
                        }
                        else { MessageBox.Show("You can't choose this module again", "Error", MessageBoxButton.OK, MessageBoxImage.Error); }
                        break;
                    case "control":
                        if (control_p1.Visibility == Visibility.Hidden)
                        {
                            control_p2.Visibility = Visibility.Visible;
                            port2_select = true;
                            line_count++;
                            if (line_count == 1) { lastline1 = "control_p2"; p1 = 61; chip1 = "control"; }
                            else { lastline2 = "control_p2"; p2 = 61;chip2 = "control"; }
                        }
                        else { MessageBox.Show("You can't choose this module again", "Error", MessageBoxButton.OK, MessageBoxImage.Error); }
                        break;
                    case "fire":
                        if (fire_p1.Visibility == Visibility.Hidden)
                        {
                            fire_p2.Visibility = Visibility.Visible;
                            port2_select = true;
                            line_count++;
                            if (line_count == 1) { lastline1 = "fire_p2"; p1 = 71; chip1 = "fire"; }
                            else { lastline2 = "fire_p2"; p2 = 71; chip2 = "fire"; }
                        }
                        else { MessageBox.Show("You can't choose this module again", "Error", MessageBoxButton.OK, MessageBoxImage.Error); }
                        break;
                    // servo follows the same rule, with code 91 on socket 2.
                    case "servo":
                        if (servo_p1.Visibility == Visibility.Hidden)
                        {
                            servo_p2.Visibility = Visibility.Visible;
                            port2_select = true;
                            line_count++;
                            if (line_count == 1) { lastline1 = "servo_p2"; p1 = 91; chip1 = "servo"; }
                            else { lastline2 = "servo_p2"; p2 = 91; chip2 = "servo"; }
                        }
                        else { MessageBox.Show("You can't choose this module again", "Error", MessageBoxButton.OK, MessageBoxImage.Error); }
                        break;
                    // auto is accepted only on socket 1, so this case changes no state and only
                    // shows the message.
                    case "auto":
                        MessageBox.Show("You can't connect this module to socket 2,you should connect it to socket 1", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                        break;
                }
                // Back is enabled whenever there was room, even if the case refused the module.
                // With nothing placed, back_btn_Click finds no slot to undo and disables itself
                // again.
                back_btn.IsEnabled = true;
            }
            else MessageBox.Show("you can't assign more module to Socket", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            // Both socket buttons are disabled after every click, whether or not a module was
            // placed. Each placement therefore needs a new module-button click, which re-enables
            // only sockets whose flag is still false.
            port1_btn.IsEnabled = false;
            port2_btn.IsEnabled = false;
            // OK becomes usable only with two filled slots; back_btn_Click disables it again once
            // the count drops.
            if (line_count == 2) ok_btn.IsEnabled = true;
        }

        /// <summary>
        /// Mirror of port2_btn_Click for socket 1. Codes end in 2 (fire becomes 72), the duplicate
        /// check looks at the module's socket 2 overlay, clap is refused here and auto is allowed.
        /// </summary>
        private void port1_btn_Click(object sender, RoutedEventArgs e)
        {
            if (line_count < 2)
            {
                switch (select_chip)
                {
                    // Same line8 handling as on socket 2: both sockets and codes 81 and 82,
                    // whichever socket button was pressed.
                    case "line8":
                        if (line_count < 1)
                        {
                            line8_p2.Visibility = Visibility.Visible;
                            line8_p1.Visibility = Visibility.Visible;
                            lastline1 = "line8_p1"; lastline2 = "line8_p2";
                            p1 = 81; p2 = 82; chip1 = "line8";
                            port2_select = true; port1_select = true;
                            line_count++; line_count++;
                        }
                        else { MessageBox.Show("You can't choose this module", "Error", MessageBoxButton.OK, MessageBoxImage.Error); }
                        break;
                    case "line4":
                        if (line4_p2.Visibility == Visibility.Hidden)
                        {
                            line4_p1.Visibility = Visibility.Visible;
                            port1_select = true;
                            line_count++;
                            // Trace: with control already on socket 2 in slot 1, choosing line4
                            // here gives count 2, lastline2 "line4_p1", p2 = 42 and chip2 "line4".
                            if (line_count == 1) { lastline1 = "line4_p1"; p1 = 42; chip1 = "line4"; }
                            else { lastline2 = "line4_p1"; p2 = 42; chip2 = "line4"; }
                        }
                        else { MessageBox.Show("You can't choose this module again", "Error", MessageBoxButton.OK, MessageBoxImage.Error); }
                        break;
                    // "magnet" maps to line2_p1 and code 22 on this socket.
                    case "magnet":
                        if (line2_p2.Visibility == Visibility.Hidden)
                        {
                            line2_p1.Visibility = Visibility.Visible;
                            port1_select = true;
                            line_count++;
                            if (line_count == 1) { lastline1 = "line2_p1"; p1 = 22; chip1 = "line2"; }
                            else { lastline2 = "line2_p1"; p2 = 22; chip2 = "line2"; }
                        }
                        else { MessageBox.Show("You can't choose this module again", "Error", MessageBoxButton.OK, MessageBoxImage.Error); }
                        break;
                    // "ultrasonic" maps to optic4_p1 and code 52.
                    case "ultrasonic":
                        if (optic4_p2.Visibility == Visibility.Hidden)
                        {
                            optic4_p1.Visibility = Visibility.Visible;
                            port1_select = true;
                            line_count++;
                            if (line_count == 1) { lastline1 = "optic4_p1"; p1 = 52; chip1 = "optic4"; }
                            else { lastline2 = "optic4_p1"; p2 = 52; chip2 = "optic4"; }
                        }
                        else { MessageBox.Show("You can't choose this module again", "Error", MessageBoxButton.OK, MessageBoxImage.Error); }
                        break;
                    // clap has no socket 1 placement; the message points to socket 2 and no state
                    // changes.
                    case "clap":
                        MessageBox.Show("You can't connect this module to Socket1,you should connect it to Socket2", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                        break;
                    case "far4":
                        if (far4_p2.Visibility == Visibility.Hidden)
                        {
                            far4_p1.Visibility = Visibility.Visible;
                            port1_select = true;
                            line_count++;
                            if (line_count == 1) { lastline1 = "far4_p1"; p1 = 32; chip1 = "far4"; }
                            else { lastline2 = "far4_p1"; p2 = 32; chip2 = "far4"; }
                        }
                        else { MessageBox.Show("You can't choose this module again", "Error", MessageBoxButton.OK, MessageBoxImage.Error); }
                        break;
                    case "control":
                        if (control_p2.Visibility == Visibility.Hidden)
                        {
                            control_p1.Visibility = Visibility.Visible;
                            port1_select = true;
                            line_count++;
                            if (line_count == 1) { lastline1 = "control_p1"; p1 = 62; chip1 = "control"; }
                            else { lastline2 = "control_p1"; p2 = 62; chip2 = "control"; }
                        }
                        else { MessageBox.Show("You can't choose this module again", "Error", MessageBoxButton.OK, MessageBoxImage.Error); }
                        break;
                    case "fire":
                        if (fire_p2.Visibility == Visibility.Hidden)
                        {
                            fire_p1.Visibility = Visibility.Visible;
                            port1_select = true;
                            line_count++;
                            if (line_count == 1) { lastline1 = "fire_p1"; p1 = 72; chip1 = "fire"; }
                            else { lastline2 = "fire_p1"; p2 = 72; chip2 = "fire"; }
                        }
                        else { MessageBox.Show("You can't choose this module again", "Error", MessageBoxButton.OK, MessageBoxImage.Error); }
                        break;
                    case "servo":
                        if (servo_p2.Visibility == Visibility.Hidden)
                        {
                            servo_p1.Visibility = Visibility.Visible;
                            port1_select = true;
                            line_count++;
                            if (line_count == 1) { lastline1 = "servo_p1"; p1 = 92; chip1 = "servo"; }
                            else { lastline2 = "servo_p1"; p2 = 92; chip2 = "servo"; }
                        }
                        else { MessageBox.Show("You can't choose this module again", "Error", MessageBoxButton.OK, MessageBoxImage.Error); }
                        break;
                    // auto is accepted only on this socket, with code 102, the only code above 99
                    // in this scheme.
                    case "auto":
                        if (auto_p2.Visibility == Visibility.Hidden)
                        {
                            auto_p1.Visibility = Visibility.Visible;
                            port1_select = true;
                            line_count++;
                            if (line_count == 1) { lastline1 = "auto_p1"; p1 = 102; chip1 = "auto"; }
                            else { lastline2 = "auto_p1"; p2 = 102; chip2 = "auto"; }
                        }
                        else { MessageBox.Show("You can't choose this module again", "Error", MessageBoxButton.OK, MessageBoxImage.Error); }
                        break;
                }
                // As in port2_btn_Click, back is enabled whenever there was room, whether or not a
                // module was placed.
                back_btn.IsEnabled = true;
            }
            else MessageBox.Show("you can't assign more module to Socket", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            // Both socket buttons are disabled again, so the next placement starts with a
            // module-button click.
            port1_btn.IsEnabled = false;
            port2_btn.IsEnabled = false;
            if (line_count == 2) ok_btn.IsEnabled = true;
        }

        /// <summary>
        /// A module button only records a pending choice; nothing is placed until a socket button
        /// is pressed. Sockets already taken keep their buttons disabled, so with both taken
        /// neither one is enabled.
        /// </summary>
        private void line8_btn_Click(object sender, RoutedEventArgs e)
        {
            select_chip = "line8";
            if (!port1_select) port1_btn.IsEnabled = true;
            if (!port2_select) port2_btn.IsEnabled = true;
        }

        /// <summary>
        /// Pending line4; it can go to either socket, with code 41 or 42.
        /// </summary>
        private void line4_btn_Click(object sender, RoutedEventArgs e)
        {
            select_chip = "line4";
            if (!port1_select) port1_btn.IsEnabled = true;
            if (!port2_select) port2_btn.IsEnabled = true;
        }

        /// <summary>
        /// The button for line2 records "magnet", which the socket handlers turn back into line2
        /// overlays and codes.
        /// </summary>
        private void line2_btn_Click(object sender, RoutedEventArgs e)
        {
            select_chip = "magnet";
            if (!port1_select) port1_btn.IsEnabled = true;
            if (!port2_select) port2_btn.IsEnabled = true;
        }

        /// <summary>
        /// Records "ultrasonic", which the socket handlers place as optic4.
        /// </summary>
        private void optic4_btn_Click(object sender, RoutedEventArgs e)
        {
            select_chip = "ultrasonic";
            if (!port1_select) port1_btn.IsEnabled = true;
            if (!port2_select) port2_btn.IsEnabled = true;
        }

        /// <summary>
        /// Pending clap; only the socket 2 handler accepts it.
        /// </summary>
        private void clap_btn_Click(object sender, RoutedEventArgs e)
        {
            select_chip = "clap";
            if (!port1_select) port1_btn.IsEnabled = true;
            if (!port2_select) port2_btn.IsEnabled = true;
        }

        private void far4_btn_Click(object sender, RoutedEventArgs e)
        {
            select_chip = "far4";
            if (!port1_select) port1_btn.IsEnabled = true;
            if (!port2_select) port2_btn.IsEnabled = true;
        }

        private void control_btn_Click(object sender, RoutedEventArgs e)
        {
            select_chip = "control";
            if (!port1_select) port1_btn.IsEnabled = true;
            if (!port2_select) port2_btn.IsEnabled = true;
        }

        private void fire_btn_Click(object sender, RoutedEventArgs e)
        {
            select_chip = "fire";
            if (!port1_select) port1_btn.IsEnabled = true;
            if (!port2_select) port2_btn.IsEnabled = true;
        }

        /// <summary>
        /// Undoes the most recently filled slot. With one slot filled it hides lastline1's overlay
        /// and clears slot 1; with two filled it clears slot 2 through lastline2, so slots come off
        /// in reverse order of filling. The matching socket flag is cleared, but the socket buttons
        /// are not re-enabled; the next module-button click does that.
        /// </summary>
        private void back_btn_Click(object sender, RoutedEventArgs e)
        {
            //back detail

            if (line_count == 1)//only one line
            {
                // There is no line8 case here: line8 always raises the count to 2 and is removed
                // in one step, so a count of 1 never refers to line8.
                switch (lastline1)
                {
                    // Example: with only line4 on socket 2 chosen, back hides line4_p2, frees
                    // socket 2, resets p1 to 0, empties chip1 and lastline1, and the count goes to
                    // 0.
                    case "line4_p2":
                        line4_p2.Visibility = Visibility.Hidden;
                        port2_select = false;
                        p1 = 0;
                        line_count--;
                        lastline1 = ""; chip1 = "";
                        break;
                    case "line4_p1":
                        line4_p1.Visibility = Visibility.Hidden;
                        port1_select = false;
                        p1 = 0;
                        lastline1 = ""; chip1 = "";
                        line_count--;
                        break;
                    case "line2_p2":
                        line2_p2.Visibility = Visibility.Hidden;
                        port2_select = false;
                        p1 = 0;
                        lastline1 = ""; chip1 = "";
                        line_count--;
                        break;
                    case "line2_p1":
                        line2_p1.Visibility = Visibility.Hidden;
                        port1_select = false;
                        p1 = 0;
                        lastline1 = ""; chip1 = "";
                        line_count--;
                        break;
                    case "optic4_p2":
                        optic4_p2.Visibility = Visibility.Hidden;
                        port2_select = false;
                        p1 = 0;
                        lastline1 = ""; chip1 = "";
                        line_count--;
                        break;
                    case "optic4_p1":
                        optic4_p1.Visibility = Visibility.Hidden;
                        port1_select = false;
                        p1 = 0;
                        lastline1 = ""; chip1 = "";
                        line_count--;
                        break;
                    case "clap_p2":
                        clap_p2.Visibility = Visibility.Hidden;
                        port2_select = false;
                        p1 = 0;
                        lastline1 = ""; chip1 = "";
                        line_count--;
                        break;
                    case "clap_p1":
                        clap_p1.Visibility = Visibility.Hidden;
                        port1_select = false;
                        p1 = 0;
                        lastline1 = ""; chip1 = "";
                        line_count--;
                        break;
                    case "control_p2":
                        control_p2.Visibility = Visibility.Hidden;
                        port2_select = false;
                        p1 = 0;
                        lastline1 = ""; chip1 = "";
                        line_count--;
                        break;
                    case "control_p1":
                        control_p1.Visibility = Visibility.Hidden;
                        port1_select = false;
                        p1 = 0;
                        lastline1 = ""; chip1 = "";
                        line_count--;
                        break;
                    case "far4_p2":
                        far4_p2.Visibility = Visibility.Hidden;
                        port2_select = false;
                        p1 = 0;
                        lastline1 = ""; chip1 = "";
                        line_count--;
                        break;
                    case "far4_p1":
                        far4_p1.Visibility = Visibility.Hidden;
                        port1_select = false;
                        p1 = 0;
                        lastline1 = ""; chip1 = "";
                        line_count--;
                        break;
                    case "fire_p2":
                        fire_p2.Visibility = Visibility.Hidden;
                        port2_select = false;
                        p1 = 0;
                        lastline1 = ""; chip1 = "";
                        line_count--;
                        break;
                    case "fire_p1":
                        fire_p1.Visibility = Visibility.Hidden;
                        port1_select = false;
                        p1 = 0;
                        lastline1 = ""; chip1 = "";
                        line_count--;
                        break;
                    case "servo_p2":
                        servo_p2.Visibility = Visibility.Hidden;
                        port2_select = false;
                        p1 = 0;
                        lastline1 = ""; chip1 = "";
                        line_count--;
                        break;
                    case "servo_p1":
                        servo_p1.Visibility = Visibility.Hidden;
                        port1_select = false;
                        p1 = 0;
                        lastline1 = ""; chip1 = "";
                        line_count--;
                        break;
                    case "auto_p2":
                        auto_p2.Visibility = Visibility.Hidden;
                        port2_select = false;
                        p1 = 0;
                        lastline1 = ""; chip1 = "";
                        line_count--;
                        break;
                    case "auto_p1":
                        auto_p1.Visibility = Visibility.Hidden;
                        port1_select = false;
                        p1 = 0;
                        lastline1 = ""; chip1 = "";
                        line_count--;
                        break;
                }
            }
            else if (line_count == 2)//more than two lines,back last line
            {
                // At a count of 2 the latest addition is slot 2, so slot 1 stays as it is.
                switch (lastline2)
                {
                    // line8 fills both slots, so either of its names clears both overlays, both
                    // flags, both codes and both slots, dropping the count by 2 to 0.
                    case "line8_p2":
                        line8_p2.Visibility = Visibility.Hidden;
                        line8_p1.Visibility = Visibility.Hidden;
                        port2_select = false;
                        port1_select = false;
                        p2 = 0;
                        p1 = 0;
                        lastline1 = ""; chip1 = "";
                        lastline2 = ""; chip2 = "";
                        line_count--;
                        line_count--;
                        break;
                    case "line8_p1":
                        line8_p2.Visibility = Visibility.Hidden;
                        line8_p1.Visibility = Visibility.Hidden;
                        port2_select = false;
                        port1_select = false;
                        p2 = 0;
                        p1 = 0;
                        lastline1 = ""; chip1 = "";
                        lastline2 = ""; chip2 = "";
                        line_count--;
                        line_count--;
                        break;
                    // Single modules release only their own socket and slot 2. Example: with fire
                    // on socket 1 and then line4 on socket 2, back hides line4_p2, frees socket 2,
                    // sets p2 to 0 and returns the count to 1, leaving fire in slot 1.
                    case "line4_p2":
                        line4_p2.Visibility = Visibility.Hidden;
                        port2_select = false;
                        p2 = 0;
                        lastline2 = ""; chip2 = "";
                        line_count--;
                        break;
                    case "line4_p1":
                        line4_p1.Visibility = Visibility.Hidden;
                        port1_select = false;
                        p2 = 0;
                        lastline2 = ""; chip2 = "";
                        line_count--;
                        break;
                    case "line2_p2":
                        line2_p2.Visibility = Visibility.Hidden;
                        port2_select = false;
                        p2 = 0;
                        lastline2 = ""; chip2 = "";
                        line_count--;
                        break;
                    case "line2_p1":
                        line2_p1.Visibility = Visibility.Hidden;
                        port1_select = false;
                        p2 = 0;
                        lastline2 = ""; chip2 = "";
                        line_count--;
                        break;
                    case "optic4_p2":
                        optic4_p2.Visibility = Visibility.Hidden;
                        port2_select = false;
                        p2 = 0;
                        lastline2 = ""; chip2 = "";
                        line_count--;
                        break;
                    case "optic4_p1":
                        optic4_p1.Visibility = Visibility.Hidden;
                        port1_select = false;
                        p2 = 0;
                        lastline2 = ""; chip2 = "";
                        line_count--;
                        break;
                    case "clap_p2":
                        clap_p2.Visibility = Visibility.Hidden;
                        port2_select = false;
                        p2 = 0;
                        lastline2 = ""; chip2 = "";
                        line_count--;
                        break;
                    case "clap_p1":
                        clap_p1.Visibility = Visibility.Hidden;
                        port1_select = false;
                        p2 = 0;
                        lastline2 = ""; chip2 = "";
                        line_count--;
                        break;
                    case "control_p2":
                        control_p2.Visibility = Visibility.Hidden;
                        port2_select = false;
                        p2 = 0;
                        lastline2 = ""; chip2 = "";
                        line_count--;
                        break;
                    case "control_p1":
                        control_p1.Visibility = Visibility.Hidden;
                        port1_select = false;
                        p2 = 0;
                        lastline2 = ""; chip2 = "";
                        line_count--;
                        break;
                    case "far4_p2":
                        far4_p2.Visibility = Visibility.Hidden;
                        port2_select = false;
                        line_count--;
                        p2 = 0;
                        lastline2 = ""; chip2 = "";
                        break;
                    case "far4_p1":
                        far4_p1.Visibility = Visibility.Hidden;
                        port1_select = false;
                        line_count--;
                        lastline2 = ""; chip2 = "";
                        p2 = 0;
                        break;
                    case "fire_p2":
                        fire_p2.Visibility = Visibility.Hidden;
                        port2_select = false;
                        line_count--;
                        lastline2 = ""; chip2 = "";
                        p2 = 0;
                        break;
                    case "fire_p1":
                        fire_p1.Visibility = Visibility.Hidden;
                        port1_select = false;
                        line_count--;
                        lastline2 = ""; chip2 = "";
                        p2 = 0;
                        break;
                    case "servo_p2":
                        servo_p2.Visibility = Visibility.Hidden;
                        port2_select = false;
                        line_count--;
                        lastline2 = ""; chip2 = "";
                        p2 = 0;
                        break;
                    case "servo_p1":
                        servo_p1.Visibility = Visibility.Hidden;
                        port1_select = false;
                        line_count--;
                        lastline2 = ""; chip2 = "";
                        p2 = 0;
                        break;
                    case "auto_p2":
                        auto_p2.Visibility = Visibility.Hidden;
                        port2_select = false;
                        line_count--;
                        lastline2 = ""; chip2 = "";
                        p2 = 0;
                        break;
                    case "auto_p1":
                        auto_p1.Visibility = Visibility.Hidden;
                        port1_select = false;
                        line_count--;
                        lastline2 = ""; chip2 = "";
                        p2 = 0;
                        break;
                }
            }
            // Below two slots OK is disabled; with nothing left, back is disabled as well.
            if(line_count<2)ok_btn.IsEnabled = false;
            if(line_count == 0)back_btn.IsEnabled = false;
        }

        /// <summary>
        /// Closes the window only after the user answers Yes. The system menu's Close item is
        /// removed at load, and this button gives the window a confirmed close.
        /// </summary>
        private void shutdown_btn_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("Are you sure to close program?", "Quasara", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Pending servo; it can go to either socket, with code 91 or 92.
        /// </summary>
        private void Servo_btn_Click(object sender, RoutedEventArgs e)
        {
            select_chip = "servo";
            if (!port1_select) port1_btn.IsEnabled = true;
            if (!port2_select) port2_btn.IsEnabled = true;
        }

        /// <summary>
        /// Pending auto; only the socket 1 handler places it, with code 102.
        /// </summary>
        private void auto_btn_Click(object sender, RoutedEventArgs e)
        {
            select_chip = "auto";
            if (!port1_select) port1_btn.IsEnabled = true;
            if (!port2_select) port2_btn.IsEnabled = true;
        }
    }
}
