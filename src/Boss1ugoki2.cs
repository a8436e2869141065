/*
 * Turns the object toward the player while a Player-tagged collider stays in its trigger, flipping
 * facingRight and the sign of localScale.x. Here x is the player's position minus the object's
 * own.
 */
using UnityEngine;

public class Boss1ugoki2 : MonoBehaviour {
    private Vector2 Position; //オブジェクトの位置
    public bool facingRight = true;
    void OnTriggerStay2D(Collider2D col) // トリガーに触れている間
    {
        Position = transform.position;
        float x = (GameObject.FindGameObjectWithTag("Player").transform.position.x - Position.x);

       


        if (col.tag == "Player" && x < 0 && !facingRight || col.tag == "Player" && x > 0 && facingRight)
        {
            facingRight = !facingRight;

            // 画像を反転させます。
            Vector3 theScale = transform.localScale;
            theScale.x *= -1;
            transform.localScale = theScale;
        }

    }
}
