// Stand-in for the host program's domain types.
namespace MelveDex.Domain
{
    public enum LoggingLevel
    {
        Normal,
        Verbose
    }
}

namespace MelveDex.Domain.ExternalAccessoryManagement
{
    public enum ConnectionStatus
    {
        ConnectionDisconnected,
        ConnectionReestablished
    }

    public delegate void ConnectionStatusChanged(ConnectionStatus status);
}
