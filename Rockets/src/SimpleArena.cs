using System;
using System.Drawing;
using Animation;
namespace Rockets {
	// SimpleArena is a minimum
	// Rectangle to mark the extent of the Arena
	public partial class SimpleArena : IArena {
		Rectangle Rect;   // encapsulates a Position,Width and Height		
		// maintain an iAnimationSurface-producing animation
		IAnimationSurface LocalSurface=null;
		public IAnimationSurface Surface { get{return LocalSurface; } }
		Graphics LocalCanvas = null;
		private int MaxX   = 0;
		private int MaxY   = 0;
		private System.Collections.ArrayList Obstacles=null; // set of Rectangles
		public SimpleArena()                 => Initialise(800,800);
		public SimpleArena(int maxX, int maxY) => Initialise(maxX, maxY);
		void Initialise(int maxX, int maxY) {
			MaxX = maxX;
			MaxY = maxY;
			Rect = new Rectangle(0, 0, MaxX, MaxY);
			Obstacles = new System.Collections.ArrayList();
			AnimationForm LocalForm = new AnimationForm(MaxX, MaxY);
			LocalForm.Show(); // on screen while the rocket flies, so each Delay repaints it
			LocalSurface = LocalForm;
			LocalCanvas = LocalForm.Canvas;
		}
		public bool Collision (Rectangle r)    {
			bool FoundIt = false;
			// The loop stops at the first obstacle hit; an empty list never reports a collision.
			for(int i=0;i<Obstacles.Count && !FoundIt;i++)
			   if (((Rectangle)Obstacles[i]).IntersectsWith(r))FoundIt =true;
		   return FoundIt;
		}	   
		/// <summary>
		/// Leaving the arena means any part of the rectangle lies outside Rect, not the whole of
		/// it.
		/// </summary>
		public bool LeftUniverse(Rectangle r)  => !Rect.Contains(r);
		public void AddObject (Rectangle r)    => Obstacles.Add(r);
	}
}
