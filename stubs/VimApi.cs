// Stand-in for Verifone's VIM API (the terminal's SDK): only what the listeners use.
namespace Verifone.Vim.Api.Listeners
{
    using Verifone.Vim.Api.Events;

    public interface ITerminalConnectListener
    {
        void OnTerminalConnect(TerminalConnectEvent connectEvent);
    }

    public interface IVimApiListener
    {
        void OnBarcodeScanEvent(BarcodeScanEvent p0);
        void OnCardEvent(CardEvent p0);
        void OnCommunicationErrorEvent(CommunicationErrorEvent p0);
        void OnConnectionChangedEvent(ConnectionChangedEvent p0);
        void OnTerminalMaintenanceEvent(MaintenanceEvent p0);
        void OnAccountSearchEvent(AccountSearchEvent accountSearchEvent);
    }
}

namespace Verifone.Vim.Api.Events
{
    public class TerminalConnectEvent
    {
        public string TerminalInformation;
        public bool Accepted;
        public void AcceptTerminal() => Accepted = true;
    }

    public class BarcodeScanEvent
    {
        public string Barcode;
    }

    public class CardEvent
    {
        public string Type;
    }

    public class CommunicationErrorEvent
    {
        public string Type;
    }

    public class ConnectionChangedEvent
    {
        public string Type;
    }

    public class MaintenanceEvent { }

    public class AccountSearchEvent { }
}
