/*
 * Checks the farm game through Play.Run logs. The start screen (scene 0) counts a level, spawns
 * flowers at random spots, then offers two play buttons. The tractor level follows, where flowers,
 * fuel and the bull change counters and scenes. The final scene (5) shows the level reached and
 * returns to scene 0. The level count carries across scene loads until the final scene resets it,
 * so the order of Home presses and scene commands matters to every expected number.
 */
using System;
using System.Linq;
using Xunit;

public class FarmTests
{
	/// <summary>
	/// Parses the bracketed triple that follows after. For "FlorRoja spawned at (120, 23, 300)"
	/// with " at ", it keeps "(120, 23, 300)…", cuts at ')', drops '(' and returns [120, 23, 300].
	/// </summary>
	static float[] Numbers(string line, string after) =>
		line.Split(after)[1].Split(')')[0].TrimStart('(').Split(", ").Select(float.Parse).ToArray();

	[Fact]
	public void TheStartScreenCountsALevelSpawnsFlowersForASecondThenShowsThePlayButtons()
	{
		var lines = Play.Run("wait 1.2");
		Assert.Equal(new[] { "scene 0 loaded", "Main Camera: background (0, 0.4, 0.7, 1)", "nivel: text \"1\"" }, lines.Take(3));
		var spawns = lines.Where(l => l.Contains(" spawned at ")).ToArray();
		// Flowers spawn during about the first second, and the 50–56 window leaves slack for frame
		// timing. Every spawn lands at height 23 inside the 30–459 square.
		Assert.InRange(spawns.Length, 50, 56);
		Assert.All(new[] { "FlorAmarilla", "FlorRoja", "FlorVioleta", "FlorBlanca" }, f => Assert.Contains(spawns, l => l.StartsWith(f)));
		Assert.All(spawns.Select(l => Numbers(l, " at ")), p => { Assert.InRange(p[0], 30, 459); Assert.Equal(23, p[1]); Assert.InRange(p[2], 30, 459); });
		Assert.Equal(new[] { "botonPlay shown", "botonPlay2 shown" }, lines.SkipWhile(l => !l.StartsWith("botonPlay")).Take(2));
		Assert.DoesNotContain("Generador: plays premio", lines);
	}

	[Fact]
	public void LevelTenBringsExtraFlowersAndThePrize()
	{
		// The start screen counts level 1 and each of the nine Home presses adds one, so the last
		// "nivel" line reads 10. From there the prize plays once and three seconds of spawning
		// yields 80–140 flowers.
		var lines = Play.Run(Enumerable.Repeat("press Canvas Home", 9).Append("wait 3").ToArray());
		var last = lines.SkipWhile(l => l != "nivel: text \"10\"").ToArray();
		Assert.Equal(1, last.Count(l => l == "Generador: plays premio"));
		Assert.InRange(last.Count(l => l.Contains(" spawned at ")), 80, 140);
	}

	[Fact]
	public void MenuButtonsShowAndHideThePanelAndHomeCountsALevel()
	{
		var lines = Play.Run("press Canvas MostrarPanel", "press Canvas Reiniciar", "key Escape", "press Canvas Home", "platform Android", "key Escape");
		// Skip(3) passes the three start lines. The opening press shows the panel, and the restart
		// press hides it and reloads scene 0.
		Assert.Equal(new[] { "Canvas: plays boton", "panel shown", "botonHome hidden", "Canvas: plays boton", "panel hidden", "botonHome shown", "scene 0 loaded" },
			lines.Skip(3).Take(7));
		Assert.Equal(new[] { "nivel: text \"2\"", "panel shown" }, lines.Skip(11).Take(2));
	}

