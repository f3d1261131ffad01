/*
 * Spins a coin; a collider tagged tagToCheck entering plays the sound, hides the mesh and, in game
 * modes 3 and 4, pops +100 or +500 text at the player; when it leaves, the coin is destroyed three
 * seconds later.
 */
using UnityEngine;

public class CoinPickup : MonoBehaviour {
	public string tagToCheck = "Player";
	public GameObject mesh;
    AudioSource audioSource;
    bl_HUDText  HudText;
    GameObject player;
    int modeTemp;

    // Use this for initialization
    void Start ()
    {
        player = GameObject.FindGameObjectWithTag("Player");

        HudText = GameObject.Find("HUDText").GetComponent<bl_HUDText>();
        audioSource = GetComponent<AudioSource>();
        // The mode defaults to 1 when no GameMode preference is saved, and mode 1 shows no popup.
        modeTemp = PlayerPrefs.GetInt("GameMode", 1);
    }
	
	
	// Update is called once per frame
	void FixedUpdate () {

		transform.Rotate(Vector3.up * Time.deltaTime * 100);

	}
	
	void OnTriggerEnter(Collider col)
	{
		if(col.tag == tagToCheck)
		{
			audioSource.Play();

            if(modeTemp == 3)
            {
                HudText.NewText("+100", player.transform, bl_Guidance.LeftUp);
            }else if(modeTemp == 4)
            {
                HudText.NewText("+500", player.transform, bl_Guidance.LeftUp);

            }
			mesh.SetActive(false);

		}
	}

	void OnTriggerExit(Collider col)
	{
		if(col.tag == tagToCheck)
		{
			Destroy(this.gameObject, 3.0f);
		}
	}


}
