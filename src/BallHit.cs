/*
 * Sets RagdollCreator.isRagdoll when anything under a Player-tagged root collides with this.
 */
using UnityEngine;

public class BallHit : MonoBehaviour
{
    private void OnCollisionEnter(Collision target)
    {
        if(target.transform.root.tag == "Player")
        {
            RagdollCreator.isRagdoll = true;
        }
    }
}
