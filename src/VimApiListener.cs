/*
 * Receives Vim API callbacks and logs each one by type. Only connection changes of type Closed or
 * Reestablished reach the rest of the plugin, as ConnectionDisconnected or ConnectionReestablished
 * through the ConnectionStatusChanged event. That event's handler is supplied through the
 * constructor. Barcode, card, maintenance and account-search events are only logged.
 */
using MelveDex.Domain.ExternalAccessoryManagement;
using System;
using Verifone.Vim.Api.Events;
using Verifone.Vim.Api.Listeners;

namespace MelveDex.Plugin.Verifone.Nordic.Standard.Vim.Listeners
{
    internal class VimApiListener : IVimApiListener
    {
        public event ConnectionStatusChanged ConnectionStatusChanged;

        /// <summary>
        /// The supplied handler is subscribed at construction. Passing null adds nothing, and the
        /// null-conditional invokes below then raise nothing.
        /// </summary>
        public VimApiListener(ConnectionStatusChanged connectionStatusChanged)
        {
            this.ConnectionStatusChanged += connectionStatusChanged;
        }

        public void OnBarcodeScanEvent(BarcodeScanEvent p0)
        {
            PluginLogger.Log(MelveDex.Domain.LoggingLevel.Normal, "OnBarcodeScanEvent " + p0.Barcode);
        }

        public void OnCardEvent(CardEvent p0)
        {
            PluginLogger.Log(MelveDex.Domain.LoggingLevel.Normal, "OnCardEvent " + p0.Type.ToString());
        }

        public void OnCommunicationErrorEvent(CommunicationErrorEvent p0)
        {
            // Communication errors are logged only and do not change the reported connection
            // status.
            PluginLogger.Log(MelveDex.Domain.LoggingLevel.Normal, "OnCommunicationErrorEvent " + p0.Type.ToString());
        }

        public void OnConnectionChangedEvent(ConnectionChangedEvent p0)
        {
            PluginLogger.Log(MelveDex.Domain.LoggingLevel.Normal, "OnConnectionChangedEvent " + p0.Type.ToString());

            // The match compares the type's name as text. Any other type is logged only and raises
            // no status change.
            if (p0.Type.ToString().Equals("Closed"))
            {
                ConnectionStatusChanged?.Invoke(ConnectionStatus.ConnectionDisconnected);
            }
            else if (p0.Type.ToString().Equals("Reestablished"))
            {
                ConnectionStatusChanged?.Invoke(ConnectionStatus.ConnectionReestablished);
            }
        }

        public void OnTerminalMaintenanceEvent(MaintenanceEvent p0)
        {
            PluginLogger.Log(MelveDex.Domain.LoggingLevel.Normal, "OnTerminalMaintenanceEvent");
        }

        public void OnAccountSearchEvent(AccountSearchEvent accountSearchEvent)
        {
            PluginLogger.Log(MelveDex.Domain.LoggingLevel.Normal, "OnAccountSearchEvent");
        }
    }
}
