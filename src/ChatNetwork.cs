/*
 * Lets the owning player type a chat line and shows it as a speech bubble above their networked
 * object. Update blocks movement while the input field has focus, and on Return it sends the text
 * to the server. The server spawns a bubble child, positions it and sends the text to clients.
 * Each client then asks the server to destroy the bubble after four seconds. Objects are found by
 * name, so the renaming in OnNetworkSpawn must happen before any message is sent.
 */
using TMPro;
using Unity.Netcode;
using UnityEngine;

public class ChatNetwork : NetworkBehaviour
{
    TMP_InputField text;
    Transform messagePrefab;
    GameObject instance;
    // Start is called before the first frame update
    void Start()
    {
        messagePrefab = SpawnPrefabs.i.MessagePrefab;
        text = GameObject.Find("ChatNetwork").transform.Find("Canvas").Find("InputField").GetComponent<TMP_InputField>();
    }
    public override void OnNetworkSpawn()
    {
        // Naming the object after its owner client id lets the RPCs find this player's object with
        // GameObject.Find on that id.
        transform.name = OwnerClientId.ToString();
    }
    void Update()
    {
        if (IsOwner)
        {
            ulong id = NetworkManager.Singleton.LocalClientId;
            if (text.isFocused)
            {
                transform.GetComponent<Movments>().move = false;
            }
            else
            {
                transform.GetComponent<Movments>().move = true;
            }
            if (Input.GetKeyDown(KeyCode.Return))
            {
                text = GameObject.Find("ChatNetwork").transform.Find("Canvas").Find("InputField").GetComponent<TMP_InputField>();
                istantiateServerRpc(id, text.text);
                text.text = null;
            }
        }
    }
    [ServerRpc(RequireOwnership = true)]
    void istantiateServerRpc(ulong id, string message)
    {
        // The id argument is overwritten with this object's owner, so the bubble is tied to the
        // sender's object whatever id was passed.
        id = OwnerClientId;
        if (!GameObject.Find(id.ToString()).transform.Find("Message(Clone)"))
        {
            Instantiate(messagePrefab.gameObject, transform);
            GameObject message1 = GameObject.Find(id.ToString()).transform.Find("Message(Clone)").gameObject;
            message1.GetComponent<NetworkObject>().Spawn(false);
            message1.transform.GetComponent<TextMeshPro>().ForceMeshUpdate(false, false);
            message1.transform.SetParent(transform);
            message1.transform.SetLocalPositionAndRotation(new Vector3(0.1f, 1f,0f), Quaternion.identity);

            HandlerClientRpc(message, id);
        }
        else
        {
            // The old bubble is removed at once, so the recursive call finds none and takes the
            // spawn branch.
            DestroyImmediate(transform.Find("Message(Clone)").gameObject);
            istantiateServerRpc(id, message);
        }
    }
    [ClientRpc]
    void HandlerClientRpc(string value, ulong id)
    {
        GameObject message = GameObject.Find(id.ToString()).transform.Find("Message(Clone)").gameObject;
        TextMeshPro bubbleText = message.transform.GetComponent<TextMeshPro>();
        bubbleText.richText = false;
        bubbleText.SetText(value, true);
        DestroyMessageServerRpc(id);
    }

    [ServerRpc(RequireOwnership = false)]
    void DestroyMessageServerRpc(ulong id)
    {
        GameObject message = GameObject.Find(id.ToString()).transform.Find("Message(Clone)").gameObject;
        Destroy(message, 4f);
    }

}
