using System;
using System.IO;
using MelveDex.Domain;
using MelveDex.Plugin.Verifone.Nordic.Standard;
using MelveDex.Plugin.Verifone.Nordic.Standard.Vim.Listeners;
using Verifone.Vim.Api.Events;
using Xunit;

namespace Tests
{
    public class ListenerTests
    {
        private readonly StringWriter log = new StringWriter();

        public ListenerTests()
        {
            Console.SetOut(log);
            PluginLogger.Level = LoggingLevel.Normal;
        }

        [Fact]
        public void AcceptsTerminalAndLogsItsInformationAtVerboseOnly()
        {
            var connectEvent = new TerminalConnectEvent { TerminalInformation = "T1" };
            var listener = new TerminalConnectListener();
            listener.OnTerminalConnect(connectEvent);
            PluginLogger.Level = LoggingLevel.Verbose;
            listener.OnTerminalConnect(connectEvent);

            Assert.True(connectEvent.Accepted);
            var call = "Normal: TerminalConnectListener.OnTerminalConnect\n";
            Assert.Equal(call + call + "Verbose: Event Information:T1\n", log.ToString());
        }

        [Fact]
        public void TellsHostOfClosedAndReestablishedOnlyAndLogsEvents()
        {
            var told = "";
            var listener = new VimApiListener(status => told += status + " ");
            foreach (var type in new[] { "Closed", "closed", "Reestablished" })
            {
                listener.OnConnectionChangedEvent(new ConnectionChangedEvent { Type = type });
            }
            new VimApiListener(null).OnConnectionChangedEvent(new ConnectionChangedEvent { Type = "Closed" });
            listener.OnBarcodeScanEvent(new BarcodeScanEvent { Barcode = "B" });
            listener.OnCardEvent(new CardEvent { Type = "C" });
            listener.OnCommunicationErrorEvent(new CommunicationErrorEvent { Type = "E" });
            listener.OnTerminalMaintenanceEvent(new MaintenanceEvent());
            listener.OnAccountSearchEvent(new AccountSearchEvent());

            Assert.Equal("ConnectionDisconnected ConnectionReestablished ", told);
            Assert.EndsWith("ScanEvent B\nNormal: OnCardEvent C\nNormal: OnCommunicationErrorEvent E\n"
                + "Normal: OnTerminalMaintenanceEvent\nNormal: OnAccountSearchEvent\n", log.ToString());
        }
    }
}
