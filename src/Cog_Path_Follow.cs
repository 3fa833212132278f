/*
 * Moves an object around a closed loop of 48 straight legs on the plane y = 16. The legs alternate
 * between the X and Z axes. Start picks a random leg and places the object at that leg's starting
 * corner. Update then steps along the current leg by 0.5 units per frame and moves x to the next
 * leg when the leg's end coordinate is reached exactly, going from leg 47 back to leg 0. Each
 * corner set in Start equals the end of the previous leg in Update, so moving from one leg to the
 * next never jumps.
 */
using UnityEngine;

[System.Serializable]
public class Cog_Path_Follow : MonoBehaviour
{
	/// <summary>
	/// Index of the leg being travelled, from 0 to 47. Start sets it to a random leg and Update
	/// advances it. Case k in both switches refers to the same leg, so a new leg needs an entry in
	/// both switches.
	/// </summary>
	public int x;
	
	public virtual void  Start ()
	{
		// The integer overload of Random.Range excludes its upper bound, so x is 0 to 47 and
		// always matches one of the cases below.
		x = Random.Range (0, 48);
		// Each case places the object at the first corner of leg x. The end of leg x is the first
		// corner of leg x+1. For example, leg 5 starts at (950,16,1350) and runs along Z to 375,
		// which is where case 6 begins.
		switch (x)
		{
		case 0 :
			// The height of 16 is set only here. The moves in Update change only X or Z, so the
			// object keeps this height for the whole loop.
			this.transform.position = new Vector3(1150,16,1550);
			break;
		case 1 :
			this.transform.position = new Vector3(350,16,1550);
			break;
		case 2:
			this.transform.position = new Vector3(350,16,2050);
			break;
		case 3:
			this.transform.position = new Vector3(150,16,2050);
			break;
		case 4:
			this.transform.position = new Vector3(150,16,1350);
			break;
		case 5:
			this.transform.position = new Vector3(950,16,1350);
			break;
		case 6:
			this.transform.position = new Vector3(950,16,375);
			break;
		case 7:
			this.transform.position = new Vector3(425,16,375);
			break;
		case 8:
			this.transform.position = new Vector3(425,16,700);
			break;
		case 9:
			this.transform.position = new Vector3(-400,16,700);
			break;
		case 10:
			this.transform.position = new Vector3(-400,16,-130);
			break;
		case 11:
			this.transform.position = new Vector3(425,16,-130);
			break;
		case 12:
			this.transform.position = new Vector3(425,16,175);
			break;
		case 13:
			this.transform.position = new Vector3(950,16,175);
			break;
		case 14:
			this.transform.position = new Vector3(950,16,-780);
			break;
		case 15:
			this.transform.position = new Vector3(-250,16,-780);
			break;
		case 16:
			this.transform.position = new Vector3(-250,16,-3060);
			break;
		case 17:
			this.transform.position = new Vector3(660,16,-3060);
			break;
		case 18:
			this.transform.position = new Vector3(660,16,-2760);
			break;
		case 19:
			this.transform.position = new Vector3(1010,16,-2760);
			break;
		case 20:
			this.transform.position = new Vector3(1010,16,-4060);
			break;
		case 21:
			this.transform.position = new Vector3(665,16,-4060);
			break;
		case 22:
			this.transform.position = new Vector3(665,16,-3740);
			break;
		case 23:
			this.transform.position = new Vector3(-230,16,-3740);
			break;
		case 24:
			this.transform.position = new Vector3(-230,16,-5620);
			break;
		case 25:
			this.transform.position = new Vector3(800,16,-5620);
			break;
		case 26:
			this.transform.position = new Vector3(800,16,-6300);
			break;
		case 27:
			this.transform.position = new Vector3(1000,16,-6300);
			break;
		case 28:
			this.transform.position = new Vector3(1000,16,-5420);
			break;
		case 29:
			this.transform.position = new Vector3(-30,16,-5420);
			break;
		case 30:
			this.transform.position = new Vector3(-30,16,-3940);
			break;
		case 31:
			this.transform.position = new Vector3(470,16,-3940);
			break;
		case 32:
			this.transform.position = new Vector3(470,16,-4260);
			break;
		case 33:
			this.transform.position = new Vector3(2270,16,-4260);
			break;
		case 34:
			this.transform.position = new Vector3(2270,16,-2540);
			break;
		case 35:
			this.transform.position = new Vector3(475,16,-2540);
			break;
		case 36:
			this.transform.position = new Vector3(475,16,-2860);
			break;
		case 37:
			this.transform.position = new Vector3(-50,16,-2860);
			break;
		case 38:
			this.transform.position = new Vector3(-50,16,-980);
			break;
		case 39:
			this.transform.position = new Vector3(1150,16,-980);
			break;
		case 40:
			this.transform.position = new Vector3(1150,16,175);
			break;
		case 41:
			this.transform.position = new Vector3(1680,16,175);
			break;
		case 42:
			this.transform.position = new Vector3(1680,16,-130);
			break;
		case 43:
			this.transform.position = new Vector3(2500,16,-130);
			break;
		case 44:
			this.transform.position = new Vector3(2500,16,700);
			break;
		case 45:
			this.transform.position = new Vector3(1680,16,700);
			break;
		case 46:
			this.transform.position = new Vector3(1680,16,375);
			break;
		case 47:
			this.transform.position = new Vector3(1150,16,375);
			break;
		}
	}
	
