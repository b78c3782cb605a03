/*
 * Runs scene 2 through Play.Run with tap commands and checks the log lines it returns. Each tap on
 * Animales moves the display on to another animal, with its clips, collider and camera changes.
 * After the last animal the display wraps back to the chick, restoring the opening state. Taps
 * that hit nothing, including taps on a disabled collider, leave the page counter untouched.
 */
using System;
using System.Linq;
using Xunit;

public class AnimalsTests
{
	[Fact]
	public void TapsWalkThroughTheAnimalsAndWrapToTheChick()
	{
		var lines = Play.Run(new[] { "scene 2" }.Concat(Play.Taps("Animales", 5)).Append("show Animales")
			.Concat(Play.Taps("Animales", 42)).Append("show Main Camera").ToArray()).After("scene 2 loaded");
		// The hen is the animal the fifth tap brings in. Its index anchors the window two lines
		// before, where the chick's clips stop and it hides, through the hen's own clip.
		int fifth = Array.IndexOf(lines, "gallina shown");
		Assert.Equal(new[] { "pollito: animation a", "pollito: animation b queued", "Animales: plays a" }, lines.Take(3));
		Assert.Equal(new[] { "Animales: stops b, a, c, c", "pollito hidden", "gallina shown", "gallina: animation c queued", "Animales: plays a" }, lines.Skip(fifth - 2).Take(5));
		// The first BoxCollider line after the hen appears comes from "show Animales", so it
		// reports the hen's collider.
		Assert.Contains("BoxCollider: center (0, 0, 0), size (0.08, 0.6, 0.12), enabled true", lines.Skip(fifth).First(l => l.Contains("BoxCollider")));
		Assert.Contains("Main Camera: field of view 25", lines);
		Assert.Contains("humo shown", lines);
		// Everything after the smoke appears is the wrap. Its first eight lines repeat the scene's
		// opening three lines after resetting the camera, tractor and smoke, and wrap[8] comes
		// from "show Main Camera".
		var wrap = lines.SkipWhile(l => l != "humo shown").Skip(1).ToArray();
		Assert.Equal(new[] { "Animales: stops n, a", "Main Camera: field of view 20", "pollito shown", "tractor hidden", "humo hidden", "pollito: animation a", "pollito: animation b queued", "Animales: plays a" }, wrap.Take(8));
		Assert.StartsWith("Main Camera: active, position (0, 0.3, -2)", wrap[8]);
	}

	[Fact]
	public void ATapOnNothingOrAnOffColliderChangesNothing()
	{
		var lines = Play.Run("scene 2", "tap Nadie", "set Animales BoxCollider.enabled false", "tap Animales", "show Animales");
		// Only the refused taps echo a "tap" line. Disabling the collider makes a tap on a real
		// object miss just like a tap on a name that hits nothing.
		Assert.Equal(new[] { "tap Nadie: nothing was hit", "tap Animales: nothing was hit" }, lines.Where(l => l.StartsWith("tap")));
		Assert.Contains(lines, l => l.Contains("animar: pag 0"));
	}
}
