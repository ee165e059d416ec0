/*
 * Declares a tilt demo component with a target transform, speed, and private controller and player
 * fields.
 */
namespace Rewired.Demos {
	using UnityEngine;
	using Rewired.Data.Mapping;

    [AddComponentMenu("")]
    public class CustomControllersTiltDemo : MonoBehaviour {

        public Transform target;
        public float speed;

        private CustomController controller;
        private Player player;
	}
}
