using System;
using System.Collections.Specialized;
using System.Threading;

namespace TaskPoolTray
{
    /// <summary>
    /// Marks a task's new comments read on the server, on a thread of its own.
    /// </summary>
    public class ReadTaskThread
    {
        private readonly Thread thread;
        private readonly string taskId;

        /// <summary>
        /// Raised on the worker thread: INFO when the task was marked read, ERROR with the error's
        /// text otherwise.
        /// </summary>
        public event Action<PopUpMessage> RunCompleted;

        public ReadTaskThread(string name, string taskId)
        {
            this.taskId = taskId;
            thread = new Thread(Run) { Name = name, IsBackground = true };
        }

        public void RunImmediately()
        {
            thread.Start();
        }

        private void Run()
        {
            PopUpMessage message;
            try
            {
                string body = TaskpoolApplicationContext.Request("readTask", new NameValueCollection { { "task", taskId } });
                message = new PopUpMessage(PopUpMessageType.INFO, body);
            }
            catch (Exception ex)
            {
                message = new PopUpMessage(PopUpMessageType.ERROR, ex.Message);
            }
            if (RunCompleted != null)
            {
                RunCompleted(message);
            }
        }
    }
}
