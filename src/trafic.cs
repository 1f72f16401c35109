/*
 * Drives a vehicle around the children of waypoints: it moves forward at speed units per second
 * and turns toward child i, and each trigger tagged way that it enters advances i and hides that
 * waypoint.
 */
using UnityEngine;

public class trafic : MonoBehaviour
{


    public float speed, wheel_rotation_speed;
    float rotation_speed = 1500.0f;
    public Transform waypoints;
    public int i;
    public Transform[] wheels;
    static int count = 0;
    bool flag;
    // Use this for initialization
    void Start()
    {
        print("waypoints childs count Traffic " + waypoints.childCount);


    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(Vector3.forward * Time.deltaTime * speed);

        float step = 2 * Time.deltaTime;
        Vector3 targetDir = waypoints.GetChild(i).position - transform.position;
        // Turns at most 2 radians per second toward the current waypoint.
        Vector3 newDir = Vector3.RotateTowards(transform.forward, targetDir, step, 100);
        transform.rotation = Quaternion.LookRotation(newDir);

    }
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "way")
        {
            i++;
            print("traffic " + i);
            Debug.Log("Collided");
            col.gameObject.SetActive(false);
            // After the last waypoint, i wraps to 0, e.g. with 4 children, hitting the fourth
            // makes i 4; every waypoint is reactivated one second later.
            if (waypoints.childCount == i)
            {
                i = 0;
                waypoints.GetChild(0).gameObject.SetActive(true);
                col.gameObject.SetActive(false);
                Invoke("active", 1f);
            }
        }
    }
    void active()
    {
        foreach (Transform child in waypoints.GetComponentInChildren<Transform>())
        {
            child.gameObject.SetActive(true);

        }
    }
}
