/*
 * Turns this object each frame to face a target chosen from twenty pairs, where the object field
 * decides whether the matching Transform is used. The pairs are checked in order from targetobj to
 * target19obj and every active one calls LookAt, so the last active pair wins; when none is active
 * the rotation is left as it was.
 */
using UnityEngine;

public class arrow : MonoBehaviour
{
    /// <summary>
    /// Activity flags, each paired by number with the Transform of the same number below; all must
    /// be assigned, because each is read every frame.
    /// </summary>
    public GameObject targetobj, target1obj, target2obj, target3obj, target4obj, target5obj, target6obj, target7obj, target8obj, target9obj, target10obj, target11obj, target12obj, target13obj, target14obj, target15obj, target16obj, target17obj, target18obj, target19obj;
    /// <summary>
    /// Points looked at; target5 is used only while target5obj is active in the hierarchy, which
    /// also requires all of its parents to be active.
    /// </summary>
    public Transform target, target1, target2, target3, target4, target5, target6, target7, target8, target9, target10, target11, target12, target13, target14, target15, target16, target17, target18, target19;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Example: with target3obj and target12obj both active, the arrow looks at target3 and
        // then at target12 in the same frame, ending on target12.
        if (targetobj.activeInHierarchy == true)
        {
            transform.LookAt(target);
        }
        if (target1obj.activeInHierarchy == true)
        {
            transform.LookAt(target1);
        }
        if (target2obj.activeInHierarchy == true)
        {
            transform.LookAt(target2);
        }
        if (target3obj.activeInHierarchy == true)
        {
            transform.LookAt(target3);
        }
        if (target4obj.activeInHierarchy == true)
        {
            transform.LookAt(target4);
        }
        if (target5obj.activeInHierarchy == true)
        {
            transform.LookAt(target5);
        }
        if (target6obj.activeInHierarchy == true)
        {
            transform.LookAt(target6);
        }
        if (target7obj.activeInHierarchy == true)
        {
            transform.LookAt(target7);
        }
        if (target8obj.activeInHierarchy == true)
        {
            transform.LookAt(target8);
        }
        if (target9obj.activeInHierarchy == true)
        {
            transform.LookAt(target9);
        }
        if (target10obj.activeInHierarchy == true)
        {
            transform.LookAt(target10);
        }
        if (target11obj.activeInHierarchy == true)
        {
            transform.LookAt(target11);
        }
        if (target12obj.activeInHierarchy == true)
        {
            transform.LookAt(target12);
        }
        if (target13obj.activeInHierarchy == true)
        {
            transform.LookAt(target13);
        }
        if (target14obj.activeInHierarchy == true)
        {
            transform.LookAt(target14);
        }
        if (target15obj.activeInHierarchy == true)
        {
            transform.LookAt(target15);
        }
        if (target16obj.activeInHierarchy == true)
        {
            transform.LookAt(target16);
        }
        if (target17obj.activeInHierarchy == true)
        {
            transform.LookAt(target17);
        }
        if (target18obj.activeInHierarchy == true)
        {
            transform.LookAt(target18);
        }
        if (target19obj.activeInHierarchy == true)
        {
            transform.LookAt(target19);
        }


    }
}
