using UnityEngine;

public class CatchPlayer : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnCollisionEnter(Collision collision)
    {
        if (collision.transform.root.gameObject.name == "Player")
        {
            // Freezes only the touched body that owns a Rigidbody, not the whole player.
            collision.transform.gameObject.GetComponent<Rigidbody>().isKinematic = true;
            collision.transform.gameObject.GetComponent<Rigidbody>().useGravity = false;
        }
    }
}
