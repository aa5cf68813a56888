/*
 * Keeps this object's x at the target's x plus offset. Trackoff pauses that for three seconds,
 * then Track resumes it and broadcasts Again to the player.
 */
using System.Collections;
using UnityEngine;
using System;

[Serializable]
public class follow : MonoBehaviour
{
	public Transform target;

	public bool track = true;

	public float offset;

	public virtual void Start()
	{
	}

    public virtual void Update() {
        if (track) {
            Vector3 position = transform.position;
            // Only x changes: a target at x = 10 with offset -2 puts this object at x = 8, and y
            // and z are left as they are.
            position.x = target.position.x + offset;
            transform.position = position;
        }
    }
    public virtual void Track()
    {
        // Needs an active Player-tagged object; FindGameObjectWithTag returns null when there is
        // none.
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        player.BroadcastMessage("Again");
        track = true;
    }
    public virtual IEnumerator Trackoff()
    {
        track = false;
        yield return new WaitForSeconds(3.0f);
        Track();
    }

	public virtual void Main()
	{
	}
}
