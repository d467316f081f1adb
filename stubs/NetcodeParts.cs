// Stands in for Netcode's NetworkAnimator and Unity Transport.
namespace Unity.Netcode.Components
{
    public class NetworkAnimator : NetworkBehaviour
    {
        protected virtual bool OnIsServerAuthoritative() => true;
    }
}

namespace Unity.Netcode.Transports.UTP
{
    public class UnityTransport : UnityEngine.Component
    {
        public (string Address, ushort Port) ConnectionData = ("127.0.0.1", 7777);
    }
}
