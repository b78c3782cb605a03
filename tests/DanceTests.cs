/*
 * Checks the dance figure in scene 1 using Play.Run logs. A tap on Personaje starts a dance with
 * the companions and refuses further taps for half a second, and a later tap dresses the figure in
 * the next costume. After the last costume the whale stands in for the figure until it is tapped
 * twice. The companions Caballito and Perrito play a call that blocks taps for a while, and the
 * backdrop buttons and colour button are checked by the transform and material lines they print.
 */
using System;
using System.Linq;
using Xunit;

public class DanceTests
{
	/// <summary>
	/// Builds "scene 1" followed by taps pairs of "tap Personaje" and "wait 0.5", so each tap lands
	/// once the previous lock has ended. Costumes(2) gives five commands.
	/// </summary>
	static string[] Costumes(int taps) =>
		new[] { "scene 1" }.Concat(Enumerable.Repeat(new[] { "tap Personaje", "wait 0.5" }, taps).SelectMany(c => c)).ToArray();

	[Fact]
	public void TheFirstTapDancesAndLocksTheFigureForHalfASecond()
	{
		// The second tap comes before any time passes and must be refused. The third comes after
		// the half second and changes the costume instead of dancing.
		var lines = Play.Run("scene 1", "tap Personaje", "tap Personaje", "wait 0.5", "tap Personaje").After("scene 1 loaded");
		Assert.Equal(new[] { "Personaje: trigger 03Nianio", "Personaje: plays nianio, looping", "Caballito: trigger bailaCaballito" }, lines.Take(3));
		Assert.Equal(4, lines.Count(l => l.EndsWith("trigger bailaLucecita")));
		Assert.Equal(1, lines.Count(l => l == "tap Personaje: nothing was hit"));
		// The lines read start after the refused tap's echo, so they are the third tap's costume
		// change.
		Assert.Equal(new[] { "Personaje: stops nianio", "Personaje: plays salta1", "Personaje: trigger 01Relajado", "cabezaPersonaje hidden" },
			lines.SkipWhile(l => !l.StartsWith("tap")).Skip(1).Take(4));
		Assert.Contains("cuerpo: texture gatoCuerpo", lines);
	}

	[Fact]
	public void TheLastCostumeShowsTheWhaleWhoseTapsDanceThenBringTheFigureBack()
	{
		// 26 spaced taps reach the last costume. The extra taps then hit the hidden figure once,
		// the whale twice and the returned figure once.
		var lines = Play.Run(Costumes(26).Concat(new[] { "tap Personaje", "tap Ballena", "tap Ballena", "tap Personaje" }).ToArray());
		var end = lines.SkipWhile(l => l != "Ballena shown").ToArray();
		Assert.Contains("Personaje hidden", end);
		Assert.Contains("cuerpo: texture nianioCuerpo", end);
		Assert.Contains("tap Personaje: nothing was hit", end);
		// Starts after the refused tap on the hidden figure. The first whale tap dances, and the
		// second one shows the figure again and hides the whale.
		var whale = end.SkipWhile(l => !l.StartsWith("tap")).Skip(1).ToArray();
		Assert.Equal(new[] { "Ballena: trigger Ballena", "Caballito: trigger bailaCaballito" }, whale.Take(2));
		Assert.Contains("Ballena: plays ballenaBaila, looping", whale);
		Assert.Equal(new[] { "Personaje shown", "Ballena: stops ballenaBaila", "Ballena hidden", "Personaje: trigger 03Nianio" },
			whale.SkipWhile(l => l != "Personaje shown").Take(4));
	}

	[Theory]
	[InlineData("Caballito", "relinchaCaballito", "caballito", "2.58")]
	[InlineData("Perrito", "ladraPerrito", "ap", "2.18")]
	public void ACompanionCallsAndTakesNoTapMeanwhile(string name, string trigger, string clip, string almost)
	{
		// The wait of almost seconds falls just short of the call's lock, so the companion is
		// still refused. The wait of 0.02 more ends the lock: 2.58 + 0.02 = 2.6 s for Caballito
		// and 2.18 + 0.02 = 2.2 s for Perrito.
		var lines = Play.Run("scene 1", "tap " + name, "tap Personaje", "wait " + almost, "tap " + name, "wait 0.02", "tap Personaje", "tap " + name).After("scene 1 loaded");
		Assert.Equal(new[] { $"{name}: trigger {trigger}", $"{name}: plays {clip}", "tap Personaje: nothing was hit",
			$"tap {name}: nothing was hit", "Personaje: trigger 03Nianio" }, lines.Take(5));
		// The log ends with an empty entry, which is why it is the third of the last three lines.
		Assert.Equal(new[] { $"{name}: trigger {trigger}", $"{name}: plays {clip}", "" }, lines.TakeLast(3));
	}

	/// <summary>
	/// Takes the second number inside "rotation (...)", which is the yaw. "rotation (0, 30.4, 0)"
	/// gives 30.4.
	/// </summary>
	static float Turn(string line) => float.Parse(line.Split("rotation (")[1].Split(", ")[1]);

	[Fact]
	public void TheBackdropTurnsWhileAButtonIsHeld()
	{
		var lines = Play.Run("scene 1", "press BotonesFondo GirarIzq", "wait 1", "show cilindro", "press BotonesFondo DejarDeGirar", "wait 1", "show cilindro",
			"press BotonesFondo GirarDer", "wait 1", "show cilindro");
		var turns = lines.Where(l => l.StartsWith("cilindro")).Select(Turn).ToArray();
		// One held second turns the cylinder between 30 and 31 degrees, and releasing the button
		// keeps that angle. A second turning the other way returns it to within 0.01 of zero, so
		// both directions turn at the same rate.
		Assert.InRange(turns[0], 30, 31);
		Assert.Equal(turns[0], turns[1]);
		Assert.InRange(turns[2], -0.01f, 0.01f);
	}

	[Fact]
	public void TheColourButtonPaintsARandomColour()
	{
		var lines = Play.Run("scene 1", "press BotonColor BotonColor", "press BotonColor BotonColor").After("scene 1 loaded");
		Assert.Equal(new[] { "BotonColor: plays boton", "BotonColor: shader Reflective/Specular" }, lines.Take(2));
		var colours = lines.Where(l => l.StartsWith("BotonColor: colour")).ToArray();
		Assert.Equal(2, colours.Length);
		// Two presses must print different colours. These lines carry random values, so only the
		// count and the difference are checked.
		Assert.NotEqual(colours[0], colours[1]);
	}
}
