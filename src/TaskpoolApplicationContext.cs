using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Win32;
using TaskPoolTray.Properties;

namespace TaskPoolTray
{
    /// <summary>
    /// The program: a tray icon whose menu opens Settings and exits, and two timers that ask the
    /// server for the user's filters and for new comments, shown in the pop-up.
    /// </summary>
    public class TaskpoolApplicationContext : ApplicationContext
    {
        private const string RUN_KEY = @"Software\Microsoft\Windows\CurrentVersion\Run";
        private const string RUN_VALUE = "TaskPoolTray";

        public static ResourceManager ResourceManger
        {
            get { return Resources.ResourceManager; }
        }

        public static CultureInfo CurrentCulture { get; set; } = CultureInfo.CurrentUICulture;

        private readonly object settingsLock = new object();
        private readonly NotifyIcon trayIcon;
        private readonly PopUpForm popUpForm;
        private readonly System.Threading.Timer filtersTimer;
        private readonly System.Threading.Timer commentsTimer;
        private PopUpMessage lastMessage;

        /// <summary>
        /// The user's filters as the server last listed them, by id.
        /// </summary>
        internal Dictionary<string, Filter> allFilters = new Dictionary<string, Filter>();

        public TaskpoolApplicationContext()
        {
            // Made with its handle so that the timers' threads can BeginInvoke on it.
            popUpForm = new PopUpForm();
            IntPtr popUpHandle = popUpForm.Handle;
            popUpForm.ReadTaskFinished += (sender, e) => CheckComments();

            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add(ResourceManger.GetString("settings.settings", CurrentCulture), null, ShowSettings);
            menu.Items.Add(ResourceManger.GetString("tray.exit", CurrentCulture), null, Exit);
            trayIcon = new NotifyIcon { Icon = Resources.favicon, ContextMenuStrip = menu, Visible = true };

            filtersTimer = new System.Threading.Timer(state => CheckFilters(), null, Timeout.Infinite, Timeout.Infinite);
            commentsTimer = new System.Threading.Timer(state => CheckComments(), null, Timeout.Infinite, Timeout.Infinite);
        }

        public static string GetProductVersion()
        {
            return typeof(TaskpoolApplicationContext).Assembly.GetName().Version.ToString();
        }

        /// <summary>
        /// Asks the server at once, then every period of the settings.
        /// </summary>
        public void RestartTimers()
        {
            filtersTimer.Change(0, Settings.Default.filtersThreadPeriod);
            commentsTimer.Change(0, Settings.Default.commentsThreadPeriod);
        }

        /// <summary>
        /// Posts the login fields and the given ones to taskpoolUrl + action and returns the body.
        /// </summary>
        public static string Request(string action, NameValueCollection fields)
        {
            Settings settings = Settings.Default;
            ServicePointManager.SecurityProtocol = settings.securityProtocol;
            fields.Add("login", settings.login);
            fields.Add("password", settings.isPasswordEncoded ? Utils.DecodeBase64(settings.password) : settings.password);
            fields.Add("customerCode", settings.customerCode);
            using (WebClient client = new WebClient())
            {
                return Encoding.UTF8.GetString(client.UploadValues(new Uri(settings.taskpoolUrl + action), fields));
            }
        }

        /// <summary>
        /// Takes the user's filters from the server: a new one is added to the settings, a known
        /// one takes the server's name and pool colour.
        /// </summary>
        internal void CheckFilters()
        {
            List<Filter> serverFilters;
            try
            {
                string body = Request("filters", new NameValueCollection());
                serverFilters = (List<Filter>)new XmlSerializer(typeof(List<Filter>)).Deserialize(new StringReader(body));
            }
            catch (Exception)
            {
                // The comments request reports a server that can't be reached.
                return;
            }
            lock (settingsLock)
            {
                FiltersCollection filters = Settings.Default.filters;
                foreach (Filter serverFilter in serverFilters)
                {
                    Filter known;
                    if (filters.Items.TryGetValue(serverFilter.id, out known))
                    {
                        known.name = serverFilter.name;
                        known.poolColor = serverFilter.poolColor;
                    }
                    else
                    {
                        filters.Items.Add(serverFilter.id, serverFilter);
                    }
                }
                allFilters = serverFilters.ToDictionary(f => f.id);
                SaveSettings();
            }
        }

        /// <summary>
        /// Asks for new comments in the selected filters and shows them. Returns the message put on
        /// the pop-up, or null when there is nothing new or the message equals the last one.
        /// </summary>
        internal PopUpMessage CheckComments()
        {
            PopUpMessage message;
            try
            {
                string ids;
                lock (settingsLock)
                {
                    ids = string.Join(",", Settings.Default.filters.Items.Values.Where(f => f.selected).Select(f => f.id));
                }
                string body = Request("comments", new NameValueCollection { { "filters", ids }, { "listing", Settings.Default.listing } });
                if (Utils.isEmpty(body))
                {
                    return null;
                }
                message = new PopUpMessage(PopUpMessageType.INFO, body);
            }
            catch (Exception ex)
            {
                message = new PopUpMessage(PopUpMessageType.ERROR, ex.Message);
            }
            if (message.Equals(lastMessage))
            {
                return null;
            }
            lastMessage = message;
            popUpForm.BeginInvoke(new Action(() =>
            {
                popUpForm.SetMessage(message);
                popUpForm.InvokeShow(null);
            }));
            return message;
        }

        /// <summary>
        /// Writes the program's path to the current user's Run key, or removes it.
        /// </summary>
        public static void ApplyStartOnStartup(bool startOnStartup)
        {
            using (RegistryKey runKey = Registry.CurrentUser.CreateSubKey(RUN_KEY))
            {
                if (startOnStartup)
                {
                    runKey.SetValue(RUN_VALUE, Application.ExecutablePath);
                }
                else
                {
                    runKey.DeleteValue(RUN_VALUE, false);
                }
            }
        }

        private static void SaveSettings()
        {
            // Mono writes a reference-type setting only once it has been assigned.
            Settings.Default.filters = Settings.Default.filters;
            Settings.Default.Save();
        }

        private void ShowSettings(object sender, EventArgs e)
        {
            using (ConfigurationDialog dialog = new ConfigurationDialog())
            {
                FiltersCollection selectedFilters = new FiltersCollection();
                lock (settingsLock)
                {
                    foreach (Filter filter in Settings.Default.filters.Items.Values.Where(f => f.selected))
                    {
                        selectedFilters.Items.Add(filter.id, filter);
                    }
                    dialog.LoadConfig(Settings.Default, allFilters, selectedFilters);
                }
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                lock (settingsLock)
                {
                    dialog.SaveConfig(Settings.Default, allFilters, selectedFilters);
                    SaveSettings();
                }
                ApplyStartOnStartup(Settings.Default.startOnStartup);
                RestartTimers();
            }
        }

        private void Exit(object sender, EventArgs e)
        {
            trayIcon.Visible = false;
            ExitThread();
        }
    }
}
