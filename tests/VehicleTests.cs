/*
 * Checks the driving level reached with BotonPlay2, along with camera and fog behaviour, by
 * reading component lines from Play.Run logs. Axis and touch commands set motor, brake and steer
 * values on the WheelCollider lines. Gears and engine pitch follow the front wheels' rpm, and an
 * anti-roll bar pushes the Rigidbody according to wheel contact. Wheel models follow their
 * colliders, and a car left with no wheel grounded is reset. The flag swaps the player into the
 * second car, and the cameras and fog follow their targets.
 */
using System.Linq;
using Xunit;

public class VehicleTests
{
	/// <summary>The car level started, then the commands.</summary>
	static string[] Drive(params string[] commands) => Play.Run(new[] { "wait 1", "press Canvas BotonPlay2" }.Concat(commands).ToArray()).After("controles shown");

	/// <summary>
	/// Picks the which-th line (from zero) starting with that component's name, counted across the
	/// whole log, so a second show of the same object uses which = 1. ElementAt throws if there are
	/// fewer lines.
	/// </summary>
	static string Shown(string[] lines, string component, int which = 0) => lines.Where(l => l.StartsWith(component + ":")).ElementAt(which);

	[Fact]
	public void TheKeyboardDrivesSteersAndBrakesTheTractor()
	{
		var lines = Drive("axis Vertical 1", "axis Horizontal 1", "axis Handbrake 1", "show FrontLeftWheel", "show RearLeftWheel", "show Tractor", "axis Vertical -1");
		// The front wheel gets the drive torque and 16 degrees of steer. The rear wheel gets only
		// the handbrake's 60 of brake torque, so driving, steering and braking are split between
		// the axles.
		Assert.Contains("motorTorque 139.211, brakeTorque 0, steerAngle 16,", Shown(lines, "WheelCollider"));
		Assert.Contains("motorTorque 0, brakeTorque 60, steerAngle 0,", Shown(lines, "WheelCollider", 1));
		Assert.Contains("pitch 1,", Shown(lines, "AudioSource"));
		// Reversing with Vertical -1 ends the log with "freno shown".
		Assert.Equal("freno shown", lines.Last(l => l != ""));
	}

	[Fact]
	public void GearsShiftUpPastTheMaximumAndDownUnderTheMinimumAndPitchFollows()
	{
		// At 800 rpm on both front wheels the car is in gear 1, with pitch 1.499 and a motor
		// torque of 221.402 rather than the 139.211 seen in gear 0. Dropping to 300 rpm shifts
		// back to gear 0 and pitch 1.
		var lines = Drive("set FrontLeftWheel WheelCollider.rpm 800", "set FrontRightWheel WheelCollider.rpm 800", "axis Vertical 1", "show Tractor", "show FrontLeftWheel",
			"set FrontLeftWheel WheelCollider.rpm 300", "set FrontRightWheel WheelCollider.rpm 300", "wait 0.02", "show Tractor");
		Assert.Contains("pitch 1.499,", Shown(lines, "AudioSource"));
		Assert.Contains("CurrentGear 1,", Shown(lines, "PlayerCar_Script"));
		Assert.Contains("motorTorque 221.402,", Shown(lines, "WheelCollider"));
		Assert.Contains("CurrentGear 0,", Shown(lines, "PlayerCar_Script", 1));
		Assert.Contains("pitch 1,", Shown(lines, "AudioSource", 1));
	}

