/*
 * Moves a character controller from one Rewired player's movement axes and fires a short-lived
 * bullet on a button press. Awake caches the player and the CharacterController, or destroys the
 * object when Rewired is not ready. Update then reads input, moves the character and spawns
 * bullets.
 */
namespace Rewired.Demos
{
    using System;
    using UnityEngine;

    [RequireComponent(typeof(CharacterController)), AddComponentMenu("")]
    public class CustomControllerDemo_Player : MonoBehaviour
    {
        public int playerId;
        public float speed;
        public float bulletSpeed;
        public GameObject bulletPrefab;
        private Player player;
        private CharacterController characterController;

        private void Awake()
        {
            if (!ReInput.isReady)
            {
                Destroy(base.gameObject);
            }
            else
            {
                this.player = ReInput.players.GetPlayer(this.playerId);
                this.characterController = base.GetComponent<CharacterController>();
            }
        }

        private void Update()
        {
            if (ReInput.isReady)
            {
                Vector3 direction = new Vector3(this.player.GetAxis("Move Horizontal"), this.player.GetAxis("Move Vertical"));
                // Only input longer than 1 is normalized: (1,1) has squared length 2 and becomes
                // about (0.707,0.707), while (0.5,0.5) is kept, so diagonals are no faster than
                // straight moves.
                if (direction.sqrMagnitude > 1f)
                {
                    direction.Normalize();
                }
                // Multiplying by deltaTime makes speed a distance per second.
                this.characterController.Move((direction * this.speed) * Time.deltaTime);
                if (this.player.GetButtonDown(0xa))
                {
                    GameObject go = UnityEngine.Object.Instantiate<GameObject>(this.bulletPrefab);
                    // Scale is multiplied per axis: for example, a prefab scale of (1,1,1) on a
                    // player scaled (2,2,2) gives (2,2,2).
                    go.transform.localScale = new Vector3(go.transform.localScale.x * base.transform.localScale.x, go.transform.localScale.y * base.transform.localScale.y, go.transform.localScale.z * base.transform.localScale.z);
                    go.transform.position = base.transform.position;
                    go.transform.rotation = base.transform.rotation;
                    // The bullet travels along the current move direction, so with no movement
                    // input its velocity is zero.
                    go.GetComponent<Rigidbody>().velocity = direction * this.bulletSpeed;
                    // Each bullet is removed 2.5 seconds after it spawns.
                    UnityEngine.Object.Destroy(go, 2.5f);
                }
            }
        }
    }
}
