using UnityEngine;

/// <summary>
/// Destroys its own object 1.7 s of scaled time after it starts updating.
/// </summary>
public class Powetiwakie : MonoBehaviour
{
    private float time;

    // Update is called once per frame
    void Update()
    {


        time += Time.deltaTime;
        if (time >= 1.7f)
            Destroy(gameObject);


    }


}