	/// <summary>
	/// Vector3 is a struct, so the position is copied, changed, and written back as a whole. Only
	/// the yaw is replaced, so any X or Z rotation the object already has is kept.
	/// </summary>
	private void MoveX (float delta, float yaw)
	{
		Vector3 position = this.transform.position;
		position.x += delta;
		this.transform.position = position;
		// The yaw is written on every call, not only when a leg begins. It therefore stays fixed
		// even if something else rotates the object.
		Vector3 angles = this.transform.eulerAngles;
		angles.y = yaw;
		this.transform.eulerAngles = angles;
	}
	
	/// <summary>
	/// This is the Z-axis counterpart of MoveX. Across the whole loop, moving +Z always uses yaw 90
	/// and moving -Z always uses yaw -90.
	/// </summary>
	private void MoveZ (float delta, float yaw)
	{
		Vector3 position = this.transform.position;
		position.z += delta;
		this.transform.position = position;
		Vector3 angles = this.transform.eulerAngles;
		angles.y = yaw;
		this.transform.eulerAngles = angles;
	}
	
	/// <summary>
	/// Steps are a fixed 0.5 units per frame and are not scaled by frame time.
	/// </summary>
	public virtual void  Update ()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so the object moves when "Combat" is
		// unset or 0, or at any time if it is tagged "Cog". While it is held still, x is kept, so
		// it resumes on the same leg.
		if (PlayerPrefs.GetInt("Combat") == 0 || this.tag == "Cog")
		{
			// Each case moves 0.5 units along one axis, then checks for exact equality with the
			// leg's end. Every corner is an integer and 0.5 is exact in float, so the sums hit the
			// target with no rounding. Anything else moving the object along that axis would stop
			// the check from ever matching.
			switch (x)
			{
			case 0:
				// Across the whole loop, moving -X always uses yaw 0 and moving +X always uses yaw
				// 180.
				MoveX(-0.5f, 0);
				// Leg 0 runs from X 1150 to 350, which is 800 units at 0.5 per frame, so it takes
				// 1600 frames.
				if (this.transform.position.x == 350)
					x = 1;
				break;
				
			case 1:
				MoveZ(0.5f, 90);
				if (this.transform.position.z == 2050)
					x = 2;
				break;
				
			case 2:
				MoveX(-0.5f, 0);
				if (this.transform.position.x == 150)
					x = 3;
				break;
				
			case 3:
				MoveZ(-0.5f, -90);
				if (this.transform.position.z == 1350)
					x = 4;
				break;

			case 4:
				MoveX(0.5f, 180);
				if (this.transform.position.x == 950)
					x = 5;
				break;
				
			case 5:
				// Example trace: leg 5 starts at Z 1350 and ends at Z 375, which is 975 units and
				// therefore 1950 frames. After that frame, x becomes 6 and the next frame moves
				// along X.
				MoveZ(-0.5f, -90);
				if (this.transform.position.z == 375)
					x = 6;
				break;

			case 6:
				MoveX(-0.5f, 0);
				if (this.transform.position.x == 425)
					x = 7;
				break;

			case 7:
				MoveZ(0.5f, 90);
				if (this.transform.position.z == 700)
					x = 8;
				break;

			case 8:
				MoveX(-0.5f, 0);
				if (this.transform.position.x == -400)
					x = 9;
				break;

			case 9:
				MoveZ(-0.5f, -90);
				if (this.transform.position.z == -130)
					x = 10;
				break;
				
			case 10:
				MoveX(0.5f, 180);
				if (this.transform.position.x == 425)
					x = 11;
				break;
				
			case 11:
				MoveZ(0.5f, 90);
				if (this.transform.position.z == 175)
					x = 12;
				break;
				
			case 12:
				MoveX(0.5f, 180);
				if (this.transform.position.x == 950)
					x = 13;
				break;
				
			case 13:
				MoveZ(-0.5f, -90);
				if (this.transform.position.z == -780)
					x = 14;
				break;
			
			case 14:
				MoveX(-0.5f, 0);
				if (this.transform.position.x == -250)
					x = 15;
				break;
				
			case 15:
				MoveZ(-0.5f, -90);
				if (this.transform.position.z == -3060)
					x = 16;
				break;
				
			case 16:
				MoveX(0.5f, 180);
				if (this.transform.position.x == 660)
					x = 17;
				break;
				
			case 17:
				MoveZ(0.5f, 90);
				if (this.transform.position.z == -2760)
					x = 18;
				break;
				
			case 18:
				MoveX(0.5f, 180);
				if (this.transform.position.x == 1010)
					x = 19;
				break;
				
			case 19:
				MoveZ(-0.5f, -90);
				if (this.transform.position.z == -4060)
					x = 20;
				break;
				
			case 20:
				MoveX(-0.5f, 0);
				if (this.transform.position.x == 665)
					x = 21;
				break;
				
			case 21:
				MoveZ(0.5f, 90);
				if (this.transform.position.z == -3740)
					x = 22;
				break;
				
			case 22:
				MoveX(-0.5f, 0);
				if (this.transform.position.x == -230)
					x = 23;
				break;

			case 23:
				MoveZ(-0.5f, -90);
				if (this.transform.position.z == -5620)
					x = 24;
				break;
				
			case 24:
				MoveX(0.5f, 180);
				if (this.transform.position.x == 800)
					x = 25;
				break;
				
			case 25:
				MoveZ(-0.5f, -90);
				if (this.transform.position.z == -6300)
					x = 26;
				break;

			case 26:
				MoveX(0.5f, 180);
				if (this.transform.position.x == 1000)
					x = 27;
				break;

			case 27:
				MoveZ(0.5f, 90);
				if (this.transform.position.z == -5420)
					x = 28;
				break;

			case 28:
				MoveX(-0.5f, 0);
				if (this.transform.position.x == -30)
					x = 29;
				break;

			case 29:
				MoveZ(0.5f, 90);
				if (this.transform.position.z == -3940)
					x = 30;
				break;

			case 30:
				MoveX(0.5f, 180);
				if (this.transform.position.x == 470)
					x = 31;
				break;

			case 31:
				MoveZ(-0.5f, -90);
				if (this.transform.position.z == -4260)
					x = 32;
				break;

			case 32:
				MoveX(0.5f, 180);
				// X 2270 is one of the two points farthest along +X on the loop, and the object
				// turns back toward -X two legs later.
				if (this.transform.position.x == 2270)
					x = 33;
				break;

			case 33:
				MoveZ(0.5f, 90);
				if (this.transform.position.z == -2540)
					x = 34;
				break;

			case 34:
				MoveX(-0.5f, 0);
				if (this.transform.position.x == 475)
					x = 35;
				break;

			case 35:
				MoveZ(-0.5f, -90);
				if (this.transform.position.z == -2860)
					x = 36;
				break;

			case 36:
				MoveX(-0.5f, 0);
				if (this.transform.position.x == -50)
					x = 37;
				break;

			case 37:
				MoveZ(0.5f, 90);
				if (this.transform.position.z == -980)
					x = 38;
				break;

			case 38:
				MoveX(0.5f, 180);
				if (this.transform.position.x == 1150)
					x = 39;
				break;

			case 39:
				MoveZ(0.5f, 90);
				if (this.transform.position.z == 175)
					x = 40;
				break;

			case 40:
				MoveX(0.5f, 180);
				if (this.transform.position.x == 1680)
					x = 41;
				break;

			case 41:
				MoveZ(-0.5f, -90);
				if (this.transform.position.z == -130)
					x = 42;
				break;

			case 42:
				MoveX(0.5f, 180);
				if (this.transform.position.x == 2500)
					x = 43;
				break;

			case 43:
				MoveZ(0.5f, 90);
				if (this.transform.position.z == 700)
					x = 44;
				break;

			case 44:
				MoveX(-0.5f, 0);
				if (this.transform.position.x == 1680)
					x = 45;
				break;

			case 45:
				MoveZ(-0.5f, -90);
				if (this.transform.position.z == 375)
					x = 46;
				break;

			case 46:
				MoveX(-0.5f, 0);
				if (this.transform.position.x == 1150)
					x = 47;
				break;

			case 47:
				MoveZ(0.5f, 90);
				// Setting x to 0 here closes the loop. This corner, (1150,16,1550), is also the
				// starting corner of leg 0 in Start.
				if (this.transform.position.z == 1550)
					x = 0;
				break;
			}
		}
	}
}
