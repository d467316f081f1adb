/*
 * Moves the owner's object toward the last left-clicked world point at speed units per second, and
 * stops it while move is false.
 */
using Unity.Netcode;
using UnityEngine;

public class Movments : NetworkBehaviour
{
    public float speed;
    Vector3 change;
    public bool move;
    void Start()
    {
        move = true;
        change = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        if (IsOwner)
        {
            if (move)
            {
                if (Input.GetMouseButtonDown(0))
                {
                    change = Camera.main.ScreenToWorldPoint(Input.mousePosition);

                    // Keeps the object's own z, so motion stays in its plane.
                    change.z = transform.position.z;
                }
                transform.position = Vector3.MoveTowards(transform.position, change, speed * Time.deltaTime);
            }
            else
            {
                // Resetting the target keeps the object in place when movement resumes.
                change = transform.position;
            }
        }
    }
}
