/*
 * Lives at most 1.15 seconds and is destroyed as soon as any contact ends. Hits on the listed tags
 * spawn the rocket effect at each contact point. From 0.3 seconds of age, any lasting contact
 * spawns effects and destroys it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class syuriken : MonoBehaviour {
	
    public Rigidbody2D rocket;
    float time;

    // Update is called once per frame
    void Update()
    {
       
        time =time+Time.deltaTime;
       
        
       if (time>=1.15f)
        {
            Destroy(this.gameObject);
        } 
        
    }
    void OnCollisionExit2D(Collision2D col)
    {
       
        
       Destroy(this.gameObject); 
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        // "Untagged" is listed so plain surfaces also spawn the effect.
        if (collision.gameObject.tag == "Buki" || collision.gameObject.tag == "tyotto" || collision.gameObject.tag == "Tobidougu" || collision.gameObject.tag == "yoko" || collision.gameObject.tag == "yokohidari" || collision.gameObject.tag == "ue" || collision.gameObject.tag == "Untagged")
        {
            foreach (ContactPoint2D contact in collision.contacts)
            {


                Instantiate(rocket, contact.point, Quaternion.Euler(new Vector3(0, 0, 0)));
            }


        }
    }

    void OnCollisionStay2D(Collision2D col) //動かない場合は再生される
    {
        
        // Before 0.3 seconds, lasting contacts do nothing; the end of contact or the lifetime
        // removes it instead.
        if (time >= 0.3f)
        {
            foreach (ContactPoint2D contact in col.contacts)
            {


                Instantiate(rocket, contact.point, Quaternion.Euler(new Vector3(0, 0, 0)));
            }

            Destroy(this.gameObject); 
        }
       
        




       

        
        

    }
}
