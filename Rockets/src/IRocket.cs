/*
 * Commands for flying a rocket: thrust changes, engines on or off, turns and timed coasting.
 */
namespace Rockets {
	public interface IRocket {
		void IncThrustLevel (int level);
		void DecThrustLevel (int level);
		void Coast (int duration);
		void EnginesOn ();
		void EnginesOff ();
		void TurnLeft (int angle);
		void TurnRight (int angle);
	}
}
