/*
 * StartPush loads the 0-1.Opening scene with no saved state touched.
 */
using UnityEngine;
//リトライ
public class scenetaitoru : MonoBehaviour
{

    public void StartPush()
    {
        Application.LoadLevel("0-1.Opening");
    }
}
