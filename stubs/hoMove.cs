// Stand-in for the waypoint-path asset: moves its object along the
// waypoints the scene gives it, at speed units a second, looping; Pause stops it and Resume goes on.
using UnityEngine;

public class hoMove : MonoBehaviour
{
    public Vector3[] waypoints = new Vector3[0];
    public float speed = 2;
    int next;
    bool paused;

    void Update()
    {
        if (paused || waypoints.Length == 0)
            return;
        transform.position = Vector3.MoveTowards(transform.position, waypoints[next], speed * Time.deltaTime);
        if (Vector3.Distance(transform.position, waypoints[next]) < 0.001f)
            next = (next + 1) % waypoints.Length;
    }

    public void Pause()
    {
        paused = true;
    }

    public void Resume()
    {
        paused = false;
    }
}
