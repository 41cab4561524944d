/*
 * Drives the board scene through simulated clicks, touches, mouse moves and waiting. It checks
 * what the board reports for a piece, how a piece reacts to the pointer, and the splash, rain,
 * wave, boat and wheel effects. Each test gets a freshly loaded scene and one frame from the
 * constructor. The Input statics are cleared first because they outlive the previous test.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class BoardTests
{
	GameBoardJS board;

	public BoardTests()
	{
		Input.mouseDown = false;
		Input.touches = new Touch[0];
		Scenes.Load("JS");
		board = GameObject.Find("GameBoard").GetComponent<GameBoardJS>();
		Engine.Frame();
	}

	static int Count(string name) { return Engine.objects.Count(o => o.name == name); }

	[Fact]
	public void ClickOnAPieceSendsItsPositionAndCellInAnyState()
	{
		board.state = 0;
		Player.Click(450, 325);
		// A click gives 0 as the third value and a touch gives 1, so the two inputs can be told
		// apart.
		Assert.Equal("450,275,0", board.position.ToString());
		Assert.Equal("3,4", board.target.ToString());
	}

	[Fact]
	public void FingerOnAPieceSendsOnlyInStatesTwoAndFour()
	{
		board.state = 0;
		Player.Touch(TouchPhase.Began, 450, 325, 0, 0, 1);
		// In state 0 a touch leaves position unset, while the click in the test above sets it in
		// the same state.
		Assert.Null(board.position);
		board.state = 4;
		Player.Touch(TouchPhase.Stationary, 450, 325, 0, 0, 1);
		Assert.Equal("450,275,1", board.position.ToString());
		Assert.Equal("3,4", board.target.ToString());
	}

	[Fact]
	public void PieceTintsGreenOnEnterAndTurnsWhiteUnlessRedOrBlue()
	{
		Material piece = GameObject.Find("piece34").GetComponent<Renderer>().material;
		Input.mousePosition = new Vector3(450, 275, 0);
		Player.Touch(TouchPhase.Began, 450, 325, 0, 0, 1);
		Assert.Equal(Color.green, piece.color);
		Engine.Frame();
		// One frame later the green is gone and the piece is white again.
		Assert.Equal(Color.white, piece.color);
		piece.color = Color.green;
		Player.Touch(TouchPhase.Began, 500, 325, 0, 0, 1);
		Assert.Equal(Color.white, piece.color);
		Color red = new Color(0.799f, 0.149f, 0.149f, 0.38f);
		piece.color = red;
		Engine.Frame();
		// A colour equal to this red is kept across a frame instead of being reset to white.
		Assert.Equal(red, piece.color);
	}

	[Fact]
	public void PieceLeftByTheMouseGoesBackToItsStartPosition()
	{
		Transform piece = GameObject.Find("piece34").transform;
		Player.Move(450, 325);
		piece.position = new Vector3(450, 3, 275);
		Player.Move(100, 100);
		// Half a second lets the return move finish; only y was changed, so only y has to come
		// back to 0.
		Player.Wait(0.5f);
		Assert.Equal(new Vector3(450, 0, 275), piece.position);
	}

	[Fact]
	public void ClickOnTheWaterMakesOneSplashAndOneSoundAtTheHitPoint()
	{
		Player.Click(450, 325);
		// A click that lands on a piece makes no splash.
		Assert.Equal(0, Count("splash(Clone)"));
		Player.Click(100, 100);
		Assert.Equal(1, Count("splash(Clone)"));
		Assert.Equal(1, Count("splashSound(Clone)"));
		Vector3 point = GameObject.Find("splashSound(Clone)").transform.position;
		Assert.Equal(new Vector3(100, 0, 500), new Vector3(point.x, 0, point.z));
		// The hit point's y is a float result, so it is compared to three decimal places.
		Assert.Equal(-1.2f, point.y, 3);
		Assert.Equal(point, GameObject.Find("splash(Clone)").transform.position);
	}

	[Fact]
	public void RainMakesElevenSplashesOnTheWaterEverySplashFreq()
	{
		Player.Wait(5.1f);
		Assert.Equal(11, Count("rainSplash(Clone)"));
		Assert.All(Engine.objects.Where(o => o.name == "rainSplash(Clone)").Select(o => o.transform.position), p =>
		{
			Assert.InRange(p.x, -25, 45);
			Assert.Equal(-1.7f, p.y);
			Assert.InRange(p.z, 17, 88);
		});
		// Eleven splashes exist by 5.1 s, still eleven by 9.9 s and 22 by 10.2 s, so a new batch
		// of eleven arrives while the earlier splashes are still there.
		Player.Wait(4.8f);
		Assert.Equal(11, Count("rainSplash(Clone)"));
		Player.Wait(0.3f);
		Assert.Equal(22, Count("rainSplash(Clone)"));
	}

	[Fact]
	public void WavePitchIsDrawnOnceWithinItsBounds()
	{
		AudioSource waves = GameObject.Find("waves").GetComponent<AudioSource>();
		float pitch = waves.pitch;
		Assert.InRange(pitch, 0.8f, 1.2f);
		Player.Wait(1);
		// The pitch is chosen once, so a second of frames leaves it unchanged.
		Assert.Equal(pitch, waves.pitch);
	}

	[Fact]
	public void BoatBobsAndRollsWithinItsBounds()
	{
		Transform boat = GameObject.Find("boat1").transform;
		float[] heights = new float[240], tilts = new float[240];
		for (int i = 0; i < 240; i++)
		{
			Engine.Frame();
			heights[i] = boat.position.y;
			// For a rotation about z alone, the quaternion's z is sin(angle/2), so 2·asin(z) gives
			// the roll in radians, converted here to degrees.
			tilts[i] = 2 * (float)Math.Asin(boat.rotation.z) / Mathf.Deg2Rad;
		}
		// Extremes within a thousandth of ±0.1 in height and ±5 degrees in roll show that the
		// motion reaches its bounds and never passes them.
		Assert.InRange(heights.Min(), -0.1f, -0.099f);
		Assert.InRange(heights.Max(), 0.099f, 0.1f);
		Assert.InRange(tilts.Min(), -5.001f, -4.99f);
		Assert.InRange(tilts.Max(), 4.99f, 5.001f);
	}

	[Fact]
	public void WheelTurnsFourDegreesAboutItsYAxisEachFrame()
	{
		Player.Wait(1);
		Quaternion wheel = GameObject.Find("wheel").transform.rotation;
		// Sixty-one turns of 4 degrees make 244 degrees; a rotation about y stores the sine and
		// cosine of half that angle, 122 degrees, in y and w.
		Assert.Equal(Math.Sin(61 * 2 * Mathf.Deg2Rad), wheel.y, 4);
		Assert.Equal(Math.Cos(61 * 2 * Mathf.Deg2Rad), wheel.w, 4);
	}
}
