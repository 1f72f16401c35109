using UnityEngine;

/// <summary>
/// Walks the carry character forward, then removes this object.
/// </summary>
public class destroycarryguy : MonoBehaviour
{
    public GameObject carryguy;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        carryguy.transform.Translate(Vector3.forward * 1.5f * Time.deltaTime);
        // Called every frame, so a new delayed call is queued each frame; the first one fires
        // about nine seconds after start and destroys the object.
        Invoke("reactive", 9f);
    }
    void reactive()
    {
        Destroy(this.gameObject);
    }

}
