/*
 * Applies the speed field to the "Take 001" animation clip once, at Start.
 */
using UnityEngine;

public class AnimSpeed : MonoBehaviour
{

    Animation anim;
    public float speed = 1.0f;

    // Use this for initialization
    void Start()
    {
        anim = GetComponent<Animation>();
        anim["Take 001"].speed = speed;
    }
}
