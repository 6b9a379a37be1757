/*
 * Handles the terminal-connect callback from the Vim API by logging the call and the event's
 * terminal information, then accepting the terminal.
 */
using Verifone.Vim.Api.Events;
using Verifone.Vim.Api.Listeners;

namespace MelveDex.Plugin.Verifone.Nordic.Standard.Vim.Listeners
{
    internal class TerminalConnectListener : ITerminalConnectListener
    {
        public TerminalConnectListener()
        {

        }

        public void OnTerminalConnect(TerminalConnectEvent connectEvent)
        {
            PluginLogger.Log(MelveDex.Domain.LoggingLevel.Normal, "TerminalConnectListener.OnTerminalConnect");

            var eventTerminalInformation = connectEvent.TerminalInformation;
            PluginLogger.Log(MelveDex.Domain.LoggingLevel.Verbose, "Event Information:" + eventTerminalInformation);

            // Acceptance has no condition, so any terminal that raises this event is accepted.
            connectEvent.AcceptTerminal();
        }
    }
}
