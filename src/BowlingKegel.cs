/*
 * Counts one knocked-down pin into GameManager.bowlingKegel the first time it tips over, and plays
 * its sound then and on its first collision; PutTheOriginalPlace returns it to its start pose.
 */
using UnityEngine;

public class BowlingKegel : MonoBehaviour
{

    Vector3 originalPos;
    bool once = true;
    bool onceCollision = true;
    void Start()
    {
        once = true;
        onceCollision = true;
        originalPos = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        // The dot of local up with world up is the cosine of the tilt, so below 0.75 means leaning
        // past about 41 degrees.
        float dot = Vector3.Dot(transform.up, Vector3.up);

        if (dot < 0.75f && once)
        {
            once = false;
            GameManager.bowlingKegel += 1;
            GetComponent<AudioSource>().Play();
        }
    }

    private void OnCollisionEnter(Collision collision)
    {
        if (onceCollision) {
            GetComponent<AudioSource>().Play();
            onceCollision = false;
        }
    }

    public void PutTheOriginalPlace()
    {
        once = true;
        GetComponent<Rigidbody>().velocity = Vector3.zero;
        GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
        transform.position = originalPos;
        transform.rotation = Quaternion.identity;
        GetComponent<Rigidbody>().velocity = Vector3.zero;
        GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
    }
}
