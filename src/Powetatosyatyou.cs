using UnityEngine;

public class Powetatosyatyou : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Plays the endring state as soon as this object starts.
        Animator anim = GetComponent<Animator>();
        anim.Play("endring");
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
