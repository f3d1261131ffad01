using UnityEngine;

public class RingValue : MonoBehaviour
{

    public int value = 0;

    // The thrown rider (root named "Player") passing through the ring scores its value.
    private void OnTriggerEnter(Collider other)
    {
        if (other.transform.root.gameObject.name == "Player")
        {
            GameManager.ringScore += value;
        }
    }
}
