using UnityEngine;

public class Boss1end : MonoBehaviour
{
    public bool Enemy = true;

    // Use this for initialization
    void Start ()
    {
       

	}
	
	// Update is called once per frame
	void Update ()
    {
        // The scene search runs every frame; the end animation starts once no "Enemy"-tagged
        // object is left.
        if (GameObject.FindGameObjectWithTag("Enemy"))
        {
            Enemy = true;
        }
        else
        {
            Enemy = false;
                }

        if (!Enemy)
        {
            Animator anim = GetComponent<Animator>();
            // Play restarts the state each frame while no enemy remains.
            anim.Play("endBoss1aidle");
        }



        
    }
}
