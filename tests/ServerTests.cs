using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using TaskPoolTray.Properties;
using Xunit;

namespace TaskPoolTray.Tests
{
    /// <summary>
    /// The program's requests against the server stand-in from stubs/, started afresh for each test.
    /// </summary>
    public class ServerTests : IDisposable
    {
        private readonly TaskPoolServer.TaskPoolServer server;
        private readonly Settings settings = Settings.Default;

        public ServerTests()
        {
            TcpListener portFinder = new TcpListener(IPAddress.Loopback, 0);
            portFinder.Start();
            int port = ((IPEndPoint)portFinder.LocalEndpoint).Port;
            portFinder.Stop();
            settings.taskpoolUrl = "http://127.0.0.1:" + port + "/";
            server = new TaskPoolServer.TaskPoolServer(settings.taskpoolUrl, "data.xml");
            server.Start();

            settings.login = "alice";
            settings.password = Utils.EncodeBase64("alice123");
            settings.isPasswordEncoded = true;
            settings.customerCode = "ACME";
            settings.listing = Settings.listingLong;
            settings.filters = new FiltersCollection();
        }

        public void Dispose()
        {
            server.Stop();
        }

        private void Select(params string[] ids)
        {
            foreach (string id in ids)
            {
                settings.filters.Items.Add(id, new Filter(id, "", DateTime.MinValue) { selected = true });
            }
        }

        private static PopUpMessage ReadTask(string taskId)
        {
            PopUpMessage result = null;
            ManualResetEvent done = new ManualResetEvent(false);
            ReadTaskThread thread = new ReadTaskThread("readTaskThread", taskId);
            thread.RunCompleted += message => { result = message; done.Set(); };
            thread.RunImmediately();
            Assert.True(done.WaitOne(10000));
            return result;
        }

        [Fact]
        public void ReadTaskMarksTheTaskRead()
        {
            Select("1");
            TaskpoolApplicationContext context = new TaskpoolApplicationContext();
            Assert.Contains("read_task=101", context.CheckComments().Message);

            Assert.Equal(PopUpMessageType.INFO, ReadTask("101").Type);

            PopUpMessage message = context.CheckComments();
            Assert.DoesNotContain("read_task=101", message.Message);
            Assert.Contains("read_task=102", message.Message);
            Assert.Equal(PopUpMessageType.ERROR, ReadTask("999").Type);
        }

        [Fact]
        public void ReadTaskWithAWrongPasswordIsAnError()
        {
            settings.password = Utils.EncodeBase64("wrong");
            PopUpMessage message = ReadTask("101");
            Assert.Equal(PopUpMessageType.ERROR, message.Type);
            Assert.Contains("403", message.Message);
        }

        [Fact]
        public void FiltersFollowTheServer()
        {
            settings.filters.Items.Add("1", new Filter("1", "old name", DateTime.MinValue) { selected = true, iconTextColor = "Olive" });
            settings.filters.Items.Add("7", new Filter("7", "gone", DateTime.MinValue));
            TaskpoolApplicationContext context = new TaskpoolApplicationContext();

            context.CheckFilters();

            Assert.Equal(new[] { "1", "2", "3" }, context.allFilters.Keys);
            Filter known = settings.filters.Items["1"];
            Assert.Equal("My tasks", known.name);
            Assert.Equal("Red", known.poolColor);
            Assert.True(known.selected);
            Assert.Equal("Olive", known.iconTextColor);
            Filter added = settings.filters.Items["2"];
            Assert.Equal("Team", added.name);
            Assert.False(added.selected);
            Assert.Equal("", added.iconTextColor);
            Assert.True(settings.filters.Items.ContainsKey("7"));
        }

        [Fact]
        public void CommentsListOnlyTheSelectedFilters()
        {
            Select("1");
            settings.filters.Items.Add("3", new Filter("3", "", DateTime.MinValue));
            TaskpoolApplicationContext context = new TaskpoolApplicationContext();

            PopUpMessage message = context.CheckComments();
            Assert.Equal(PopUpMessageType.INFO, message.Type);
            Assert.Contains("My tasks", message.Message);
            Assert.Contains(settings.taskpoolUrl + "task/101", message.Message);
            Assert.Contains("read_task=102", message.Message);
            Assert.DoesNotContain("Releases", message.Message);
            Assert.DoesNotContain("103", message.Message);

            settings.listing = Settings.listingShort;
            message = context.CheckComments();
            Assert.Contains("My tasks", message.Message);
            Assert.DoesNotContain("read_task", message.Message);
        }

        [Fact]
        public void NothingNewOrTheSameMessageIsNotShown()
        {
            TaskpoolApplicationContext context = new TaskpoolApplicationContext();
            Assert.Null(context.CheckComments());

            Select("2");
            Assert.NotNull(context.CheckComments());
            Assert.Null(context.CheckComments());
        }

        [Fact]
        public void AWrongPasswordGivesAnErrorMessage()
        {
            Select("1");
            settings.password = Utils.EncodeBase64("wrong");
            TaskpoolApplicationContext context = new TaskpoolApplicationContext();

            PopUpMessage message = context.CheckComments();
            Assert.Equal(PopUpMessageType.ERROR, message.Type);
            Assert.Contains("403", message.Message);
        }
    }
}
