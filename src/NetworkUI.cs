/*
 * Shows the connected-player count on every peer. Only the server writes it, into a network
 * variable that everyone reads.
 */
using TMPro;
using Unity.Netcode;
using UnityEngine;

public class NetworkUi : NetworkBehaviour
{
    [SerializeField] TextMeshProUGUI text;
    private NetworkVariable<int> playersNum = new(0, NetworkVariableReadPermission.Everyone, NetworkVariableWritePermission.Server);
    void Update()
    {
        text.text = "Player Online: " + playersNum.Value;
        if (!IsServer)
        { return; }
        playersNum.Value = NetworkManager.Singleton.ConnectedClients.Count;
    }
}
