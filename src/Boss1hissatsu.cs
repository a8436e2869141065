using UnityEngine;

public class Boss1hissatsu : MonoBehaviour
{
    public float walkForce = 50f;
    public float maxWalkSpeed = 3f;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        // Constant force with no cap: maxWalkSpeed is never checked, so speed keeps growing except
        // as drag allows.
        GetComponent<Rigidbody2D>().AddForce(Vector2.right * walkForce);
    }
}
