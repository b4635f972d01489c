// Stand-in for the task server, which can't be had here: a small console program that answers the
// tray program's requests (filters, comments, readTask) from an XML data file of its own, by
// default data.xml beside it. Usage: TaskPoolServer.exe http://127.0.0.1:8080/ [data.xml]
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml.Linq;

namespace TaskPoolServer
{
    public class TaskPoolServer
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string prefix;
        private readonly XElement data;

        public TaskPoolServer(string prefix, string dataFile)
        {
            this.prefix = prefix;
            data = XElement.Load(dataFile);
            listener.Prefixes.Add(prefix);
        }

        public static void Main(string[] args)
        {
            string dataFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.xml");
            new TaskPoolServer(args[0], dataFile).Start();
            Console.WriteLine("Task server stand-in listening on " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                Answer(context);
            }
        }

        private void Answer(HttpListenerContext context)
        {
            NameValueCollection form;
            using (StreamReader reader = new StreamReader(context.Request.InputStream))
            {
                form = HttpUtility.ParseQueryString(reader.ReadToEnd());
            }
            string action = context.Request.Url.AbsolutePath.Substring(new Uri(prefix).AbsolutePath.Length);
            XElement user = data.Elements("user").FirstOrDefault(u => (string)u.Attribute("login") == form["login"]
                && (string)u.Attribute("password") == form["password"]
                && (string)u.Attribute("customerCode") == form["customerCode"]);

            int status = 200;
            string body = "";
            if (user == null)
            {
                status = 403;
            }
            else if (action == "filters")
            {
                body = Filters(user);
            }
            else if (action == "comments")
            {
                body = Comments(user, form["filters"] ?? "", form["listing"]);
            }
            else if (action != "readTask" || !ReadTask(form["task"]))
            {
                status = 404;
            }

            byte[] bytes = Encoding.UTF8.GetBytes(body);
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/html; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private IEnumerable<XElement> UserFilters(XElement user)
        {
            string[] ids = ((string)user.Attribute("filters")).Split(',');
            return data.Elements("filter").Where(f => ids.Contains((string)f.Attribute("id")));
        }

        /// <summary>
        /// The user's filters, as XmlSerializer writes a List of Filter.
        /// </summary>
        private string Filters(XElement user)
        {
            return new XElement("ArrayOfFilter", UserFilters(user).Select(f => new XElement("Filter",
                new XElement("id", (string)f.Attribute("id")),
                new XElement("name", (string)f.Attribute("name")),
                new XElement("poolColor", (string)f.Attribute("poolColor"))))).ToString();
        }

        /// <summary>
        /// One line a selected filter with new comments; the long listing adds one line a task.
        /// </summary>
        private string Comments(XElement user, string filterIds, string listing)
        {
            string[] selected = filterIds.Split(',');
            StringBuilder html = new StringBuilder();
            foreach (XElement filter in UserFilters(user).Where(f => selected.Contains((string)f.Attribute("id"))))
            {
                List<XElement> tasks = data.Elements("task")
                    .Where(t => ((string)t.Attribute("filters")).Split(',').Contains((string)filter.Attribute("id")) && (int)t.Attribute("newComments") > 0)
                    .ToList();
                if (tasks.Count == 0)
                {
                    continue;
                }
                html.AppendFormat("<p><b>{0}</b>: {1} new comments in {2} tasks</p>\n",
                    WebUtility.HtmlEncode((string)filter.Attribute("name")), tasks.Sum(t => (int)t.Attribute("newComments")), tasks.Count);
                if (listing == "long")
                {
                    foreach (XElement task in tasks)
                    {
                        html.AppendFormat("<p><a href=\"{0}task/{1}\">{2}</a> ({3} new) <a href=\"http://read_task={1}\">mark as read</a></p>\n",
                            prefix, (string)task.Attribute("id"), WebUtility.HtmlEncode((string)task.Attribute("name")), (int)task.Attribute("newComments"));
                    }
                }
            }
            return html.ToString();
        }

        private bool ReadTask(string taskId)
        {
            XElement task = data.Elements("task").FirstOrDefault(t => (string)t.Attribute("id") == taskId);
            if (task == null)
            {
                return false;
            }
            task.SetAttributeValue("newComments", 0);
            return true;
        }
    }
}
