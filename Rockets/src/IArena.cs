/*
 * Gives rockets a drawing surface, obstacle rectangles and boundary checks.
 */
using System.Drawing;
using Animation;
namespace Rockets {
	public interface IArena  {
		IAnimationSurface Surface  { get; }
		bool Collision (Rectangle r);
		bool LeftUniverse(Rectangle r);
		void AddObject(Rectangle r);
	}
}
