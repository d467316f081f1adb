// Stands in for Netcode for GameObjects.
using UnityEngine;

namespace Unity.Netcode;

public class NetworkManager : Component
{
    public static NetworkManager Singleton;
    public GameObject PlayerPrefab;
    public ulong LocalClientId;
    public bool IsServer;
    public List<ulong> ConnectedClients = [];
    public NetworkManager() => Singleton = this;
    public void StartServer() => IsServer = true;
    public void StartHost()
    {
        StartServer();
        ConnectedClients.Add(LocalClientId);
        Instantiate(PlayerPrefab).GetComponent<NetworkObject>().Spawn();
    }

    /// <summary>
    /// StartClient does nothing in this stub, unlike Netcode, which starts a client that connects
    /// to a server.
    /// </summary>
    public void StartClient()
    {
    }
}

public class NetworkObject : Component
{
    /// <summary>
    /// Spawn here only calls OnNetworkSpawn; Netcode also registers the object for replication
    /// across the network.
    /// </summary>
    public void Spawn(bool destroyWithScene = false) => gameObject.components.OfType<NetworkBehaviour>().ToList().ForEach(b => b.OnNetworkSpawn());
}

public class NetworkBehaviour : MonoBehaviour
{
    public ulong OwnerClientId;
    public bool IsOwner => OwnerClientId == NetworkManager.Singleton.LocalClientId;
    public bool IsServer => NetworkManager.Singleton.IsServer;

    public virtual void OnNetworkSpawn()
    {
    }
}

public class NetworkVariable<T>
{
    public T Value;
    public NetworkVariable(T value, NetworkVariableReadPermission read, NetworkVariableWritePermission write) => Value = value;
}

public enum NetworkVariableReadPermission
{
    Everyone
}

public enum NetworkVariableWritePermission
{
    Server
}

public class ServerRpcAttribute : Attribute
{
    public bool RequireOwnership;
}

public class ClientRpcAttribute : Attribute
{
}
