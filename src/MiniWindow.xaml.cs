/*
 * Shows a small draggable window that hosts a WinForms web browser showing a portal page, plus a
 * search box whose query is opened through openUrl as a portal search link. The constructor wires
 * the window, button and search-box handlers, sets grey placeholder text and sets the icon. On
 * Loaded, a wait animation is put in grid row 1 and the browser is created and placed in winhost.
 * When the page asks for a new window, the popup is cancelled and openUrl is called instead.
 * Closing the window calls delegateCloseMini, so the owner must assign it before the window
 * closes.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Solredex.CC.StoryboardUserControl;
using System.Windows.Forms;
using Solredex.CC.DigitalHelper;

namespace Solredex.CC.Mini
{
    /// <summary>
    /// MiniWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MiniWindow : Window
    {
        /// <summary>
        /// Called by MiniWindow_Closed with no null check, so it must be set before Close runs.
        /// </summary>
        public CloseMini delegateCloseMini;
        public MiniWindow()
        {
            this.InitializeComponent();
            this.Loaded += new RoutedEventHandler(MiniWindow_Loaded);
            this.bnt_Minimize.Click += new RoutedEventHandler(bnt_Minimize_Click);
            this.bnt_Close.Click += new RoutedEventHandler(bnt_Close_Click);
            this.Closed += new EventHandler(MiniWindow_Closed);
            this.MouseDown += new MouseButtonEventHandler(MiniWindow_MouseDown);
            this.txt_LikeSelect.GotFocus += new RoutedEventHandler(txt_LikeSelect_GotFocus);
            this.txt_LikeSelect.LostFocus += new RoutedEventHandler(txt_LikeSelect_LostFocus);
            this.txt_LikeSelect.Text = "请输入要搜索的内容";
            this.txt_LikeSelect.Foreground = new SolidColorBrush(Colors.Gray);
            // The logo is written into a memory stream, and that stream is handed to
            // SetWindowIcon.
            MemoryStream ms = new MemoryStream();
            Solredex.CC.AppResource.Properties.Resources.Logo.Save(ms);
            ImageConvert.SetWindowIcon(this, ms);
        }


        private void MiniWindow_Loaded(object sender, RoutedEventArgs e)
        {
            WaitStoryboard waitStoryboard = new WaitStoryboard() { Name = "waitStoryboard" };
            Grid.SetRow(waitStoryboard, 1);
            Grid.SetColumn(waitStoryboard, 0);
            this.grid.Children.Add(waitStoryboard);
            System.Windows.Forms.WebBrowser webBrowser = new System.Windows.Forms.WebBrowser();
            webBrowser.NewWindow += new System.ComponentModel.CancelEventHandler(webBrowser_NewWindow);
            webBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(webBrowser_DocumentCompleted);
            // Appending a fresh GUID makes each request URL different.
            string url = "http://mini.portal.example/?gd=" + Guid.NewGuid().ToString();
            webBrowser.Navigate(new System.Uri(url));
            webBrowser.IsWebBrowserContextMenuEnabled = false;
            this.winhost.Child = webBrowser;
        }


        /// <summary>
        /// 在新窗体打开窗口事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void webBrowser_NewWindow(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling stops the embedded control from opening its own window, and the browser's
            // status text is passed to openUrl instead.
            e.Cancel = true;
            System.Windows.Forms.WebBrowser webBrowser = (System.Windows.Forms.WebBrowser)sender;
            WindowHelper.WindowEffectHelper.openUrl(webBrowser.StatusText);
        }

        private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            this.winhost.Visibility = Visibility.Visible;
        }

        private void MiniWindow_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws unless the left button is down, so other buttons are ignored.
            if (e.LeftButton == MouseButtonState.Pressed)
                this.DragMove();
        }

        private void txt_LikeSelect_LostFocus(object sender, RoutedEventArgs e)
        {
            // Whitespace-only text counts as empty and brings the placeholder back.
            if (string.IsNullOrEmpty(this.txt_LikeSelect.Text.Trim()))
            {
                this.txt_LikeSelect.Text = "请输入要搜索的内容";
                this.txt_LikeSelect.Foreground = new SolidColorBrush(Colors.Gray);
            }
        }

        private void txt_LikeSelect_GotFocus(object sender, RoutedEventArgs e)
        {
            // Only the exact placeholder is cleared, so typed text survives refocusing. The colour
            // is always reset to black.
            if (this.txt_LikeSelect.Text.Trim() == "请输入要搜索的内容")
            {
                this.txt_LikeSelect.Text = "";
            }
            this.txt_LikeSelect.Foreground = new SolidColorBrush(Colors.Black);
        }

        private void bnt_LikeSelect_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Empty text and the placeholder are both rejected, so the placeholder is never
            // searched for.
            if (!string.IsNullOrEmpty(this.txt_LikeSelect.Text.Trim()) && this.txt_LikeSelect.Text.Trim() != "请输入要搜索的内容")
            {
                // The trimmed text is URL-encoded before it is joined into the query string.
                string Search = DigitalConvert.ToUrlEncode(this.txt_LikeSelect.Text.Trim());
                string Url = "http://www.portal.example/index.php?q=" + Search + "&key=1&m=search&c=index&a=init&typeid=1&siteid=1&gd=" + System.Guid.NewGuid().ToString();
                WindowHelper.WindowEffectHelper.openUrl(Url);
            }
        }

        private void TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            WindowHelper.WindowEffectHelper.openUrl("http://www.portal.example");
        }

        private void bnt_Close_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void bnt_Minimize_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }

        private void MiniWindow_Closed(object sender, EventArgs e)
        {
            // Lets the owner react after the window has closed.
            this.delegateCloseMini();
        }

        /// <summary>
        /// Callback type with no arguments, used for delegateCloseMini.
        /// </summary>
        public delegate void CloseMini();
    }
}