	[Fact]
	public void TouchButtonsDriveTheSecondCar()
	{
		// The flag hit puts the player in Auto2. The touch at (1750, 100) drives forward and the
		// one at (1500, 100) drives in reverse at the same torque. The touch at (30, 30) steers
		// -15 and keeps steering while the stray (900, 900) touch changes nothing. After (30, 30)
		// ends, the touch at (300, 30) steers +15.
		var lines = Drive("hit Tractor Bandera", "touch Began 1750 100", "show Auto2FrontLeftWheel", "touch Ended 1750 100", "show Auto2FrontLeftWheel",
			"touch Began 1500 100", "show Auto2FrontLeftWheel", "touch Began 30 30", "touch Began 900 900", "show Auto2FrontLeftWheel",
			"touch Ended 30 30", "touch Began 300 30", "show Auto2FrontLeftWheel");
		var wheel = lines.Where(l => l.StartsWith("WheelCollider:")).ToArray();
		Assert.Contains("motorTorque 53.364, brakeTorque 0, steerAngle 0,", wheel[0]);
		Assert.Contains("motorTorque 0, brakeTorque 0, steerAngle 0,", wheel[1]);
		Assert.Contains("motorTorque -53.364, brakeTorque 0, steerAngle 0,", wheel[2]);
		Assert.Contains("steerAngle -15,", wheel[3]);
		Assert.Contains("steerAngle 15,", wheel[4]);
		// freno2 is hidden, then shown, then hidden again across the touches.
		Assert.Equal(new[] { "freno2 hidden", "freno2 shown", "freno2 hidden" }, lines.Where(l => l.StartsWith("freno2")));
	}

	[Fact]
	public void TheAntiRollBarPushesTheTwoWheelsApartAndNotAWheelInTheAir()
	{
		// Moving the left wheel's ground point lowers its contact. This is enough for equal and
		// opposite forces of 2500 at both front wheels' positions.
		var lines = Drive("set FrontLeftWheel WheelCollider.groundHit.point 249,22.125,201.5", "wait 0.02", "show Tractor",
			"set FrontRightWheel WheelCollider.isGrounded false", "wait 0.02", "show Tractor");
		Assert.Contains("forces [((0, 2500, 0), (249, 22.625, 201.5)), ((0, -2500, 0), (251, 22.625, 201.5))]", Shown(lines, "Rigidbody"));
		// With the right wheel in the air, the push goes only to the grounded left wheel, at 5000.
		Assert.Contains("forces [((0, 5000, 0), (249, 22.625, 201.5))]", Shown(lines, "Rigidbody", 1));
	}

	[Fact]
	public void WheelModelsSitOnTheGroundHangInTheAirTurnAndMarkSlips()
	{
		// The first show gives the model's rest place. Steering with rpm 100 for half a second
		// gives the turned pose. A sideways slip of 0.1 leaves no mark and 0.2 spawns one. Raising
		// the car to y 30 shows where the model hangs.
		var lines = Drive("show FrontLeftWheelModelo", "axis Horizontal 1", "set FrontLeftWheel WheelCollider.rpm 100", "wait 0.5", "show FrontLeftWheelModelo",
			"set FrontLeftWheel WheelCollider.groundHit.sidewaysSlip 0.1", "wait 0.02", "set FrontLeftWheel WheelCollider.groundHit.sidewaysSlip 0.2", "wait 0.02",
			"set FrontLeftWheel WheelCollider.groundHit.sidewaysSlip 0", "set Tractor Transform.position 250,30,200", "wait 0.02", "show FrontLeftWheelModelo");
		var model = lines.Where(l => l.StartsWith("FrontLeftWheelModelo:")).ToArray();
		Assert.Equal("FrontLeftWheelModelo: active, position (249, 22.5, 201.5), rotation (0, 0, 0)", model[0]);
		Assert.Equal("FrontLeftWheelModelo: active, position (249, 22.5, 201.5), rotation (290, 16, 0)", model[1]);
		Assert.StartsWith("FrontLeftWheelModelo: active, position (249, 30.375, 201.5)", model[2]);
		// Exactly one slip mark spawns, at the wheel's ground point, across the whole sequence.
		Assert.Equal(new[] { "SlipPrefab spawned at (249, 22, 201.5)" }, lines.Where(l => l.Contains("spawned")));
	}

