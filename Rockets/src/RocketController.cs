/*
 * Runs a fixed launch script on a rocket, then blocks until the user quits; subclasses override
 * Fly with other scripts.
 */
namespace Rockets {
	public partial class RocketController {
		protected IRocket Rocket=null;
		protected IArena RArena=null;
		public RocketController(IArena arena, IRocket rocket) {
		    RArena=arena;
		    Rocket = rocket;
		}
		public virtual void Fly() {
			Rocket.EnginesOn();
			// Thrust becomes 50, because EnginesOn sets it to 10.
			Rocket.IncThrustLevel(40);
			Rocket.Coast(1);
			Rocket.TurnLeft(45);
			Rocket.Coast(1);
			Rocket.EnginesOff();
			Rocket.TurnRight(45);
			Rocket.Coast(20);
			// Game not fully playable until WaitForQuit
			RArena.Surface.WaitForQuit();
		}
	}
}
