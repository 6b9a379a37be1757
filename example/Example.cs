/*
 * Drives the plugin's two listeners from the console. Each input line is a command word and an
 * optional value, which becomes the matching terminal event and is passed to the listener. Logging
 * is set to Verbose so messages of both levels print.
 */
#:project ../src/MelveDex.Plugin.Verifone.Nordic.Standard.csproj
// Plays the VIM API's part: hands the listeners terminal events read from standard input.
using MelveDex.Plugin.Verifone.Nordic.Standard;
using MelveDex.Plugin.Verifone.Nordic.Standard.Vim.Listeners;
using Verifone.Vim.Api.Events;

PluginLogger.Level = MelveDex.Domain.LoggingLevel.Verbose;
var terminalConnectListener = new TerminalConnectListener();
var vimApiListener = new VimApiListener(status => Console.WriteLine("Host told: " + status));
while (Console.ReadLine() is string line)
{
    // Split at the first space only, so "barcode 12 34" gives the value "12 34".
    var words = line.Split(' ', 2);
    var value = words.Length > 1 ? words[1] : "";
    // An unknown command word matches no case and is skipped.
    switch (words[0])
    {
        case "connect":
            var connectEvent = new TerminalConnectEvent { TerminalInformation = value };
            terminalConnectListener.OnTerminalConnect(connectEvent);
            // Shows whether the listener accepted the terminal.
            Console.WriteLine("Accepted: " + connectEvent.Accepted);
            break;
        case "connection": vimApiListener.OnConnectionChangedEvent(new ConnectionChangedEvent { Type = value }); break;
        case "barcode": vimApiListener.OnBarcodeScanEvent(new BarcodeScanEvent { Barcode = value }); break;
        case "card": vimApiListener.OnCardEvent(new CardEvent { Type = value }); break;
        case "error": vimApiListener.OnCommunicationErrorEvent(new CommunicationErrorEvent { Type = value }); break;
        case "maintenance": vimApiListener.OnTerminalMaintenanceEvent(new MaintenanceEvent()); break;
        case "accountsearch": vimApiListener.OnAccountSearchEvent(new AccountSearchEvent()); break;
    }
}
