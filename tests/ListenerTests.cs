/*
 * Checks the listeners through captured console output, the connect event's accept flag and the
 * statuses passed to the host callback.
 */
using MelveDex.Plugin.Verifone.Nordic.Standard;
using MelveDex.Plugin.Verifone.Nordic.Standard.Vim.Listeners;
using Verifone.Vim.Api.Events;
using Xunit;

namespace Tests
{
    public class ListenerTests
    {
        private readonly System.IO.StringWriter log = new();

        /// <summary>
        /// Captures console output in this instance's writer, so each test sees only its own log
        /// lines.
        /// </summary>
        public ListenerTests() => System.Console.SetOut(log);

        [Fact]
        public void AcceptsTerminalAndLogsItsInformationAtVerboseOnly()
        {
            var connectEvent = new TerminalConnectEvent { TerminalInformation = "T1" };
            new TerminalConnectListener().OnTerminalConnect(connectEvent);
            PluginLogger.Level = MelveDex.Domain.LoggingLevel.Verbose;
            new TerminalConnectListener().OnTerminalConnect(connectEvent);

            Assert.True(connectEvent.Accepted);
            var call = "Normal: TerminalConnectListener.OnTerminalConnect\n";
            // The first call runs at the default Normal level and the second at Verbose, so only
            // the second adds the terminal information.
            Assert.Equal(call + call + "Verbose: Event Information:T1\n", log.ToString());
        }

        [Fact]
        public void TellsHostOfClosedAndReestablishedOnlyAndLogsEvents()
        {
            var told = "";
            var listener = new VimApiListener(status => told += status + " ");
            // The lowercase "closed" is expected to produce no status, so only two statuses reach
            // the callback.
            foreach (var type in new[] { "Closed", "closed", "Reestablished" })
            {
                listener.OnConnectionChangedEvent(new ConnectionChangedEvent { Type = type });
            }
            // A listener with no callback must handle Closed without throwing.
            new VimApiListener(null).OnConnectionChangedEvent(new ConnectionChangedEvent { Type = "Closed" });
            listener.OnBarcodeScanEvent(new BarcodeScanEvent { Barcode = "B" });

            Assert.Equal("ConnectionDisconnected ConnectionReestablished ", told);
            Assert.EndsWith("Normal: OnBarcodeScanEvent B\n", log.ToString());
        }
    }
}