	[Fact]
	public void ACarWithNoWheelOnTheGroundGoesBackToItsStartAfterFiveSeconds()
	{
		var air = new[] { "FrontLeftWheel", "FrontRightWheel", "RearLeftWheel", "RearRightWheel" }.Select(w => $"set {w} WheelCollider.isGrounded false");
		// One grounded frame after 4.9 s restarts the airborne count. The car is therefore still
		// at (100, 40, 100) 4.9 s later and is reset only after 0.2 s more, returning to its start
		// at (250, 22, 200) with zero velocity.
		var lines = Drive(new[] { "set Tractor Transform.position 100,40,100", "set Tractor Rigidbody.velocity 0,-3,0" }.Concat(air)
			.Concat(new[] { "wait 4.9", "set RearLeftWheel WheelCollider.isGrounded true", "wait 0.02", "set RearLeftWheel WheelCollider.isGrounded false",
				"wait 4.9", "show Tractor", "wait 0.2", "show Tractor" }).ToArray());
		Assert.Equal("Tractor: active, position (100, 40, 100), rotation (0, 0, 0)", Shown(lines, "Tractor"));
		Assert.Equal("Tractor: active, position (250, 22, 200), rotation (0, 0, 0)", Shown(lines, "Tractor", 1));
		Assert.Contains("velocity (0, 0, 0),", Shown(lines, "Rigidbody", 1));
	}

	[Fact]
	public void TheFlagSwapsTheTractorForTheSecondCarOnlyForThePlayer()
	{
		// The bull touching the flag does nothing. The tractor taking it swaps the cars and
		// destroys the flag, so the final hit reports "no contact".
		var lines = Drive("hit Toro Bandera", "hit Tractor Bandera", "wait 0.02", "show Main Camera", "show Toro", "hit Tractor Bandera");
		Assert.Equal(new[] { "Auto2 shown", "Tractor hidden", "particulas spawned at (300, 22, 250)", "Bandera: shader Specular", "Bandera: colour (1, 0, 0, 1)", "Bandera destroyed" },
			lines.Take(6));
		Assert.Contains("target target2,", Shown(lines, "SmoothFollow"));
		// After the swap, the bull's NavMeshAgent is sent to (300, 22, 200).
		Assert.Contains("NavMeshAgent: destination (300, 22, 200), enabled true", lines);
		Assert.Equal("hit Tractor Bandera: no contact", lines.Last(l => l != ""));
	}

	[Fact]
	public void TheCowMoosOnlyAtTheBull()
	{
		// The cow sounds only when the bull hits it. The tractor's hit prints nothing apart from
		// empty entries.
		Assert.Equal(new[] { "Vaca: plays toro" }, Drive("hit Tractor Vaca", "hit Vaca Toro").Where(l => l != ""));
	}

	[Fact]
	public void TheCamerasEaseBehindTheirTargets()
	{
		var lines = Play.Run("wait 1", "press Canvas BotonPlay", "set Tractor Transform.rotation 0,90,0", "wait 3", "show Main Camera", "show Camara2");
		// These eased poses after three seconds are compared exactly, so changing the follow
		// damping or the frame step changes them.
		Assert.Contains("Main Camera: active, position (240, 27.006, 199.998), rotation (26.595, 89.991, 0)", lines);
		Assert.Contains("Camara2: active, position (300, 25, 197), rotation (44.999, 0.003, 0)", lines);
	}

	[Fact]
	public void UnderWaterTheCameraGetsBlueFogAndAboveItTheScenesOwn()
	{
		// At camera height 5 the fog turns on in blue at density 0.04. At height 8 it turns off,
		// and the scene's own colour and density come back.
		var lines = Play.Run("set Main Camera Transform.position 250,5,180", "wait 0.02", "set Main Camera Transform.position 250,8,180", "wait 0.02").After("nivel: text \"1\"");
		Assert.Equal(new[] { "fog on", "fog colour (0, 0.4, 0.7, 0.6)", "fog density 0.04", "fog off", "fog colour (0.8, 0.8, 0.9, 1)", "fog density 0.01" },
			lines.Where(l => l.StartsWith("fog")));
		// With no commands, the second line of the log is the start screen's camera background.
		Assert.Equal("Main Camera: background (0, 0.4, 0.7, 1)", Play.Run().Skip(1).First());
	}
}
