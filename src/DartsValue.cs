/*
 * Adds value to GameManager.dartsScore on the first Player hit; PutTheOriginalPlace re-arms it and
 * restores the start pose.
 */
using UnityEngine;

public class DartsValue : MonoBehaviour
{

    /// <summary>
    /// Static: one scoring hit on any instance blocks all instances until a reset.
    /// </summary>
    static bool once = true;
    public int value = 0;
    Vector3 originalPos;
    // Start is called before the first frame update
    void Start()
    {
        once = true;
        originalPos = transform.position;
    }

    private void OnCollisionEnter(Collision collision)
    {
        if (collision.transform.root.gameObject.name == "Player" && once)
        {
            GameManager.dartsScore += value;
            once = false;
        }
    }

    public void PutTheOriginalPlace()
    {
        once = true;
        transform.position = originalPos;
        transform.rotation = Quaternion.identity;
    }
}