	[Fact]
	public void PlayStartsTheTractorLevel()
	{
		// BotonPlay hides the bull and the start buttons, shows the controls and stops the music.
		// After one more second the fuel bar reads 0.99.
		var lines = Play.Run("wait 1", "press Canvas BotonPlay", "wait 1", "show controles", "show Main Camera", "show Datos");
		Assert.Equal(new[] { "Canvas: plays boton", "Toro hidden", "botonPlay hidden", "panelPrincipal hidden", "controles shown", "Main Camera: stops musica" },
			lines.SkipWhile(l => l != "Canvas: plays boton").Take(6));
		Assert.Contains("controles: active, position (0, 0, 0), rotation (0, 0, 0)", lines);
		Assert.Contains(lines, l => l.StartsWith("SmoothFollow:") && l.EndsWith("target target1, enabled true"));
		Assert.Contains(lines, l => l.StartsWith("datos:") && l.Contains("encendido true, barNumber 0.99,"));
	}

	[Fact]
	public void PlayTwoSetsTheBullAfterThePlayer()
	{
		// With BotonPlay2 the bull stays visible. One frame after the tractor moves, the bull's
		// NavMeshAgent destination equals the new tractor position.
		var lines = Play.Run("wait 1", "press Canvas BotonPlay2", "set Tractor Transform.position 100,22,300", "wait 0.02", "show Toro");
		Assert.Contains("NavMeshAgent: destination (100, 22, 300), enabled true", lines);
		Assert.Contains("agente: ak Toro, destino Tractor, enabled true", lines);
		Assert.DoesNotContain("Toro hidden", lines);
	}

	[Fact]
	public void RunningOutOfFuelShowsTheWarningsAndEndsTheLevel()
	{
		// At 0.301 the fuel image shows the bar unchanged. Dropping the bar to 0.0002 shows both
		// fuel warnings, stops the engine and loads scene 5 within the next 2.1 seconds.
		var lines = Play.Run("wait 1", "press Canvas BotonPlay", "set Datos datos.barNumber 0.301", "wait 0.05", "show imageBar", "wait 0.1",
			"set Datos datos.barNumber 0.0002", "wait 1.9", "wait 0.2");
		Assert.Contains("Image: fillAmount 0.301, enabled true", lines);
		var end = lines.SkipWhile(l => l != "imagenFuel shown").ToArray();
		Assert.Equal(new[] { "imagenFuel shown", "imagenNoFuel shown", "Datos: stops motor", "scene 5 loaded" }, end.Take(4));
	}

	[Fact]
	public void FlowersOfAWantedColourCountAndTheOthersHurt()
	{
		var lines = Play.Run("wait 1", "press Canvas BotonPlay", "hit Tractor FlorAmarilla", "hit Tractor FlorAmarilla");
		// The first yellow flower is wanted: its counter drops to "0", the other three stay at "1"
		// and the flower sound plays.
		Assert.Equal(new[] { "flor1: text \"0\"", "flor2: text \"1\"", "flor3: text \"1\"", "flor4: text \"1\"", "Tractor: plays flor" },
			lines.SkipWhile(l => !l.StartsWith("flor1")).Take(5));
		var hits = lines.SkipWhile(l => l != "Tractor: plays flor").ToArray();
		// Both hits spawn the particle effect at the tractor's position (250, 22, 200) and destroy
		// the flower. The second yellow hit plays the hurt sound, since yellow is no longer
		// wanted.
		Assert.Equal(new[] { "parAm spawned at (250, 22, 200)", "FlorAmarilla destroyed", "Tractor: plays auch", "parAm spawned at (250, 22, 200)", "FlorAmarilla destroyed" },
			hits.Skip(1).Take(5));
	}

