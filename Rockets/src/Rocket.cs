using System;
using System.Drawing;
namespace Rockets {
	/// <summary>
	/// Physics runs in metres but positions are used directly as pixels, so one metre is one pixel.
	/// </summary>
	public class Rocket : IRocket {
		private static Pen SkyPen = System.Drawing.Pens.Azure;
		private static Brush SkyFill = System.Drawing.Brushes.Azure;
		private static Brush GroundFill = System.Drawing.Brushes.Brown;
		private static Pen RocketPen = System.Drawing.Pens.Black;
		private static Pen FlamesPen = System.Drawing.Pens.Red;
		private const double RocketLength=20; //metres
		private const double OneDegree   =Math.PI/180;
		private const double G           = -9.8; // vertical acceleration due to gravity in m/s/s
		/// <summary>
		/// Coast(1) runs about 1/0.06, so roughly 17 steps.
		/// </summary>
		private const double T           =0.06;  // time interval in seconds
		FontFamily fontFamily = new FontFamily("Arial");
		Font arialFont        = new Font("Arial", 20,FontStyle.Regular);
		double Vx=0,Vy=0,      // instantaneous velocity in m/s
		       Sx=0,Sy=0,      // space in m
			   Rx=0,Ry=0,      // numbers to draw the rocket using offsets			   
			   Ax=0,Ay=0,      // numbers to draw flames using offsets
			   Theta=Math.PI/2;// described by the rocket's orientation			   
		int    Px=0,Py=0;      // position of something in coordinates
		double EngineThrust   = 0;   // all engines off
		/// <summary>
		/// Elapsed flight time in seconds, advanced by T each step.
		/// </summary>
		double Counter        = 0;   // units of T
		IArena RArena = null;
		Graphics Canvas = null;
		public Rocket(IArena rArena,int startX,int startY)  {
			RArena = rArena;
			Canvas = RArena.Surface.Canvas;
			Px=startX;Old_Px=Px;
			Py=startY;Old_Py=Py;
		}
		public void IncThrustLevel(int level) => EngineThrust=EngineThrust+level; // increase thrust
		public void DecThrustLevel(int level) => EngineThrust=EngineThrust-level; // decrease thrust
		/// <summary>
		/// Coast adds to the running clock, so durations add up across calls rather than
		/// restarting.
		/// </summary>
		public void Coast(int duration)       => Fly(Counter + duration);
		public void EnginesOn()               => EngineThrust = 10; // a nice, default level of thrust
		public void EnginesOff()              => EngineThrust =  0; // no thrust, allow to free-fall       
		/// <summary>
		/// Theta is in radians with pi/2 pointing straight up; left turns increase it.
		/// </summary>
		public void TurnLeft(int angle)       => Theta = Theta + angle*OneDegree;
		public void TurnRight(int angle)      => Theta = Theta - angle*OneDegree;		
		/// <summary>
		/// Draws the triangle and its mirror across the baseline, so the y2 offsets below also give
		/// the lower half.
		/// </summary>
		void Flame(Brush B,int x1, int y1, int x2, int y2, int x3, int y3) {
			Canvas.FillPolygon(B,new Point[] {new Point(Px+x1, Py+y1),new Point(Px+x2, Py+y2),new Point(Px+x3, Py+y3)});
			Canvas.FillPolygon(B,new Point[] {new Point(Px+x1, Py+y1),new Point(Px+x2, Py-y2),new Point(Px+x3, Py+y3)});
			RArena.Surface.Delay(0); // to let the user see it
		}
		void Explosion() {
			Flame(Brushes.Yellow,-40, 00,-20,-30, 00, 00);
			Flame(Brushes.Yellow,-20, 00,  0,-30, 20, 00);
			Flame(Brushes.Yellow,  0, 00, 20,-30, 40, 00);
			Flame(Brushes.Red,   -30, 00,-20,-20, 00, 00);
			Flame(Brushes.Red,    10, 00, 20,-20, 30, 00);
			Flame(Brushes.Red,   -10, 00,  0,-20, 10, 00);
			Flame(Brushes.Yellow,-10, 00, -5,-10, 00, 00);
			Flame(Brushes.Yellow, 10, 00,  5,-10, 00, 00);
			Flame(Brushes.Yellow, -5, 00,  0,-10,  5, 00);
		}
		void Message(string msg){        
			Canvas.DrawString(msg, arialFont, Brushes.Blue, new PointF(100, 100));
			RArena.Surface.Delay(0); // to let the user see it
		}
		/// <summary>
		/// Erasing uses the positions and offsets from the previous step, so these must be saved
		/// before new ones are computed.
		/// </summary>
		int Old_Px=0 ,Old_Py=0; // previous position of rocket (to erase it)
		double Old_Rx=0, Old_Ry=0,      // previous numbers to draw the rocket using offsets    
		       Old_Ax=0, Old_Ay=0;      // previous numbers to draw flames using offsets
		void UndrawRocket() {
			Canvas.DrawLine(SkyPen,Old_Px ,Old_Py, Old_Px +(int)Old_Rx, Old_Py -(int)Old_Ry);
			Canvas.DrawLine(SkyPen,Old_Px ,Old_Py, Old_Px -(int)Old_Ax, Old_Py +(int)Old_Ay);
		}
		bool Upright    =true;
		bool OffScreen  =false;
		bool HitGround  =false;
		bool Descending =false;
		void Fly(double until) { 
    		// Once OffScreen or HitGround is set, later Coast calls return at once and only repeat
    		// the ending checks.
    		while(!OffScreen && !HitGround && Counter <= until) {
				UndrawRocket();				
				// Flame is drawn opposite to the nose, from the tail along the negative thrust
				// direction.
				Canvas.DrawLine(RocketPen,Px ,Py, Px +(int)Rx, Py -(int)Ry);
				if (EngineThrust>0) 
					Canvas.DrawLine(FlamesPen,Px ,Py, Px -(int)Ax, Py +(int)Ay);
				RArena.Surface.Delay(0);
				// update coordinates (store old ones)
				Counter = Counter + T; // increase time
				Old_Px=Px;
				Old_Py=Py;
				Old_Rx=Rx;
				Old_Ry=Ry;
				Old_Ax=Ax;
				Old_Ay=Ay;
				// Compute new coordinates and attributes
                // Compute distance
                //     PreviousVelocity = instantaneous velocity at current time (before change)
                //         On first iteration, it will be 0 
                //     Acceleration = change in velocity due to thrust and gravity
                //     Combine to compute instantaneous velocity at current time (after change)
                
                // Constants:
    			// RocketLength = 20 Length of the rocket in metres 
    			// OneDegree   = Math.PI / 180 one degree in radians
    			// G           = -9.8 Vertical acceleration due to gravity in m/s/s
    			// T           = 0.06 time interval for this computation sequence
				Rx = RocketLength*Math.Cos(Theta);
				Ry = RocketLength*Math.Sin(Theta);
				
				// Acceleration is function of Theta (Newton's laws of motion)
				// EngineThrust is constant (Air Resistance ignored)
				Ax = EngineThrust*Math.Cos(Theta);
				Ay = EngineThrust*Math.Sin(Theta);
				Vx = Vx + Ax*T;			            // instantaneous velocity after change
				Vy = Vy + (Ay + G)*T;                            // includes gravity
				// Sx and Sy are this step's displacement, not a total; the int casts drop
				// fractions, so moves under one pixel are lost.
				Sx = Vx*T+0.5*Ax*T*T;               // Newton's formula for linear acceleration horizontally
				Sy = Vy*T+0.5*Ay*T*T;               // Newton's formula for linear acceleration vertically
				Px = Px + (int)Sx; 
				// Screen y grows downward, so upward displacement is subtracted.
				Py = Py - (int)Sy;
				// The rectangle spans the rocket from tail to nose; for an upright rocket Rx is
				// about 0, so its width is 0.
				OffScreen=RArena.LeftUniverse(new Rectangle((int)Rx<0?Px+(int)Rx:Px,(int)Ry>0?Py-(int)Ry:Py,
							                 Math.Abs((int)Rx),Math.Abs((int)Ry)));
				HitGround=RArena.Collision(   new Rectangle((int)Rx<0?Px+(int)Rx:Px,(int)Ry>0?Py-(int)Ry:Py,
							                 Math.Abs((int)Rx),Math.Abs((int)Ry)));
			} // end while
			// Safe landing requires Theta within 0.001 rad of pi/2; after left 45 then right 45 it
			// returns to pi/2.
			Upright   =  Theta>=Math.PI/2-0.001 && Theta<=Math.PI/2+0.001; // pretty close to 90 degrees
			// Descending compares against the position before the last step; greater y means
			// moving down.
			Descending= (Py>Old_Py);
			if (HitGround) {  
				if (Upright&&Descending) 
					Message("The rocket has landed safely");
				else {
					HitGround=true;
					UndrawRocket();	
					Explosion();
					Message("The rocket has crashed");
				}
			} else if (OffScreen) {
				UndrawRocket();
				Message("The rocket has flown out of sight!");
			}
		} // end Fly
	} // end class
}
