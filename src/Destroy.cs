using UnityEngine;

/// <summary>
/// Removes its own GameObject as soon as it starts, so anything carrying it exists for at most one
/// frame.
/// </summary>
public class Destroy : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        Destroy(gameObject);
    }

    // Update is called once per frame
    void Update()
    {
    }
}
