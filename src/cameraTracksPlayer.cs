/*
 * Keeps the camera at a fixed horizontal distance from the object tagged Player. It follows the
 * player on x only, and y and z stay where they are.
 */
using UnityEngine;

public class cameraTracksPlayer : MonoBehaviour
{
    
    private Transform player;

    private float offsetX;

    void Start()
    {
        GameObject playerObject = GameObject.FindGameObjectWithTag("Player");
        if (playerObject == null) return;

        player = playerObject.transform;
        // For example, with the camera at x=2 and the player at x=-3 the offset is 5, so when the
        // player reaches x=10 the camera moves to x=15.
        offsetX = transform.position.x - player.position.x;
	}

	void Update ()
	{
	    if (player != null)
	    {
	        Vector3 newPos = transform.position;

	        newPos.x = player.position.x + offsetX;

	        transform.position = newPos;
	    }

	}

}
