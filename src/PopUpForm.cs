/*
 * Shows an HTML notification in an embedded WebBrowser at the lower-right corner of the primary
 * screen, fading it in and out on a timer. SetMessage loads the HTML, and DocumentCompleted then
 * hooks mouse and link events and resizes the form to fit the page. InvokeShow displays the form
 * and starts the timer. Hovering the form, its child controls or the page stops the countdown at
 * full opacity, and leaving starts it again. Read-task links start a ReadTaskThread whose
 * completion raises ReadTaskFinished; other links open in the default browser.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using TaskPoolTray.Properties;

namespace TaskPoolTray
{
    public partial class PopUpForm : Form, ILocalizable
    {
        //Time lenght of timer tick in ms
        private readonly int SHOW_TIME_TICK = 1;

        private readonly string BLANK_URL = "about:blank";
        private readonly int MAX_FORM_HEIGHT = 600;
        private readonly string READ_TASK_URL = "http://read_task=";

        private Timer showTime;
        private int showTimeCounter;

        private WebBrowser messageBrowser;

        public event EventHandler ReadTaskFinished;

        public PopUpForm()
        {
            InitializeComponent();
            Width = 350;

            // Manual placement is required so the DesktopLocation set in
            // messageBrowser_DocumentCompleted is honoured.
            StartPosition = FormStartPosition.Manual;

            //Mouse events on form
            MouseEnter += PopUpForm_MouseEnter;
            MouseLeave += PopUpForm_MouseLeave;

            Load += PopUpForm_Load;

            messageBrowser = new WebBrowser
            {
                DocumentText = "",
                Dock = DockStyle.Fill,
                ScrollBarsEnabled = false,
                IsWebBrowserContextMenuEnabled = true
            };
            messageBrowser.DocumentCompleted += messageBrowser_DocumentCompleted;
            messageBrowser.NewWindow += messageBrowser_NewWindow;
            // Panel2 is the lower pane, under the fixed 25-pixel header pane that holds the title
            // and close icon.
            scPopUp.Panel2.Controls.Add(messageBrowser);

            // Runs after the browser is added, so it gets the handlers too; the page's own
            // mouseover and mouseout events are attached separately once a document loads.
            AddMouseEvents(this.Controls);

            showTime = new Timer();
            showTime.Interval = SHOW_TIME_TICK;
            showTime.Tick += showTime_Tick;
            
            UpdateLocalizedTexts();
        }

        public void UpdateLocalizedTexts()
        {
            var resManager = TaskpoolApplicationContext.ResourceManger;
            var culture = TaskpoolApplicationContext.CurrentCulture;

            if (lbHeader != null)
            {
                lbHeader.Text = resManager.GetString("popup.newComments", culture);
            }
            if (pbClose != null)
            {
                popUpTooltip.SetToolTip(pbClose, resManager.GetString("popup.close", culture));
            }
        }

        private void messageBrowser_NewWindow(Object sender, CancelEventArgs e)
        {
            // Cancelling stops links from opening a separate browser window; link_Click handles
            // every anchor instead.
            e.Cancel = true;
        }

        //Add mouse events for all controls
        public void AddMouseEvents(Control.ControlCollection cc)
        {
            foreach (Control control in cc)
            {
                control.MouseEnter += PopUpForm_MouseEnter;
                control.MouseLeave += PopUpForm_MouseLeave;
                if (control.Controls.Count > 0)
                {
                    // Recursion reaches controls nested at any depth, such as those inside the
                    // split container panels.
                    AddMouseEvents(control.Controls);
                }
            }
        }

        private void PopUpForm_Load(object sender, EventArgs e)
        {
            // Starting fully transparent lets showTime_Tick fade the form in from zero.
            Opacity = 0;
        }

        public static string GetDefaultBrowserPath()
        {
            string urlAssociation = @"HTTP\shell\open\command";
            using (RegistryKey browserKey = Registry.ClassesRoot.OpenSubKey(urlAssociation, false))
            {
                // Takes the text between the first pair of quotes in the HTTP open command, which
                // is the quoted executable path; this throws if the key is absent or the value has
                // no quote.
                return ((string)browserKey.GetValue(null, null)).Split('"')[1];
            }
        }

        public static void RunDefaultBrowser(string url)
        {
            //http://msdn.microsoft.com/cs-cz/library/system.diagnostics.process.start(v=vs.71).aspx
            try
            {
                Uri uri;
                // Only absolute http or https URLs get through; anything else shows the message
                // and returns without starting a process.
                if (!Uri.TryCreate(url, UriKind.Absolute, out uri)
                    || (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps))
                {
                    MessageBox.Show("String \"" + url + "\" is not valid URL.");
                    return;
                }
                Process.Start(uri.AbsoluteUri);
            }
            catch (Exception)
            {
                MessageBox.Show("String \"" + url + "\" is not valid URL.");
            }
        }

        private void messageBrowser_DocumentCompleted(Object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            messageBrowser.Document.AttachEventHandler("onmouseover", PopUpForm_MouseEnter);
            messageBrowser.Document.AttachEventHandler("onmouseout", PopUpForm_MouseLeave);

            //Links events have to be attached after the document is loaded
            foreach (HtmlElement link in messageBrowser.Document.GetElementsByTagName("A"))
            {
                link.Click += this.link_Click;
            }

            // Form height minus Panel2 height is the header plus window frame, so adding the
            // page's scroll height fits the content. Example: form 300, Panel2 233, content 400
            // gives 467, so Height becomes 472; content 800 is capped, giving 605.
            int height = this.Height - scPopUp.Panel2.Height + messageBrowser.Document.Body.ScrollRectangle.Height;
            this.Height = 5 + (height > MAX_FORM_HEIGHT ? MAX_FORM_HEIGHT : height);

            // Puts the form 2 pixels in from the right and bottom edges of the working area.
            DesktopLocation = new Point(Screen.PrimaryScreen.WorkingArea.Width - Width - 2, Screen.PrimaryScreen.WorkingArea.Height - Height - 2);
        }

        private void PopUpForm_MouseLeave(object sender, EventArgs e)
        {
            showTime.Start();
        }

        private void PopUpForm_MouseEnter(object sender, EventArgs e)
        {
            // Stopping the timer and resetting the counter keeps the popup fully visible while
            // hovered; leaving starts the whole fade-in and display cycle again.
            showTime.Stop();
            Opacity = 1;
            showTimeCounter = 0;
        }

        //Show time of PopUp Form
        private void showTime_Tick(object sender, EventArgs e)
        {
            showTimeCounter += SHOW_TIME_TICK;

            //Show/hide fading ration
            double fadeRatio = 0.02; //0.25 => step on 4ms (SHOW_TIME_TICK), 0,02 => step on 50ms (SHOW_TIME_TICK), steps per second = 1/fadeRatio

            // 1.0 / fadeRatio * SHOW_TIME_TICK is 50, so opacity rises in 50 steps of 0.02 during
            // the first 50 counts.
            if (Opacity < 1 && showTimeCounter < 1.0 / fadeRatio * SHOW_TIME_TICK) //fadeRatio*1000 steps per second
            {
                Opacity += fadeRatio;
            }

            // With popUpShowTime 5000, fading out runs from count 4950 to 5000, so it reaches zero
            // as the hide below fires.
            if (Opacity > 0 && showTimeCounter >= Settings.Default.popUpShowTime - 1.0 / fadeRatio * SHOW_TIME_TICK) //fadeRatio*1000 steps per second
            {
                Opacity -= fadeRatio;
            }

            //Hide
            if (showTimeCounter >= Settings.Default.popUpShowTime)
            {
                //If popup window was opened in thread (e.g. not open by user)
                if (this.InvokeRequired)
                {
                    // Hide must run on the form's UI thread; the object argument is ignored by
                    // InvokeHide.
                    this.BeginInvoke(new Action<object>(InvokeHide), new object[] { new object() }); // Using BeginInvoke
                }
                else
                {
                    this.Hide();
                }
                // Stopping and resetting here means the next InvokeShow starts a new cycle from
                // count zero.
                showTime.Stop();
                showTimeCounter = 0;
            }
        }

        //Shows hidden form without taking focus
        public void InvokeShow(object param)
        {
            Utils.ShowInactiveTopmost(this);
            // Starting the timer begins both the fade-in and the display countdown.
            showTime.Start();
        }

        public void InvokeHide(object param)
        {
            this.Hide();
        }

        public void SetMessage(PopUpMessage message)
        {
            try
            {
                messageBrowser.Navigate(BLANK_URL); //IE7 shows historic pages, it is neccessary to clean up before load new page
                // Writing an empty string clears the blank page before the new HTML is assigned.
                messageBrowser.Document.Write(string.Empty);

                // This replaces the localized header text with the header for the message type.
                lbHeader.Text = PopUpMessage.GetMessageHeader(message.Type);
                messageBrowser.DocumentText = message.Message;
                // Resetting restarts the countdown when a new message arrives while the popup is
                // already showing.
                showTimeCounter = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void link_Click(object sender, HtmlElementEventArgs e)
        {
            //If tag <A> refers to readTask() function
            if (((HtmlElement)sender).GetAttribute("href").StartsWith(READ_TASK_URL))
            {
                // Read-task links are handled inside the application and are never passed to the
                // browser.
                ReadTask((HtmlElement)sender);
            }
            else
            {
                RunDefaultBrowser(((HtmlElement)sender).GetAttribute("href"));
            }
        }

        private void ReadTask(HtmlElement sender)
        {
            string[] args = sender.GetAttribute("href").Split(new char[] { '=' }, 2)[1].Split(new char[] { '/'}, 2);
            ReadTaskThread readTaskThread = new ReadTaskThread("readTaskThread", args[0]);
            readTaskThread.RunCompleted += readTaskThread_RunCompleted;
            readTaskThread.RunImmediately();
        }

        private void readTaskThread_RunCompleted(PopUpMessage message)
        {
            // The message is not used here; completion is only reported through ReadTaskFinished.
            OnReadTaskFinished();
        }

        private void pbClose_Click(object sender, EventArgs e)
        {
            // Closing hides the form at once with no fade, and the counter is reset for the next
            // show.
            this.Hide();
            showTime.Stop();
            showTimeCounter = 0;
        }

        private void OnReadTaskFinished()
        {
            if (ReadTaskFinished != null)
            {
                ReadTaskFinished(this, null);
            }
        }
    }
}
