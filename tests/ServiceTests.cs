/*
 * Starts the Service assembly under mono as a child process and waits for its ready line. It then
 * calls Echo and Event through a client channel and scans the child's output for their log lines
 * before sending Enter to stop it.
 */
using System.Diagnostics;
using System.ServiceModel;
using Service;
using Xunit;

namespace Tests
{
    public class ServiceTests
    {
        [Fact]
        public void ServiceAnswersEchoAndEventAndStopsOnEnter()
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", typeof(ITest).Assembly.Location);
            start.UseShellExecute = false;
            start.RedirectStandardInput = start.RedirectStandardOutput = true;
            using (Process process = Process.Start(start))
            {
                try
                {
                    Assert.Equal("The service is ready at http://localhost:8101/Test", process.StandardOutput.ReadLine());
                    ITest test = new ChannelFactory<ITest>(new BasicHttpBinding(), "http://localhost:8101/Test").CreateChannel();
                    Assert.EndsWith(", hello", test.Echo("greeting", "hello"));
                    test.Event("news", "world");

                    string output = "", line;
                    // Lines are joined without separators, and reading stops at the event line or
                    // at end of stream, so the earlier echo line must already be collected.
                    while (!output.Contains("Event: Topic=news, Text=world") && (line = process.StandardOutput.ReadLine()) != null)
                    {
                        output += line;
                    }
                    process.StandardInput.WriteLine();
                    Assert.True(process.WaitForExit(10000));
                    Assert.Contains("Echo: topic=greeting, text=hello", output);
                }
                finally
                {
                    // This kills the child if an assertion failed before it exited, so it is not
                    // left running.
                    if (!process.HasExited) process.Kill();
                }
            }
        }
    }
}
