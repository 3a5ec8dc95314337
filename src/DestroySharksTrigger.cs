/*
 * Calls the matching shark's removal method whenever a collider enters this object's trigger. The
 * entering object's tag selects which component to look up and which method to call. The tag
 * checks are independent, but a GameObject has one tag, so at most one call happens per entry.
 */
using UnityEngine;

public class DestroySharksTrigger : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Unity calls this on trigger entry. A tagged object must carry the matching component on the
    /// same GameObject, because the result of GetComponent is used without a null check.
    /// </summary>
    void OnTriggerEnter(Collider Col)
    {


        // Destroy regeluar Shark
        if (Col.gameObject.CompareTag("BlueShark"))
        {
            Col.gameObject.GetComponent<Sharks>().Destroy();
        }

        // Destroy Hammer Shark
        if (Col.gameObject.CompareTag("HammerdShark"))
        {
            Col.gameObject.GetComponent<HammerdShark>().Destroy();
        }

        // Destroy SmallFastShark
        if (Col.gameObject.CompareTag("SmallFastShark"))
        {
            Col.gameObject.GetComponent<SmallFastShark>().Destroy();
        }

        // Destroy BigSlowShark
        if (Col.gameObject.CompareTag("BigSlowShark"))
        {
            Col.gameObject.GetComponent<BigSlowShark>().Destroy();
        }

        if (Col.gameObject.CompareTag("WhiteShark"))
        {
            // White sharks are removed through DieWhiteShark rather than a Destroy method.
            Col.gameObject.GetComponent<WhiteSharkScript>().DieWhiteShark();
        }
    }
}
