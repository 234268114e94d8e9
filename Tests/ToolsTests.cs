/*
 * Checks that the /Tools channel runs calc.exe for "calculator" and osk.exe for "keyboard", and
 * runs neither for another message such as "notepad". The test puts shell scripts by those names
 * first on PATH. Each script, when run, creates a file named after itself plus ".ran", and the
 * test waits for that file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using UI.Tools.WebSocket.Channels;
using Xunit;

namespace Tests
{
    public class ToolsTests
    {
        [Fact]
        public void CalculatorAndKeyboardStartTheirProgramsAndNothingElseStartsOne()
        {
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            foreach (var program in new[] { "calc.exe", "osk.exe" })
            {
                var path = Path.Combine(folder, program);
                File.WriteAllText(path, $"#!/bin/sh\ntouch '{path}.ran'\n");
                Process.Start("chmod", $"+x '{path}'").WaitForExit();
            }
            Environment.SetEnvironmentVariable("PATH", folder + ":" + Environment.GetEnvironmentVariable("PATH"));

            using (var tools = Channel.Open("/Tools", () => new ToolsChannel()))
            {
                tools.Send("notepad");
                // A fixed wait is used here, since no file appears to show that nothing ran.
                Thread.Sleep(1000);
                Assert.Empty(Directory.GetFiles(folder, "*.ran"));

                tools.Send("calculator");
                Assert.True(SpinWait.SpinUntil(() => File.Exists(Path.Combine(folder, "calc.exe.ran")), 10000));
                tools.Send("keyboard");
                Assert.True(SpinWait.SpinUntil(() => File.Exists(Path.Combine(folder, "osk.exe.ran")), 10000));
            }
        }
    }
}