	[Fact]
	public void AllFourColoursMakeLevelTwoWithItsExtrasAndTheCanRefuels()
	{
		// The bar is set to 0.5 just before the last colour completes the set, and to 0.4 before
		// the can is hit. The can refills it, shown by barNumber 1.
		var lines = Play.Run("wait 1", "press Canvas BotonPlay", "hit Tractor FlorAmarilla", "hit Tractor FlorRoja", "hit Tractor FlorVioleta",
			"set Datos datos.barNumber 0.5", "hit Tractor FlorBlanca", "set Datos datos.barNumber 0.4", "hit Tractor bidon", "show Datos");
		var level = lines.SkipWhile(l => l != "Datos: plays completo").ToArray();
		Assert.StartsWith("lt: light colour (", level[1]);
		Assert.Equal(new[] { "nivel: text \"2\"", "Datos: plays alarmaFuel" }, level.Skip(2).Take(2));
		Assert.Equal("bidon spawned at (260, 23, 220)", level[4]);
		Assert.Equal("regalo shown", level[5]);
		// The last two lines before the final "show Datos" output come from the can pick-up.
		Assert.Equal(new[] { "Tractor: plays flor", "bidon destroyed" }, lines.TakeWhile(l => !l.StartsWith("Datos: active")).TakeLast(2));
		Assert.Contains(lines, l => l.StartsWith("datos:") && l.Contains("barNumber 1,"));
	}

	[Fact]
	public void TheBullWrecksTheTractorAndEndsTheLevel()
	{
		// The wait of 2.98 seconds lets "show Toro" report the bull back at its start while still
		// in scene 1. The next 0.02 seconds, three seconds after the crash, loads scene 5.
		var lines = Play.Run("wait 1", "press Canvas BotonPlay2", "hit Tractor Toro", "wait 2.98", "show Toro", "wait 0.02");
		var wreck = lines.SkipWhile(l => l != "Tractor hidden").ToArray();
		Assert.StartsWith("destruido spawned at (250, 22, 200)", wreck[1]);
		Assert.Equal(new[] { "destruido: plays demolicion", "Toro: active, position (200, 22, 150), rotation (0, 0, 0)" }, wreck.Skip(2).Take(2));
		// The bull's show prints more lines after its Transform line, so the scene load is the
		// fourth line after it.
		Assert.Equal("scene 5 loaded", wreck.SkipWhile(l => !l.StartsWith("Toro: active")).Skip(4).First());
	}

	[Fact]
	public void TheFinalSceneShowsTheLevelThenGoesBackToTheFarmCountingAfresh()
	{
		// Home raises the level to 2 before scene 5, so the final screen shows "2". Scene 0 loads
		// between 4.95 and 5 seconds in, and the level count restarts at "1".
		var lines = Play.Run("press Canvas Home", "wait 0.02", "scene 5", "wait 4.95", "show Carga", "wait 0.05", "wait 0.02").After("scene 5 loaded");
		Assert.Equal(new[] { "Score: plays pollito", "TextNivelFinal: text \"2\"", "Carga: active, position (0, 0, 0), rotation (0, 0, 0)" }, lines.Take(3));
		Assert.Equal(new[] { "scene 0 loaded", "Main Camera: background (0, 0.4, 0.7, 1)", "nivel: text \"1\"" }, lines.After("carga: Segundos 5, nivel 0, niveles 0, enabled true").Take(3));
	}

	[Theory]
	[InlineData("scene 0", "press BotonEscena1 Volver", "scene 1 loaded")]
	[InlineData("scene 5", "key Escape", "scene 0 loaded")]
	public void BackButtonsLoadTheirScene(string scene, string press, string loaded)
	{
		// The back actions count only after "platform Android". The second Run, without that
		// command, must not load any scene after Escape.
		var lines = Play.Run(scene, "platform Android", press).After(scene + " loaded");
		Assert.Equal(loaded, lines.First(l => l.StartsWith("scene")));
		Assert.DoesNotContain(Play.Run(scene, "key Escape").After(scene + " loaded"), l => l.StartsWith("scene"));
	}

	[Fact]
	public void KeyFSetsFullScreen()
	{
		// The last non-empty line is checked because the log ends with an empty entry.
		Assert.Equal("resolution 1920x1080, full screen", Play.Run("key F").Last(l => l != ""));
	}
}
